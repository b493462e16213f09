using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using Alritec.Framework.Plugin.Core.Util;

namespace Alritec.Framework.Dao
{
    public class BaseDAOFactory
    {
        /// <summary>
        /// The program's SQLite database, in the program's folder (|DataDirectory|); logconfig.xml's
        /// AdoNetAppender writes the log table into the same file.
        /// </summary>
        public static string ConnectionString = "Data Source=|DataDirectory|/Alritec.db";

        public static IBaseDAO GetBaseDAOSQLite()
        {
            return new BaseDAOSQLite(ConnectionString);
        }
    }

    public class DbAccess
    {
        /// <summary>
        /// When set, the database of GetBaseDAO; else the taxpayer's database (see GetConnectionString).
        /// </summary>
        public static string ConnectionString;

        private static readonly HashSet<string> prepared = new HashSet<string>();

        public static IBaseDAO GetBaseDAO()
        {
            return new BaseDAOSQLite(GetConnectionString());
        }

        /// <summary>
        /// The taxpayer's database: the copy of Alritec.DJGL.Plugin.App.dll (an SQLite file) that the start
        /// makes in _DEFAULT_PATH\&lt;_KPQH&gt;www&lt;_NSRSBH&gt;\&lt;_KPQH&gt;www&lt;_NSRSBH&gt;\. Its tables are made on first
        /// use from Alritec.DJGL.Plugin.App.sql beside the program.
        /// </summary>
        public static string GetConnectionString()
        {
            if (ConnectionString != null)
            {
                return ConnectionString;
            }
            string name = PropertyUtil.GetValue("_KPQH") + "www" + PropertyUtil.GetValue("_NSRSBH");
            string connectionString = "Data Source=" + Path.Combine(PropertyUtil.GetValue("_DEFAULT_PATH"), name, name, "Alritec.DJGL.Plugin.App.dll");
            lock (prepared)
            {
                string schema = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Alritec.DJGL.Plugin.App.sql");
                if (prepared.Add(connectionString) && File.Exists(schema))
                {
                    using (SQLiteConnection conn = new SQLiteConnection(connectionString))
                    {
                        conn.Open();
                        new SQLiteCommand(File.ReadAllText(schema), conn).ExecuteNonQuery();
                    }
                }
            }
            return connectionString;
        }
    }
}
