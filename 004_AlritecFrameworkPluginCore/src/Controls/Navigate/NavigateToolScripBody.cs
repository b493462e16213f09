using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Alritec.Framework.Plugin.Core.Controls
{
    /// <summary>
    /// The tools of the navigation tool bar: one button per tool menu, at most MaxToolItemCount
    /// unless IsShowAll; a click raises MenuClick.
    /// </summary>
    public class NavigateToolScripBody : ToolStrip
    {
        private static readonly List<NavigateMenuItemOption> tools = new List<NavigateMenuItemOption>();
        private bool _isShowAll;

        public event EventHandler ItemAdd;
        public event EventHandler<MenuClickEventArgs> MenuClick;

        public NavigateToolScripBody()
        {
            LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            GripStyle = ToolStripGripStyle.Hidden;
            MaxToolItemCount = 6;
        }

        public int MaxToolItemCount { get; set; }

        public bool IsShowAll
        {
            get { return _isShowAll; }
            set { _isShowAll = value; ShowTools(); }
        }

        public static void InsertTool(NavigateMenuItemOption item)
        {
            if (!tools.Contains(item)) tools.Add(item);
        }

        /// <summary>
        /// Takes as tools the tool menus of nodes (nothing in the project says what xmlPath's file holds).
        /// </summary>
        public void Load(string xmlPath, NavigateMenuNode nodes)
        {
            tools.Clear();
            if (nodes != null) AddTools(nodes.Children);
            ShowTools();
        }

        private void AddTools(NavigateMenuNodeCollection nodes)
        {
            foreach (NavigateMenuNode m in nodes)
            {
                NavigateMenuItemOption option = m as NavigateMenuItemOption;
                if (option != null)
                {
                    InsertTool(option);
                    if (ItemAdd != null) ItemAdd(option, EventArgs.Empty);
                }
                if (m.HasSubNode) AddTools(m.SubNodes);
            }
        }

        private void ShowTools()
        {
            Items.Clear();
            foreach (NavigateMenuItemOption tool in tools)
            {
                if (!_isShowAll && Items.Count >= MaxToolItemCount) break;
                NavigateMenuItemOption node = tool;
                ToolStripButton button = new ToolStripButton(node.MenuText) { ToolTipText = node.ToolTipText, Enabled = node.Enable };
                button.Click += delegate
                {
                    if (MenuClick != null)
                        MenuClick(this, new MenuClickEventArgs(node.MenuText, node.Page, node.PageDisplayMode, node.DataKey, node.MenuActKey, node.RunStatus, node.CheckRight));
                };
                Items.Add(button);
            }
        }
    }
}
