using System.Data.SQLite;
using Alritec.Framework.Dao;

namespace Alritec.Framework.MainForm.UpDown
{
    /// <summary>
    /// SQLite access of the upload/download part; the invoice tables live in the taxpayer's database.
    /// </summary>
    internal sealed class SqliteHelper
    {
        internal enum ConnectionType
        {
            PriFapiao
        }

        internal static readonly SqliteHelper Instance = new SqliteHelper();

        private SqliteHelper()
        {
        }

        private static SQLiteConnection Open(ConnectionType type)
        {
            SQLiteConnection conn = new SQLiteConnection(DbAccess.GetConnectionString());
            conn.Open();
            return conn;
        }

        internal object ExecuteScalar(ConnectionType type, string sql, params SQLiteParameter[] parameters)
        {
            using (SQLiteConnection conn = Open(type))
            using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
            {
                cmd.Parameters.AddRange(parameters);
                return cmd.ExecuteScalar();
            }
        }

        internal int ExecuteNonQuery(ConnectionType type, string sql, params SQLiteParameter[] parameters)
        {
            using (SQLiteConnection conn = Open(type))
            using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
            {
                cmd.Parameters.AddRange(parameters);
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
