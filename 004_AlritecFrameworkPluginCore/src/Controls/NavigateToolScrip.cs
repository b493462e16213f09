/*
 * Builds a toolbar from a fill-docked body of tool items and a 24-pixel hide bar docked at the
 * bottom. The hide bar's toggle sets whether the body shows all items. The body's ItemAdd event is
 * re-raised to outside subscribers with the body's own sender. Load must go through this control
 * so that the hide bar's item limit is copied into the body first. Size changes keep the hide bar
 * pinned below the body: the control's own resize sets both, and a resize of either child re-pins
 * the bar.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Alritec.Framework.Plugin.Core.Controls
{
    /// <summary>
    /// 导航工具栏。如 增票开具.Net和版本查询。
    /// </summary>
    public class NavigateToolScrip : UserControl
    {
        /// <summary>
        /// 当从配置文件中读取具体内容的时候将快捷菜单的内容复制过来
        /// </summary>
        public event EventHandler ItemAdd;

        private List<string> _ShowItems;
        private System.ComponentModel.IContainer components = null;
        private NavigateToolScripBody navigateToolScripBody1;
        private NavigateToolScripHideBar navigateToolScripHideBar1;

        /// <summary>
        /// 返回是否显示添加按钮。
        /// </summary>
        public bool IsShowAddButton
        {
            get { return true; }
            // Only the hide bar holds this setting; the body is not told.
            set
            {
                navigateToolScripHideBar1.IsShowAddButton = value;
            }
        }

        /// <summary>
        /// 初始化工具栏类的新实例。
        /// </summary>
        public NavigateToolScrip()
        {
            InitializeComponent();
        }

        private void navigateToolScripBody1_ItemAdd(object sender, EventArgs e)
        {
            // The body's sender is passed through unchanged, so subscribers see the body, not this
            // toolbar, as the sender.
            this.OnItemAdd(sender, e);
        }

        private void OnItemAdd(object sender, EventArgs e)
        {
            // Skipped when nothing is subscribed, which would otherwise throw a
            // NullReferenceException.
            if (ItemAdd != null)
            {
                ItemAdd(sender, e);
            }
        }

        private void navigateToolScripBody1_MenuClick(object sender, MenuClickEventArgs e)
        {
        }

        private void navigateToolScripHideBar1_HideClick(object sender, HideClickEventArgs e)
        {
            // The bar's event carries the new show-all state, and the body takes it over as is.
            navigateToolScripBody1.IsShowAll = e.IsShowAll;
        }

        private void navigateToolScripHideBar1_SizeChanged(object sender, EventArgs e)
        {
            // 24 equals the hide bar's designed height, so the bar's bottom edge meets the
            // toolbar's bottom edge.
            this.navigateToolScripHideBar1.Top = this.Height - 24;
        }

        private void navigateToolScripBody1_SizeChanged(object sender, EventArgs e)
        {
            navigateToolScripHideBar1.Top = navigateToolScripBody1.Bottom;
        }

        void ChangeSize()
        {
            // At the designer height of 258, this gives a body height of 238 and a bar top of 234.
            this.navigateToolScripBody1.Height = this.Height - 20;
            this.navigateToolScripHideBar1.Top = this.Height - 24;
        }

        /// <summary>
        /// 改变工具栏的大小。
        /// </summary>
        /// <param name="e">一个 System.EventArgs ，其中包含事件数据。</param>
        protected override void OnSizeChanged(EventArgs e)
        {
            if (this.Height > 20)//高度大概在20几个像素的时候会产生未处理异常，因此增加这个判断
            {
                ChangeSize();
            }
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// 加载工具栏配置。
        /// </summary>
        /// <param name="xmlPath">配置文件路径。</param>
        /// <param name="nodes">菜单节点。</param>
        public void Load(string xmlPath, NavigateMenuNode nodes)
        {
            // Must come before the body's Load so the body loads with the hide bar's limit, which
            // the designer sets to 6.
            this.navigateToolScripBody1.MaxToolItemCount = this.navigateToolScripHideBar1.MaxToolItemCount;
            this.navigateToolScripBody1.Load(xmlPath, nodes);
        }

        /// <summary>
        /// 遍历所有主节点并添加到编辑框项中
        /// </summary>
        /// <param name="items"></param>
        private void LoopAddItem(NavigateMenuNodeCollection items)
        {
            foreach (NavigateMenuNode m in items)
            {
                if (m is NavigateMenuItemOption)
                {
                    NavigateToolScripBody.InsertTool(((NavigateMenuItemOption)m));
                }

                if (m.HasSubNode)
                {
                    LoopAddItem(m.SubNodes);
                }
            }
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
            this.navigateToolScripBody1 = new Alritec.Framework.Plugin.Core.Controls.NavigateToolScripBody();
            this.navigateToolScripHideBar1 = new Alritec.Framework.Plugin.Core.Controls.NavigateToolScripHideBar();
            this.SuspendLayout();
            // 
            // navigateToolScripBody1
            // 
            this.navigateToolScripBody1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigateToolScripBody1.Location = new System.Drawing.Point(0, 0);
            this.navigateToolScripBody1.Name = "navigateToolScripBody1";
            this.navigateToolScripBody1.Size = new System.Drawing.Size(298, 258);
            this.navigateToolScripBody1.TabIndex = 1;
            this.navigateToolScripBody1.ItemAdd += new System.EventHandler(this.navigateToolScripBody1_ItemAdd);
            this.navigateToolScripBody1.MenuClick += new System.EventHandler<MenuClickEventArgs>(this.navigateToolScripBody1_MenuClick);
            this.navigateToolScripBody1.SizeChanged += new System.EventHandler(this.navigateToolScripBody1_SizeChanged);
            // 
            // navigateToolScripHideBar1
            // 
            this.navigateToolScripHideBar1.BackColor = System.Drawing.Color.Transparent;
            this.navigateToolScripHideBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.navigateToolScripHideBar1.Location = new System.Drawing.Point(0, 234);
            this.navigateToolScripHideBar1.MaxToolItemCount = 6;
            this.navigateToolScripHideBar1.Name = "navigateToolScripHideBar1";
            this.navigateToolScripHideBar1.Size = new System.Drawing.Size(298, 24);
            this.navigateToolScripHideBar1.TabIndex = 0;
            this.navigateToolScripHideBar1.HideClick += new System.EventHandler<HideClickEventArgs>(this.navigateToolScripHideBar1_HideClick);
            this.navigateToolScripHideBar1.SizeChanged += new System.EventHandler(this.navigateToolScripHideBar1_SizeChanged);
            // 
            // NavigateToolScrip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.Controls.Add(this.navigateToolScripBody1);
            this.Controls.Add(this.navigateToolScripHideBar1);
            this.Name = "NavigateToolScrip";
            this.Size = new System.Drawing.Size(298, 258);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
