using System.Data.SQLite;

namespace Alritec.Framework.MainForm.UpDown
{
    /// <summary>
    /// Upload states of the invoice tables.
    /// </summary>
    internal static class ImportAccessToSqliteClass
    {
        private static readonly string[] FpTables =
        {
            "ptdz_fpxx", "zzs_fpxx", "hy_fpxx", "ch_fpxx", "dfjp_fpxx", "dzzy_fpxx", "fpjs_fpxx"
        };

        /// <summary>
        /// 把1和4的数据全改为3；把2的数据全改为4
        /// </summary>
        internal static void UpdataTable()
        {
            foreach (string table in FpTables)
            {
                SqliteHelper.Instance.ExecuteNonQuery(SqliteHelper.ConnectionType.PriFapiao,
                    "update " + table + " set bszt = @to where bszt = @from1 or bszt = @from2",
                    new SQLiteParameter("@to", 3), new SQLiteParameter("@from1", 1), new SQLiteParameter("@from2", 4));
                SqliteHelper.Instance.ExecuteNonQuery(SqliteHelper.ConnectionType.PriFapiao,
                    "update " + table + " set bszt = @to where bszt = @from",
                    new SQLiteParameter("@to", 4), new SQLiteParameter("@from", 2));
            }
        }
    }

    /// <summary>
    /// 上传开关
    /// </summary>
    internal static class XMLMaterial
    {
        /// <summary>
        /// 是否开启发票上传到服务器
        /// </summary>
        internal static bool bIsOpenUploadInvoiceToServer = false;
    }
}
