using System.Collections.Generic;
using System.Data.SQLite;
using System.Reflection;
using System.Windows.Forms;
using Alritec.Framework.MainForm.UpDown;

namespace Alritec.Framework.Plugin.Core
{
    public static class BaseHelper
    {
        public static readonly BaseDao BaseDao = new BaseDao();
    }

    public class BaseDao
    {
        /// <summary>
        /// Inserts the object as a row of the table named after its class, one column per property
        /// of a plain type.
        /// </summary>
        public bool Insert(object model)
        {
            List<string> columns = new List<string>();
            List<SQLiteParameter> values = new List<SQLiteParameter>();
            foreach (PropertyInfo p in model.GetType().GetProperties())
            {
                if (p.PropertyType.IsValueType || p.PropertyType == typeof(string))
                {
                    columns.Add(p.Name);
                    values.Add(new SQLiteParameter("@" + p.Name, p.GetValue(model, null)));
                }
            }
            string sql = "insert into " + model.GetType().Name + " (" + string.Join(",", columns) + ") values (@" +
                         string.Join(",@", columns) + ")";
            return SqliteHelper.Instance.ExecuteNonQuery(SqliteHelper.ConnectionType.PriFapiao, sql, values.ToArray()) == 1;
        }
    }

    public static class MessageBoxHelper
    {
        public static void ShowInformation(string text)
        {
            MessageBox.Show(text, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ShowError(string text)
        {
            MessageBox.Show(text, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
