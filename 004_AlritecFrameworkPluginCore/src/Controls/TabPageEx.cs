/*
 * Hosts a Form inside a tab page as a child control. AddForm turns the form into a borderless,
 * non-top-level child that fills the page, and then shows it. When that form closes, df_FormClosed
 * raises FormClose with the page as sender and then detaches the page from its parent. The page
 * disposes itself only when FormClose has subscribers.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Alritec.Framework.Plugin.Core.Controls
{
    public class TabPageEx : TabPage
    {
        /// <summary>
        /// Subscribers receive the page as sender, not the closed form.
        /// </summary>
        public event FormClosedEventHandler FormClose;

        #region Variable

        private string _frmType;

        private Form _formInstance;

        private FormClosedEventHandler formCloseHandler;

        private IContainer components;
        #endregion

        #region Properties

        public object FormInstance
        {
            get
            {
                return this._formInstance;
            }
        }

        public string FormType
        {
            get
            {
                return this._frmType;
            }
        }

        #endregion

        #region Init

        public TabPageEx()
        {
            InitializeComponent();
        }

        #endregion

        #region public Methods

        /// <summary>
        /// TopLevel must be false before the form is added to Controls, because WinForms rejects
        /// adding a top-level control. The FormClosed handler is attached before Show, so the close
        /// is seen however the form is shut. Docking after the add makes the form fill the page.
        /// </summary>
        public void AddForm(Form frm)
        {
            this._formInstance = frm;
            this._formInstance.TopLevel = false;
            this._formInstance.FormClosed += new FormClosedEventHandler(df_FormClosed);
            this._formInstance.FormBorderStyle = FormBorderStyle.None;
            this._formInstance.StartPosition = FormStartPosition.Manual;
            this._formInstance.Location = new Point(0, 0);
            this.Controls.Add(this._formInstance);
            this._formInstance.Dock = DockStyle.Fill;
            this._formInstance.Show();
        }

        private void df_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Subscribers are notified first, and then setting Parent to null removes the page
            // from the tab control's pages.
            this.OnFormClose(sender, e);
            this.Parent = null;
        }

        private void OnFormClose(object sender, FormClosedEventArgs e)
        {
            // With no subscribers, the page is neither notified nor disposed here. It is only
            // detached by df_FormClosed.
            if (this.FormClose != null)
            {
                this.FormClose(this, e);
                this.FormClose -= this.formCloseHandler;

                // Disposing the page also disposes its child controls, which include the embedded
                // form.
                this.Dispose();
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TabPageEx
            // 
            this.Name = "TabPageEx";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
