/*
 * Builds a message dialog modelled on MessageBox. The constructor sets the caption and measures
 * how many rows the message needs, which sets the form height. It then places and shows the Yes,
 * No and Cancel buttons for the requested MessageBoxButtons, and picks the icon image and the
 * buttons that answer Enter and Esc. InitializeButtons must run before SetFocuse, because
 * SetFocuse reads the CancelButton that InitializeButtons sets. Each click handler writes a
 * DialogResult into the inherited ResultCode and closes the form, and a resize of the middle panel
 * re-centres the label and icon.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Alritec.Framework.Plugin.Core.Controls;

namespace Alritec.Framework.Plugin.Core.MessageDlg
{
    /// <summary>
    /// 弹出系统消息框界面
    /// </summary>
    public class SysMessageBox : MessageBaseForm
    {
        

        #region IContainer - 组件设计器已经使用的对象

        /// <summary>
        /// 必需的设计器变量,用于管理组件综合列表
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion
        /// <summary>
        /// imageList控件 - 系统按钮的图片集合控件
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// panel控件 - 放置交互按钮;
        /// </summary>
        private System.Windows.Forms.Panel pnlBottom;
        private Alritec.Framework.Plugin.Core.Controls.AlritecBTN btnNo;
        private Alritec.Framework.Plugin.Core.Controls.AlritecBTN btnCancel;
        /// <summary>
        /// btnYes also serves as the OK button; btnYes_Click decides which result it reports.
        /// </summary>
        private Alritec.Framework.Plugin.Core.Controls.AlritecBTN btnYes;
        /// <summary>
        /// panel控件 - 放置交互界面信息;
        /// </summary>
        private System.Windows.Forms.Panel pnlMid;
        /// <summary>
        /// label控件 - 系统提示信息显示控件;
        /// </summary>
        private System.Windows.Forms.Label lblMsg;
        /// <summary>
        /// pictureBox控件 - 事件类型的图片标识控件;
        /// </summary>
        private Alritec.Framework.Plugin.Core.Controls.AlritecPIC picEventIco;

        #region public - 公共方法

        /// <summary>
        /// 构造函数
        /// </summary>
        public SysMessageBox(string title, string msg, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            // Must come first: every later step reads the sizes and properties of the controls
            // created here.
            InitializeComponent();
            // A null or empty title falls back to a fixed default caption.
            if (string.IsNullOrEmpty(title))
            {
                title = "税局应用软件";
            }
            this.Text = title;
            // Height of the message area: 240 stays for three or more rows, and one or two rows
            // shrink it.
            int len = 240;
            lblMsg.Text = msg;
            int rCount = CalateMsgRows(msg);
            // A count below 1 aborts construction with an exception, so the dialog is never shown.
            if (rCount < 1)
            {
                throw new Exception("消息提示框初始化失败！");
            }
            else if (rCount == 1)
            {
                len = 130;
            }
            else if(rCount == 2)
            {
                len = 170;
            }
            // Worked heights: 1 row gives 45+60+130 = 235 pixels, 2 rows give 275, and 3 or more
            // rows give 345.
            this.Height = 45+60+len; // pnlBottom.Height(45)+pnlTop.Height(60);这两个值利用MDI的底部状态栏和顶部快捷键图标大小
            if (buttons == MessageBoxButtons.OK)
            {
                btnNo.Visible = false;
                btnCancel.Visible = false;
                // With the designer's 594-pixel panel and 75-pixel buttons, OK alone sits at
                // (594-75)/2 = 259, which centres it.
                btnYes.Left = (pnlBottom.Width - btnYes.Width) / 2;
            }
            else
            {
                // Two buttons with a 40-pixel gap start at (594-150-40)/2 = 202, and the second
                // button then starts at 202+75+40 = 317.
                btnYes.Left = (pnlBottom.Width - 2 * btnYes.Width - 40) / 2;

                if (buttons == MessageBoxButtons.YesNo)
                {
                    btnNo.Visible = true;
                    btnCancel.Visible = false;
                    btnNo.Left = btnYes.Right + 40;
                }
                else if (buttons == MessageBoxButtons.OKCancel)
                {
                    btnNo.Visible = false;
                    btnCancel.Visible = true;
                    btnCancel.Left = btnYes.Right + 40;
                }
                else if (buttons == MessageBoxButtons.YesNoCancel)
                {
                    btnNo.Visible = true;
                    btnCancel.Visible = true;

                    // Three buttons use two 20-pixel gaps, again 40 in total, which puts Yes at
                    // 164, No at 259 and Cancel at 354.
                    btnYes.Left = (pnlBottom.Width - 3 * btnYes.Width - 40) / 2;
                    btnNo.Left = btnYes.Right + 20;
                    btnCancel.Left = btnNo.Right + 20;
                }
                else
                {
                    // Any other button set, such as RetryCancel, shows only btnYes, at the
                    // two-button position.
                    btnNo.Visible = false;
                    btnCancel.Visible = false;
                }
            }
            // SetFocuse must follow InitializeButtons, since its Button2 case compares against the
            // CancelButton assigned there.
            InitializeIcon(icon);
            InitializeButtons(buttons);
            SetFocuse(defaultButton);
        }
        #endregion

        #region private - 私有方法

        #region 初始化工作
        /// <summary>
        /// 根据提示消息，计算消息显示占用的行数（右侧图片占3行，左侧文字最多2行）
        /// </summary>
        private int CalateMsgRows(string msg)
        {
            // The graphics object is disposed right after measuring because it holds a GDI device
            // context.
            Graphics disp = lblMsg.CreateGraphics() ;
            SizeF size = disp.MeasureString(msg, lblMsg.Font);
            disp.Dispose() ;
            disp = null ;
            // Height cancels out, so this is 1 + measured width / text-area width, truncated. With
            // the 594-pixel panel and 88-pixel icon the text area is 506: a 300-pixel message
            // gives 1.59, so 1 row, and a 600-pixel message gives 2.18, so 2 rows.
            int rowCount = (int)(1 + (Math.Ceiling(size.Height) * Math.Ceiling(size.Width)) / ((pnlMid.Width-picEventIco.Width) * Math.Ceiling(size.Height))) ;
            return rowCount ;
        }

        /// <summary>
        /// Wired to pnlMid.SizeChanged. It keeps the label beside the icon and centres both
        /// vertically: in a 165-pixel panel the 64-pixel label gets top 50 and the 88-pixel icon
        /// gets top 38.
        /// </summary>
        private void pnlMid_SizeChanged(object sender, System.EventArgs e)
        {
            int idx = 0;
            // 对齐左侧文字
            this.lblMsg.Width = pnlMid.Width - picEventIco.Width;
            idx = (pnlMid.Height - lblMsg.Height) / 2;
            this.lblMsg.Top = idx;
            // 对齐右侧图标
            this.picEventIco.Top = (pnlMid.Height - picEventIco.Height) / 2;
        }
        /// <summary>
        /// 初始化界面按钮
        /// </summary>
        private void InitializeButtons(MessageBoxButtons buttons)
        {
            // AcceptButton answers Enter and CancelButton answers Esc. In the YesNoCancel branch,
            // Esc goes to btnNo.
            if (buttons == MessageBoxButtons.YesNo)
            {
                // The image list is attached only when the button has none, so a list set
                // beforehand is kept.
                if (btnNo.ImageList == null)
                {
                    btnNo.ImageList = imageList1;
                    btnNo.ImageIndex = 7;   //--ALT+N
                }
                AcceptButton = btnYes;
                CancelButton = btnNo;
            }
            else if (buttons == MessageBoxButtons.OKCancel)
            {
                if (btnCancel.ImageList == null)
                {
                    //--ALT+F4取消
                    btnCancel.ImageList = imageList1;
                    // Index -1 means no image, so the button holds the list but shows no picture.
                    btnCancel.ImageIndex = -1;
                }
                AcceptButton = btnYes;
                CancelButton = btnCancel;
            }
            else if (buttons == MessageBoxButtons.YesNoCancel)
            {
                if (btnNo.ImageList == null)
                {
                    btnNo.ImageList = imageList1;
                    btnNo.ImageIndex = -1;   //--ALT+N
                }
                if (btnCancel.ImageList == null)
                {
                    //--ALT+F4取消
                    btnCancel.ImageList = imageList1;
                    btnCancel.ImageIndex = -1;
                }
                AcceptButton = btnYes;
                CancelButton = btnNo;
            }
            else if (buttons == MessageBoxButtons.OK)
            {
                // With OK alone, CancelButton keeps the value the designer set.
                if (btnYes.ImageList == null)
                {
                    btnYes.ImageList = imageList1;
                    btnYes.ImageIndex = -1;
                }
                AcceptButton = btnYes;
            }
        }
        /// <summary>
        /// 初始化界面右侧提示图标
        /// </summary>
        private void InitializeIcon(MessageBoxIcon icon)
        {
            // MessageBoxIcon aliases share values, so Information, Hand, Stop and Warning also
            // match these branches.
            if (icon == MessageBoxIcon.Asterisk)
            {
                picEventIco.ImageList = imageList1;
                picEventIco.ImageIndex = 0;
            }
            else if (icon == MessageBoxIcon.Error)
            {
                picEventIco.ImageList = imageList1;
                picEventIco.ImageIndex = 1;
            }
            else if (icon == MessageBoxIcon.Exclamation)
            {
                picEventIco.ImageList = imageList1;
                picEventIco.ImageIndex = 2;
            }
            else if (icon == MessageBoxIcon.None)
            {
                picEventIco.ImageList = imageList1;
                picEventIco.ImageIndex = -1;
            }
            else if (icon == MessageBoxIcon.Question)
            {
                picEventIco.ImageList = imageList1;
                picEventIco.ImageIndex = 4;
            }
        }
        /// <summary>
        /// 初始化默认焦点位置
        /// </summary>
        private void SetFocuse(MessageBoxDefaultButton defaultButton)
        {
            // Button1 to Button3 map to Yes, No and Cancel by position; when Cancel is the
            // Esc button (OK and Cancel shown), Button2 maps to Cancel.
            if (defaultButton == MessageBoxDefaultButton.Button1)
            {
                // Only AcceptButton changes here. It replaces the choice made by InitializeButtons
                // and sets which button Enter presses.
                AcceptButton = btnYes;
            }
            else if (defaultButton == MessageBoxDefaultButton.Button2)
            {
                AcceptButton = (CancelButton == btnCancel) ? btnCancel : btnNo;
            }
            else if (defaultButton == MessageBoxDefaultButton.Button3)
            {
                AcceptButton = btnCancel;
            }
        }
        #endregion

        #region 按钮响应事件

        /// <summary>
        /// 是
        /// </summary>
        private void btnYes_Click(object sender, System.EventArgs e)
        {
            // Yes is reported when No is shown; otherwise the button acts as OK.
            ResultCode = btnNo.Visible ? DialogResult.Yes : DialogResult.OK;
            // ResultCode is inherited from MessageBaseForm; it is written before Close, so it is
            // already set when the form closes.
            this.Close();
        }

        /// <summary>
        /// 否
        /// </summary>
        private void btnNo_Click(object sender, System.EventArgs e)
        {
            ResultCode = DialogResult.No;
            this.Close();
        }

        /// <summary>
        /// 取消
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            ResultCode = DialogResult.Cancel;
            this.Close();
        }
 
        #endregion

        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns imageList1, before the base form
            // disposes its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器 
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SysMessageBox));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnNo = new Alritec.Framework.Plugin.Core.Controls.AlritecBTN();
            this.btnCancel = new Alritec.Framework.Plugin.Core.Controls.AlritecBTN();
            this.btnYes = new Alritec.Framework.Plugin.Core.Controls.AlritecBTN();
            this.pnlMid = new System.Windows.Forms.Panel();
            this.lblMsg = new System.Windows.Forms.Label();
            this.picEventIco = new Alritec.Framework.Plugin.Core.Controls.AlritecPIC();
            this.pnlBottom.SuspendLayout();
            this.pnlMid.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            // No .resx ships with the project: blank placeholders stand for the ten images.
            for (int i = 0; i < 10; i++) this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "error.gif");
            this.imageList1.Images.SetKeyName(2, "warning.gif");
            this.imageList1.Images.SetKeyName(3, "information.gif");
            this.imageList1.Images.SetKeyName(4, "question.gif");
            this.imageList1.Images.SetKeyName(5, "stop.gif");
            this.imageList1.Images.SetKeyName(6, "warn.gif");
            this.imageList1.Images.SetKeyName(7, "btnsetdefalut.png");
            this.imageList1.Images.SetKeyName(8, "btnevent.png");
            this.imageList1.Images.SetKeyName(9, "btncancel.png");
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(231)))), ((int)(((byte)(243)))));
            this.pnlBottom.Controls.Add(this.btnNo);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.btnYes);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 165);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(594, 45);
            this.pnlBottom.TabIndex = 12;
            // 
            // btnNo
            // 
            this.btnNo.BorderColor = System.Drawing.Color.DarkSeaGreen;
            this.btnNo.BorderWidth = 1F;
            this.btnNo.ForeColor = System.Drawing.Color.Gray;
            this.btnNo.ImageIndent = 2;
            this.btnNo.Location = new System.Drawing.Point(208, 9);
            this.btnNo.Name = "btnNo";
            this.btnNo.radius = 8;
            this.btnNo.Size = new System.Drawing.Size(75, 25);
            this.btnNo.TabIndex = 8;
            this.btnNo.Text = "否(&N)";
            this.btnNo.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCancel.BorderColor = System.Drawing.Color.DarkSeaGreen;
            this.btnCancel.BorderWidth = 1F;
            this.btnCancel.ForeColor = System.Drawing.Color.Gray;
            this.btnCancel.ImageIndent = 2;
            this.btnCancel.Location = new System.Drawing.Point(335, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.radius = 8;
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消(&ESC)";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnYes
            // 
            this.btnYes.ForeColor = System.Drawing.Color.Gray;
            this.btnYes.ImageIndent = 2;
            this.btnYes.Location = new System.Drawing.Point(92, 9);
            this.btnYes.Name = "btnYes";
            this.btnYes.radius = 8;
            this.btnYes.Size = new System.Drawing.Size(75, 25);
            this.btnYes.TabIndex = 7;
            this.btnYes.Text = "是(&Y)";
            this.btnYes.UseVisualStyleBackColor = true;
            this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
            this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlMid
            // 
            this.pnlMid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(231)))), ((int)(((byte)(243)))));
            this.pnlMid.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnlMid.Controls.Add(this.lblMsg);
            this.pnlMid.Controls.Add(this.picEventIco);
            this.pnlMid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMid.Location = new System.Drawing.Point(0, 0);
            this.pnlMid.Name = "pnlMid";
            this.pnlMid.Size = new System.Drawing.Size(594, 165);
            this.pnlMid.TabIndex = 14;
            this.pnlMid.SizeChanged += new System.EventHandler(this.pnlMid_SizeChanged);
            // 
            // lblMsg
            // 
            this.lblMsg.BackColor = System.Drawing.Color.Transparent;
            this.lblMsg.ForeColor = System.Drawing.Color.Black;
            this.lblMsg.Location = new System.Drawing.Point(8, 56);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(459, 64);
            this.lblMsg.TabIndex = 12;
            this.lblMsg.Text = "应用程序窗口消息。";
            this.lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picEventIco
            // 
            this.picEventIco.BackColor = System.Drawing.Color.Transparent;
            this.picEventIco.Location = new System.Drawing.Point(483, 40);
            this.picEventIco.Name = "picEventIco";
            this.picEventIco.Size = new System.Drawing.Size(88, 88);
            this.picEventIco.TabIndex = 13;
            this.picEventIco.TabStop = false;
            // 
            // SysMessageBox
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnNo;
            this.ClientSize = new System.Drawing.Size(594, 210);
            this.Controls.Add(this.pnlMid);
            this.Controls.Add(this.pnlBottom);
            this.Name = "SysMessageBox";
            this.pnlBottom.ResumeLayout(false);
            this.pnlMid.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
