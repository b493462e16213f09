/*
 * Hosts two fill-docked navigation views over one shared menu node tree and resizes the page as
 * the user moves between them. Setting Nodes hands the same node object to both views. The width
 * captured at construction is the reference: a hide click on the tree narrows the page by the
 * tree's icon width, and a click on the shortcut menu restores that full width.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System;
using System.Drawing;

namespace Alritec.Framework.Plugin.Core.Controls
{
    public class NavigatePage : UserControl
    {
        /// <summary>
        /// 图标的宽度。
        /// </summary>
        int iconWidth;
        
        NavigateMenuNode _nodes; //工具栏菜单
        
        public NavigateMenuNode Nodes
        {
            get { return _nodes; }
            set
            {
                _nodes = value;
                // Both views receive the same instance rather than separate trees.
                this.navigateMenu1.Nodes = _nodes;
                this.navigateMenuTree1.Nodes = _nodes;
            }
        }
        /// <summary>
        /// 快捷菜单最多能容纳的菜单数
        /// </summary>
        public int MaxMenuCount
        {
            get { return this.navigateMenu1.MaxMenuCount; }
            set { this.navigateMenu1.MaxMenuCount = value; }
        }
        private int OriginalWidth;
        private System.ComponentModel.IContainer components = null;
        private NavigateMenu navigateMenu1;
        private NavigateMenuTree navigateMenuTree1;

        public NavigatePage()
        {
            InitializeComponent();
            // Read only after InitializeComponent, because the tree control is created there.
            this.iconWidth = this.navigateMenuTree1.IconWidth;
            this.OriginalWidth = this.Width;
        }

        private void navigateMenuTree1_MenuClick(object sender, MenuClickEventArgs e)
        {
        }

        private void navigateMenuTree1_MenuHideClick(object sender, MenuHideClickEventArgs e)
        {
            // Computed from the width saved in the constructor, not the current width, so repeated
            // hide clicks don't keep shrinking the page; with the designer width of 176 and an
            // icon width of w, the page becomes 176 - w.
            this.Width = OriginalWidth - this.iconWidth;
        }

        private void navigateMenu1_MenuClick(object sender, MenuClickEventArgs e)
        {
            this.Width = OriginalWidth;
        }

        /// <summary>
        /// 清除所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.navigateMenuTree1 = new Alritec.Framework.Plugin.Core.Controls.NavigateMenuTree();
            this.navigateMenu1 = new Alritec.Framework.Plugin.Core.Controls.NavigateMenu();
            this.SuspendLayout();
            // 
            // navigateMenuTree1
            // 
            this.navigateMenuTree1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigateMenuTree1.Location = new System.Drawing.Point(0, 0);
            this.navigateMenuTree1.Name = "navigateMenuTree1";
            this.navigateMenuTree1.Size = new System.Drawing.Size(176, 313);
            this.navigateMenuTree1.TabIndex = 0;
            this.navigateMenuTree1.MenuClick += new System.EventHandler<MenuClickEventArgs>(this.navigateMenuTree1_MenuClick);
            this.navigateMenuTree1.MenuHideClick += new System.EventHandler<MenuHideClickEventArgs>(this.navigateMenuTree1_MenuHideClick);
            // 
            // navigateMenu1
            // 
            this.navigateMenu1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigateMenu1.Location = new System.Drawing.Point(0, 0);
            this.navigateMenu1.MaxMenuCount = 6;
            this.navigateMenu1.Name = "navigateMenu1";
            this.navigateMenu1.Size = new System.Drawing.Size(240, 150);
            this.navigateMenu1.TabIndex = 0;
            this.navigateMenu1.MenuClick += new System.EventHandler<MenuClickEventArgs>(this.navigateMenu1_MenuClick);
            // 
            // NavigatePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.Controls.Add(this.navigateMenuTree1);
            this.Controls.Add(this.navigateMenu1);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "NavigatePage";
            this.Size = new System.Drawing.Size(176, 313);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
