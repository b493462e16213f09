using System.Data;

namespace Alritec.Framework.Plugin.Core.Controls
{
    /// <summary>
    /// Result set of a query, bound to an AlritecDataGrid. ConnectStr is the (encrypted) connection
    /// string of the database the SQL helpers use.
    /// </summary>
    public class AlritecDataSet : DataSet
    {
        public static string ConnectStr;
    }
}
