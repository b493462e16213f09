using System.Collections.Generic;
using System.Windows.Forms;

namespace Alritec.Framework.Plugin.Core.Controls
{
    using Control = System.Windows.Forms.Control;

    /// <summary>Returns the display name of the code in e (TextBoxTreeView.selectChanged).</summary>
    public delegate string SelectChanged(object sender, GetTextEventArgs e);

    /// <summary>Returns the child nodes of the parent code in e (TextBoxTreeView.getListNodes).</summary>
    public delegate List<TreeNodeTemp> GetListNodes(object sender, GetTextEventArgs e);

    /// <summary>
    /// Drop-down that shows a control under another one, as a combo box list does.
    /// </summary>
    public class PopupHost : ToolStripDropDown
    {
        public PopupHost(Control content)
        {
            Padding = Padding.Empty;
            Items.Add(new ToolStripControlHost(content) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = content.Size });
        }
    }
}
