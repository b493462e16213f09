/*
 * Shows a borderless, topmost progress window, centred on its parent and kept out of the taskbar.
 * It has a title strip above a progress bar, with a message label below the bar. Callers set Count
 * to fix the range and then move Pos as the work advances.
 */
namespace Alritec.Framework.Plugin.Core.MessageDlg
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ProcessBarForm : Form
    {
        private IContainer components = null;
        internal Label lblMsg;
        internal Label lblTitle;
        internal Panel panel1;
        private Panel panel2;
        internal ProgressBar progressBar1;

        public int Count
        {
            get { return progressBar1.Maximum; }
            // The setter resets Value to 0 after changing Maximum, so a new range always starts
            // empty. Pos must then stay between 0 and Count, or the ProgressBar throws
            // ArgumentOutOfRangeException.
            set { progressBar1.Maximum = value; progressBar1.Value = 0; }
        }

        public string Message
        {
            get { return lblMsg.Text; }
            set { lblMsg.Text = value; }
        }

        public int Pos
        {
            get { return progressBar1.Value; }
            set { progressBar1.Value = value; }
        }

        public string Title
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }

        public ProcessBarForm()
        {
            InitializeComponent();
            this.DialogResult = DialogResult.None;
            this.Pos = 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.lblTitle = new Label();
            this.panel2 = new Panel();
            this.lblMsg = new Label();
            this.progressBar1 = new ProgressBar();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            base.SuspendLayout();
            this.panel1.BackColor = Color.DimGray;
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x13d, 0x1f);
            this.panel1.TabIndex = 0;
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = Color.Transparent;
            this.lblTitle.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Location = new Point(3, 4);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(57, 0x19);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "label1";
            this.panel2.Controls.Add(this.lblMsg);
            this.panel2.Controls.Add(this.progressBar1);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 0x1f);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(0x13d, 100);
            this.panel2.TabIndex = 1;
            this.lblMsg.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.lblMsg.Location = new Point(6, 0x35);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new Size(0x130, 0x2b);
            this.lblMsg.TabIndex = 1;
            this.lblMsg.Text = "";
            this.progressBar1.Location = new Point(6, 6);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(0x130, 0x24);
            this.progressBar1.TabIndex = 0;
            base.AutoScaleDimensions = new SizeF(7f, 17f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(0x13d, 0x7d);
            base.ControlBox = false;
            base.Controls.Add(this.panel2);
            base.Controls.Add(this.panel1);
            this.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "ProcessBarForm";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            base.TopMost = true;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
