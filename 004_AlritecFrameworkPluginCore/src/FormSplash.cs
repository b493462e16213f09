/*
 * A splash window stretches a resource image over its whole client area and shows a one-line
 * message in a strip along the bottom edge. The designer code builds the picture box, label and
 * panel. The constructor then replaces the label layout: it fixes the label height, centres its
 * text and docks the label and its panel to the bottom. The Message property reads and writes the
 * label text directly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Alritec.Framework.Plugin.Core.MessageDlg;
namespace Alritec.Framework.Plugin.Core
{
    public class FormSplash : MessageBaseForm
    {
        private IContainer components = null;
        private PictureBox pictureBox1;
        private Label lblMsg;
        private Panel panel1;
        private Label status;

        public string Message
        {
            get { return lblMsg.Text; }
            set { lblMsg.Text = value; }
        }
        public FormSplash()
        {
            this.InitializeComponent();
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            lblMsg.AutoSize = false;
            // This height is copied into the panel below, so changing it resizes the whole bottom
            // strip.
            lblMsg.Height = 10;
            lblMsg.TextAlign = ContentAlignment.MiddleCenter;
            lblMsg.Dock = DockStyle.Bottom;
            // The label's panel is the same strip along the bottom edge.
            panel1.Dock = DockStyle.Bottom;
            panel1.Height = lblMsg.Height;
            
        }

        private void FormSplash_Load(object sender, EventArgs e)
        {
            lblMsg.Text = this.Message;
        }

        /// <summary>
        /// Releases the designer container's components only on an explicit dispose, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new PictureBox();
            this.lblMsg = new Label();
            this.panel1 = new Panel();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            SuspendLayout();


            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(global::Alritec.Framework.Plugin.Core.Properties.Resources.PrintTaxSysSplash_972_646));
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // lblMsg
            // 
            this.lblMsg.BackColor = Color.Transparent;
            this.lblMsg.ForeColor = Color.FromArgb(128, 128, 128);
            this.lblMsg.Location = new System.Drawing.Point(173, 13);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(306, 18);
            this.lblMsg.TabIndex = 1;
            this.lblMsg.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.Transparent;

            this.panel1.Name = "panel1";

            // 
            // FormSplash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;

            this.ClientSize = new System.Drawing.Size(523, 212);
            this.pictureBox1.Size = this.ClientSize;
            this.panel1.Controls.Add(this.lblMsg);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pictureBox1);

            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSplash";
            this.ShowInTaskbar = false;
            this.Opacity = 0.95;
            this.StartPosition = FormStartPosition.CenterScreen;

            this.Text = "消息框";
            this.Load += new EventHandler(this.FormSplash_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ResumeLayout(false);

        }

        #endregion


    }
}
