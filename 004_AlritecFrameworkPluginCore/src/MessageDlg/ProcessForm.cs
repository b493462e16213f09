/*
 * A fixed, topmost tool window with no taskbar entry that shows a loading image beside centered
 * text on a dark panel; Title and Message read and write the two labels' text.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Alritec.Framework.Plugin.Core.MessageDlg
{
    public class ProcessForm : Form
    {
        private IContainer components = null;

        private Panel panel1;
        private Label lblTitle;
        private Label lblMsg;
        private PictureBox pictureBox1;
        private Panel panel2;
        public ProcessForm()
        {
            this.InitializeComponent();
        }

        public string Title
        {
            set
            {
                this.lblTitle.Text = value;
            }
            get
            {
                return this.lblTitle.Text;
            }
        }

        public string Message
        {
            set
            {
                this.lblMsg.Text = value;
            }
            get
            {
                return this.lblMsg.Text;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panel2 adds the image last, so it docks left first and lblMsg fills the space beside it;
        /// lblTitle keeps its default text until Title is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.pictureBox1 = new PictureBox();
            this.lblTitle = new Label();
            this.lblMsg = new Label();
            this.panel2 = new Panel();
            this.panel2.BackColor = Color.FromArgb(41, 41, 40);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Controls.Add(this.lblMsg);
            this.panel2.Controls.Add(this.lblTitle);
            this.panel2.Controls.Add(this.pictureBox1);

            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(3, 3);
            this.panel1.Padding = new Padding(3, 3, 3, 3);
            this.panel1.Size = new Size(377, 192);
            this.panel1.Controls.Add(this.panel2);

            this.pictureBox1.Dock = DockStyle.Left;
            this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox1.Image = Properties.Resources.loading;

            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("SimHei", 10F);
            this.lblTitle.ForeColor = SystemColors.ButtonHighlight;
            this.lblTitle.Location = new Point(5, 2);
            this.lblTitle.Size = new Size(89, 14);
            this.lblTitle.Anchor = AnchorStyles.None;
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.lblTitle.Text = "正在处理，请稍等....";

            this.lblMsg.AutoSize = false;
            this.lblMsg.Dock = DockStyle.Fill;
            this.lblMsg.ForeColor = SystemColors.ButtonHighlight;
            this.lblMsg.Font = new Font("SimHei", 10F);
            this.lblMsg.Location = new Point(5, 2);
            this.lblMsg.Size = new Size(89, 14);
            this.lblMsg.Anchor = AnchorStyles.None;
            this.lblMsg.TextAlign = ContentAlignment.MiddleCenter;

            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.ClientSize = new Size(383, 198);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
        }
    }
}
