using System.Windows.Forms;

namespace Alritec.Framework.Plugin.Core.Controls
{
    /// <summary>
    /// Check-box tree of the menu editor (ButtonManager).
    /// </summary>
    public class LastTree : TreeView
    {
        /// <summary>
        /// Makes the tree from node on consistent: every parent of a checked node is checked.
        /// </summary>
        public void CheckNode(TreeNode node)
        {
            for (; node != null; node = node.NextNode)
            {
                CheckNode(node.FirstNode);
                if (node.Checked && node.Parent != null && !node.Parent.Checked)
                {
                    node.Parent.Checked = true;
                }
            }
        }
    }
}
