/*
 * Reads PostgreSQL data through Npgsql, using the same decrypted connection string as the SQL
 * Server helper. It returns the first result table, or null after showing the exception's stack
 * trace in a message box.
 */
using System;
using System.Data;
using System.Security.Cryptography;
using log4net;

namespace Alritec.Framework.Plugin.Core.Util
{
    /// <summary>
    /// PostgreSQL数据库操作类
    /// </summary>
    class RunSQL_Npg
    {
        public static DataTable Excute(Object sql)
        {
            try
            {
                Npgsql.NpgsqlDataAdapter adapter = new Npgsql.NpgsqlDataAdapter(sql.ToString(), GetConnString());
                DataSet ds = new DataSet();
                adapter.Fill(ds);
                return ds.Tables[0];
            }
            catch (Exception ex)
            {
                // A Windows Forms dialog appears on failure, so this call blocks until the user
                // closes it.
                System.Windows.Forms.MessageBox.Show(ex.StackTrace);
                return null;
            }
        }

        private static string GetConnString()
        {
            DesEncrypt des = new DesEncrypt();
            string connStr = des.Decrypt(AlritecDataSet.ConnectStr);
            return connStr;
        }
    }
}
