/*
 * Defines a dockable side panel titled 工具栏. Both the constructor and RefreshView run
 * InitializeComponent, so each call sets the same border, close behaviour, left dock hint and
 * caption again.
 */
using System;
using System.Windows.Forms;
using Alritec.Framework.MainForm;
using Alritec.Framework.Plugin.Core;
using Alritec.Framework.Plugin.Core.Controls;

namespace Alritec.Framework.MainForm
{
    public class DockToolForm : DockForm
    {
        public bool HasChild
        {
            // The getter takes no state into account and always returns true.
            get { return true; }
        }

        public DockToolForm(Object owner)
        {
            InitializeComponent();
        }

        internal void RefreshView(Object owner)
        {
            // Runs the constructor's setup again, overwriting any later changes to these
            // properties.
            InitializeComponent();
        }

        private void TreeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {

        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// Unlike the menu panel, this one sets no size or back colour, only a borderless style.
        /// </summary>
        private void InitializeComponent()
        {
            // DockToolForm
            this.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.HideOnClose = true;
            this.ShowHint = DockState.DockLeft;
            this.Text = "工具栏";
        }

        #endregion
    }
}
