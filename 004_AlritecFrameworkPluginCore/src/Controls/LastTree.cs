using System.Drawing;
using System.Windows.Forms;

namespace Alritec.Framework.Plugin.Core.Controls
{
    /// <summary>
    /// Check-box tree of the menu editor (ButtonManager).
    /// </summary>
    public class LastTree : TreeView
    {
        /// <summary>
        /// Draws a node's text (DrawMode OwnerDrawText), the selected node highlighted.
        /// </summary>
        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            base.OnDrawNode(e);
            bool selected = (e.State & TreeNodeStates.Selected) != 0;
            using (Brush back = new SolidBrush(selected ? SystemColors.Highlight : BackColor))
            {
                e.Graphics.FillRectangle(back, e.Bounds);
            }
            TextRenderer.DrawText(e.Graphics, e.Node.Text, e.Node.NodeFont ?? Font, e.Bounds,
                selected ? SystemColors.HighlightText : ForeColor, TextFormatFlags.VerticalCenter);
        }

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
