/*
 * Check box column whose cell template is a DataGridViewDisableCheckBoxCell, so every new cell
 * supports Enabled.
 */
using System.Windows.Forms;

namespace Alritec.Framework.Plugin.Core.Controls
{
    public class DataGridViewDisableCheckBoxColumn : DataGridViewCheckBoxColumn
    {
        public DataGridViewDisableCheckBoxColumn()
        {
            CellTemplate = new DataGridViewDisableCheckBoxCell();
        }
    }
}
