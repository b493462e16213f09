/*
 * Holds named groups of SQL text, keyed by id, in a static dictionary. In mock mode it starts
 * empty and is filled by test setup; otherwise it is read from the binary file SQL.bin in the
 * configured path.
 */
using System;
using System.Collections.Generic;
using log4net;

namespace Alritec.Framework.Plugin.Core.Util
{
    public sealed class SQLUtil
    {
        private static Dictionary<string, Dictionary<string, string>> SQL;

        private static ILog log = LogUtil.GetLogger<SQLUtil>();

        public static Dictionary<string, string> GetSQL(string id)
        {
            Dictionary<string, string> dic = null;
            // Unknown ids give null rather than throwing; a null id still throws from TryGetValue.
            return SQL.TryGetValue(id, out dic) ? dic : null;
        }

        static SQLUtil()
        {
            if (RuntimePara.IsMock)
            {
                // The dictionary is created before MockSQL.InitSql runs, so anything that call
                // adds through PutSQL has a dictionary to land in.
                SQL = new Dictionary<string, Dictionary<string, string>>();
                Plugin.Core.MockSQL.InitSql();
            }
            else
            {
                SQL = SerializeUtil.Deserialize(true, FuncProvider.GetFunction<string>(FuncEnum.ConfigPath) + "/SQL.bin") as Dictionary<string, Dictionary<string, string>>;
            }
        }

        internal static void PutSQL(Object id, Dictionary<string, string> dic)
        {
            // Add throws on a duplicate id, so a mock id can be registered only once unless
            // ClearSQL runs in between.
            SQL.Add((string)id, dic);
        }

        /// <summary>
        /// 为了JUnit进行SQL的mock
        /// </summary>
        internal static void ClearSQL()
        {
            SQL.Clear(); 
        }
    }
}
