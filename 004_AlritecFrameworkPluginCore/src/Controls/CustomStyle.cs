using System.Windows.Forms;

namespace Alritec.Framework.Plugin.Core.Controls
{
    /// <summary>
    /// Look of a CustomStyleDataGrid.
    /// </summary>
    public enum CustomStyle
    {
        Standard,
        CustomStyleInvoiceTracking
    }

    public delegate void CSDGridColumnWidthChangedHandler(object sender, DataGridViewColumnEventArgs e);
}
