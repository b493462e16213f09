using System;
using System.Windows.Forms;

namespace Alritec.Framework.Plugin.Core.Controls
{
    /// <summary>
    /// The navigation menu as a tree: a click on a menu raises MenuClick, folding a menu group
    /// raises MenuHideClick.
    /// </summary>
    public class NavigateMenuTree : TreeView
    {
        private NavigateMenuNode _nodes;

        public event EventHandler<MenuClickEventArgs> MenuClick;
        public event EventHandler<MenuHideClickEventArgs> MenuHideClick;

        public NavigateMenuTree()
        {
            IconWidth = 24;
        }

        /// <summary>图标的宽度。</summary>
        public int IconWidth { get; set; }

        /// <summary>The root menu; its children are shown as the top level of the tree.</summary>
        public new NavigateMenuNode Nodes
        {
            get { return _nodes; }
            set
            {
                _nodes = value;
                base.Nodes.Clear();
                if (_nodes != null) AddNodes(base.Nodes, _nodes.Children);
            }
        }

        private static void AddNodes(TreeNodeCollection target, NavigateMenuNodeCollection nodes)
        {
            foreach (NavigateMenuNode node in nodes)
            {
                if (node == null || !node.Visible) continue;
                TreeNode tn = target.Add(node.MenuText);
                tn.Tag = node;
                tn.ToolTipText = node.ToolTipText;
                AddNodes(tn.Nodes, node.Children);
            }
        }

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseClick(e);
            NavigateMenuNode node = e.Node.Tag as NavigateMenuNode;
            if (e.Button == MouseButtons.Left && node != null && node.Enable && !node.HasSubNode && MenuClick != null)
            {
                MenuClick(this, new MenuClickEventArgs(node.MenuText, node.Page, node.PageDisplayMode, node.DataKey, node.MenuActKey, node.RunStatus, node.CheckRight));
            }
        }

        protected override void OnAfterCollapse(TreeViewEventArgs e)
        {
            base.OnAfterCollapse(e);
            if (MenuHideClick != null) MenuHideClick(this, new MenuHideClickEventArgs());
        }
    }
}
