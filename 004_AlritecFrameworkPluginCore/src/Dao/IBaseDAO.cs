using System.Collections.Generic;
using System.Data;
using Alritec.Framework.Plugin.Core.Controls;

namespace Alritec.Framework.Dao
{
    /// <summary>
    /// Database access of the plugins. sqlId names a statement of the plugins' SQLLIB files; the
    /// keys of dict are its @parameters.
    /// </summary>
    public interface IBaseDAO
    {
        /// <summary>One page (pageNo from 1, pageSize rows) of the statement's result.</summary>
        AlritecDataSet querySQLDataSet(string sqlId, Dictionary<string, object> dict, int pageSize, int pageNo);

        /// <summary>Runs the statement and returns the number of rows it changed.</summary>
        int updateSQL(string sqlId, Dictionary<string, object> dict);

        DataTable GetTableFromSql(string sql);

        /// <summary>First column of the first row as text, or null.</summary>
        string GetValueFromSQL(string sql);
    }
}
