
namespace Alritec.Framework.Plugin.Core.Controls
{
    using Control = System.Windows.Forms.Control;

    partial class NavigateMenu
    {
        /// <summary>Records a node's row for the hit tests of OnMouseMove (called by the node as it paints).</summary>
        internal void AddNodeRect(NavigateMenuNodeRect rect)
        {
            _nodeRectList.Add(rect);
        }

        internal class ShowMoreMenuClass : Control { }

        internal class ShowLessMenuClass : Control { }
    }
}
