/*
 * Runs SQL Server statements against a connection string obtained by decrypting
 * AlritecDataSet.ConnectStr with DesEncrypt, which every method fetches through GetConnString. The
 * Excute overloads fill a DataSet and return its first table, with an optional set of named
 * parameters. ExcuteSQL and ExecuteQuery report success as 1 and failure as 0. Errors are never
 * thrown to the caller: they become null or 0.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;
using log4net;

namespace Alritec.Framework.Plugin.Core.Util
{
    /// <summary>
    /// sql server数据库操作类
    /// </summary>
    class RunSQL
    {
        /// <summary>
        /// Returns the first result table, or null on any exception, including a statement that
        /// produces no result set, since Tables[0] then throws.
        /// </summary>
        public static DataTable Excute(Object sql)
        {
            try
            {
                string connStr = GetConnString();
                SqlDataAdapter adapter = new SqlDataAdapter(sql.ToString(), new SqlConnection(connStr));
                DataSet ds = new DataSet();
                // Fill opens and closes the connection itself, so no explicit Open is needed here.
                adapter.Fill(ds);
                return ds.Tables[0];
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Same as the single-argument overload, but binds each dictionary entry as a named
        /// parameter; a null dictionary throws inside the try and so yields null.
        /// </summary>
        public static DataTable Excute(Object sql, Dictionary<string, object> dicPars)
        {
            try
            {
                string connStr = GetConnString();
                SqlDataAdapter adapter = new SqlDataAdapter(sql.ToString(), new SqlConnection(connStr));
                foreach (string keyValuepair in dicPars.Keys)
                {
                    // Every value is sent as VarChar whatever its .NET type, so the server
                    // converts it, e.g. an int 5 arrives as the string "5".
                    SqlParameter parm = new SqlParameter(keyValuepair, SqlDbType.VarChar);
                    parm.Value = dicPars[keyValuepair];
                    adapter.SelectCommand.Parameters.Add(parm);
                }
                DataSet ds = new DataSet();
                adapter.Fill(ds);
                return ds.Tables[0];
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Runs a statement through Fill and discards any rows, returning 1 if nothing threw and 0
        /// otherwise; no affected-row count is reported.
        /// </summary>
        public static int ExcuteSQL(Object sql)
        {
            try
            {
                string connStr = GetConnString();
                SqlDataAdapter adapter = new SqlDataAdapter(sql.ToString(), new SqlConnection(connStr));
                DataSet ds = new DataSet();
                adapter.Fill(ds);
                return 1;
            }
            catch (Exception ex)
            {
                return 0;
            }
        }

        private static string GetConnString()
        {
            DesEncrypt des = new DesEncrypt();
            string connStr = des.Decrypt(AlritecDataSet.ConnectStr);
            return connStr;
        }
        /// <summary>
        /// 执行多条SQL语句，实现数据库事务
        /// </summary>
        /// <param name="SQLString">多条SQL语句集合</param>
        public static int ExecuteQuery(Object SQLString, Dictionary<string, object> dicPars)
        {
            using (SqlConnection conn = new SqlConnection(GetConnString()))
            {
                conn.Open();
                // The command must be enlisted in this transaction, because SqlClient rejects a
                // command on a connection with a pending transaction that it is not part of.
                SqlTransaction tran = conn.BeginTransaction();
                SqlCommand cmd = new SqlCommand();
                try
                {
                    cmd.Connection = conn;
                    cmd.Transaction = tran;
                    cmd.CommandText = SQLString.ToString();
                    foreach (string keyValuepair in dicPars.Keys)
                    {
                        SqlParameter parm = new SqlParameter(keyValuepair, SqlDbType.VarChar);
                        parm.Value = dicPars[keyValuepair];
                        cmd.Parameters.Add(parm);
                    }
                    cmd.ExecuteNonQuery();
                    tran.Commit();
                    return 1;
                }
                catch
                {
                    // Rollback happens before the using block disposes the connection, so partial
                    // work from the statement is undone.
                    tran.Rollback();
                    return 0;
                }
            }
        }
    }
}
