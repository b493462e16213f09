using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace Alritec.Framework.Plugin.Core.Controls
{
    /// <summary>
    /// One menu of the navigation menu; it paints itself in its row of the NavigateMenu and raises
    /// Click when that row is clicked.
    /// </summary>
    public class NavigateMenuNode
    {
        private NavigateMenu _menu;

        public event EventHandler Click;

        public NavigateMenuNode() : this(string.Empty) { }

        public NavigateMenuNode(string menuText)
        {
            MenuText = menuText;
            Children = new NavigateMenuNodeCollection();
            NodeRect = new NavigateMenuNodeRect { Node = this };
            Enable = true;
            Visible = true;
        }

        public string MenuText { get; set; }
        public string Page { get; set; }
        public string PageDisplayMode { get; set; }
        public string DataKey { get; set; }
        public string MenuActKey { get; set; }
        public string RunStatus { get; set; }
        public bool CheckRight { get; set; }
        public string ToolTipText { get; set; }
        public bool Enable { get; set; }
        public bool Visible { get; set; }
        public int Height { get; set; }
        public bool MouseHover { get; set; }
        public bool ShowSubMenu { get; set; }
        public bool SubMenuDisplay { get; set; }
        public NavigateSubMenu SubMenu { get; set; }
        public NavigateMenuNodeRect NodeRect { get; private set; }
        public NavigateMenuNodeCollection Children { get; private set; }
        public NavigateMenuNodeCollection SubNodes { get { return Children; } }
        public bool HasSubNode { get { return Children.Count > 0; } }

        /// <summary>The menu this node is drawn on; clicks on the node's row there raise Click.</summary>
        internal NavigateMenu Menu
        {
            get { return _menu; }
            set
            {
                if (_menu == value) return;
                if (_menu != null) _menu.MouseClick -= Menu_MouseClick;
                _menu = value;
                if (_menu != null) _menu.MouseClick += Menu_MouseClick;
            }
        }

        private void Menu_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && Enable && Visible && NodeRect.NodeRect.Contains(e.Location) && Click != null)
            {
                Click(this, EventArgs.Empty);
            }
        }

        /// <summary>Draws the menu text in the node's row (highlighted on hover, grey when disabled).</summary>
        internal void OnPaint(PaintEventArgs pe)
        {
            Rectangle rect = NodeRect.NodeRect;
            Menu.AddNodeRect(NodeRect);
            if (MouseHover)
            {
                using (Brush b = new SolidBrush(Color.FromArgb(60, Color.White))) pe.Graphics.FillRectangle(b, rect);
            }
            TextRenderer.DrawText(pe.Graphics, MenuText, Menu.Font, new Rectangle(rect.X + 30, rect.Y, rect.Width - 30, rect.Height),
                Enable ? Color.FromArgb(63, 76, 90) : SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }

    /// <summary>A menu that is a tool of the navigation tool bar.</summary>
    public class NavigateMenuItemOption : NavigateMenuNode
    {
        public NavigateMenuItemOption() { }
        public NavigateMenuItemOption(string menuText) : base(menuText) { }
    }

    public class NavigateMenuNodeCollection : Collection<NavigateMenuNode> { }

    /// <summary>The row a node was last drawn in.</summary>
    public class NavigateMenuNodeRect
    {
        public int X { get; set; }
        public int Y { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public NavigateMenuNode Node { get; set; }
        public Rectangle NodeRect { get { return new Rectangle(X, Y, Width, Height); } }
    }

    /// <summary>The drop-down of a node's sub menus.</summary>
    public class NavigateSubMenu : ContextMenuStrip
    {
        public bool ShowOnCenterScreen { get; set; }
    }
}
