/*
 * Defines a dockable side panel titled 菜单. Both the constructor and RefreshView run
 * InitializeComponent, so each call sets the same fixed colour, close behaviour, left dock hint,
 * size and caption again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Alritec.Framework.Plugin.Core;
using Alritec.Framework.Plugin.Core.Controls;

namespace Alritec.Framework.MainForm
{
    public class DockOutLookBar : DockForm
    {
        public bool HasChild
        {
            // The getter takes no state into account and always returns true.
            get { return true; }
        }

        /// <param name="owner">ApplicationMain</param>
        public DockOutLookBar(Object owner)
        {
            InitializeComponent();
        }

        /// <summary>
        /// 刷新树菜单视图
        /// </summary>
        /// <param name="owner">ApplicationMain</param>
        internal void RefreshView(Object owner)
        {
            // Runs the same setup as the constructor, so any later changes to these appearance
            // properties are overwritten.
            InitializeComponent();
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
        /// The starting size is 183 wide by 500 high.
        /// </summary>
        private void InitializeComponent()
        {
            // DockOutLookBar
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.HideOnClose = true;
            this.ShowHint = DockState.DockLeft;
            this.Size = new Size(183, 500);
            this.Text = "菜单";
        }
        #endregion
    }
}
