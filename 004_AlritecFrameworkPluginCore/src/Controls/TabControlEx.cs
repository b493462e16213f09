/*
 * Provides a tab control whose pages are TabPageEx hosts for embedded forms. AddNewPage adds a
 * page and brings it to the front. OnCloseMethod asks for confirmation with a message box: OK
 * closes the form in the selected page, and Cancel vetoes the close. Closing that form fires the
 * page's FormClosed handling, which notifies FormClose subscribers and takes the page out of this
 * control.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Alritec.Framework.Plugin.Core.Controls
{
    public class TabControlEx : TabControlSkin
    {
        private System.ComponentModel.IContainer components;

        public TabControlEx()
        {
            InitializeComponent();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        /// <summary>
        /// If the user picks OK but the selected page is a plain TabPage, nothing is closed and
        /// e.Cancel stays false.
        /// </summary>
        protected override void OnCloseMethod(object sender, CancelEventArgs e)
        {
            if (MessageBox.Show("ТѓеуА«т«џт╝╣тЄ║тйЊтЅЇуфЌСйЊтљЌ№╝Ъ", "С║цС║њ", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                if (this.SelectedTab is TabPageEx)
                {
                    // FormInstance is null until AddForm has run on this page, so the page must
                    // already host a form when Close is called here.
                    TabPageEx TapPage = (TabPageEx)this.SelectedTab;
                    ((Form)TapPage.FormInstance).Close();
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        public void AddNewPage(TabPageEx page)
        {
            this.TabPages.Add(page);
            // Setting SelectedTab makes the new page visible even when other pages already exist.
            this.SelectedTab = page;
        }

        private void TabControlEx_FormClose(object sender, FormClosedEventArgs e)
        {
        }

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }
        #endregion
    }
}
