using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using Alritec.Framework.Plugin.Core;
using Alritec.Framework.Plugin.Core.Controls;
using Alritec.Framework.Plugin.Core.Plugin;

namespace Alritec.Framework.Dao
{
    /// <summary>
    /// IBaseDAO over a SQLite file. The SQL of an id comes from the SQLLIB files the plugins name.
    /// </summary>
    internal class BaseDAOSQLite : IBaseDAO
    {
        private string connectionString;

        internal BaseDAOSQLite(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public AlritecDataSet querySQLDataSet(string sqlId, Dictionary<string, object> dict, int pageSize, int pageNo)
        {
            string sql = "SELECT * FROM (" + GetSql(sqlId) + ") LIMIT @PAGESIZE OFFSET @PAGESTART";
            AlritecDataSet ds = new AlritecDataSet();
            using (SQLiteConnection conn = Open())
            using (SQLiteCommand cmd = Command(conn, sql, dict))
            {
                cmd.Parameters.AddWithValue("@PAGESIZE", pageSize);
                cmd.Parameters.AddWithValue("@PAGESTART", (pageNo - 1) * pageSize);
                new SQLiteDataAdapter(cmd).Fill(ds);
            }
            return ds;
        }

        public int updateSQL(string sqlId, Dictionary<string, object> dict)
        {
            using (SQLiteConnection conn = Open())
            using (SQLiteCommand cmd = Command(conn, GetSql(sqlId), dict))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        public DataTable GetTableFromSql(string sql)
        {
            DataTable table = new DataTable();
            using (SQLiteConnection conn = Open())
            using (SQLiteCommand cmd = Command(conn, sql, null))
            {
                new SQLiteDataAdapter(cmd).Fill(table);
            }
            return table;
        }

        public string GetValueFromSQL(string sql)
        {
            using (SQLiteConnection conn = Open())
            using (SQLiteCommand cmd = Command(conn, sql, null))
            {
                object value = cmd.ExecuteScalar();
                return value == null || value is DBNull ? null : Convert.ToString(value);
            }
        }

        private SQLiteConnection Open()
        {
            SQLiteConnection conn = new SQLiteConnection(connectionString);
            conn.Open();
            return conn;
        }

        private static SQLiteCommand Command(SQLiteConnection conn, string sql, Dictionary<string, object> dict)
        {
            SQLiteCommand cmd = new SQLiteCommand(sql, conn);
            if (dict != null)
            {
                foreach (KeyValuePair<string, object> pair in dict)
                {
                    cmd.Parameters.AddWithValue("@" + pair.Key, pair.Value);
                }
            }
            return cmd;
        }

        private static string GetSql(string sqlId)
        {
            string sql = PlugInTree.GetSql(sqlId);
            if (sql == null)
            {
                throw new BaseException("SQL [" + sqlId + "] 不存在");
            }
            return sql;
        }
    }
}
