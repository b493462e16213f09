/*
 * Builds a fixed-border error-report dialog, centred on its parent, with captioned group boxes for
 * the reporting organisation's details, the reported error, its solution and a spare area, plus a
 * send button and an exit button along the bottom. InitializeComponent creates and places the
 * labels, group boxes and buttons and wires both buttons' Click events to their handlers.
 * InitializeCtrl separately creates the rich-text and single-line text controls held in fields.
 * Dispose releases the components container before the base form disposes itself.
 */
using System;
using System.Windows.Forms;
using System.Net.Mail;
using System.Net.Mime;
using System.Drawing;
using Alritec.Framework.Plugin.Core.Controls;

namespace Alritec.Framework.Plugin.Core.MessageDlg
{
    public class SendErrMail : BaseForm
    {
        private Alritec.Framework.Plugin.Core.MessageDlg.Model.Fwsk_ErrInfo _Fwsk_ErrInfo = null;
        private string _strUrl = string.Empty;
        private string _strAnnex = string.Empty;

        /// <summary>
        /// The logger is fetched by a fixed string name rather than by type, so this form's log
        /// output is filed under that name.
        /// </summary>
        private log4net.ILog loger = log4net.LogManager.GetLogger("SimpleExample.SendErrMail");

        /// <summary>
        /// Starts null; Dispose checks for null before disposing it, so the form can be disposed
        /// even if nothing ever assigns a container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        //界面对象
        private Alritec.Framework.Plugin.Core.Controls.AlritecRTX rctContent;
        private Alritec.Framework.Plugin.Core.Controls.AlritecRTX rctOperate;
        private Alritec.Framework.Plugin.Core.Controls.AlritecTXT txtComp;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL label10;
        private Alritec.Framework.Plugin.Core.Controls.AlritecTXT txtAddr;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL label11;
        private Alritec.Framework.Plugin.Core.Controls.AlritecTXT txtMailAddr;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL label12;
        private Alritec.Framework.Plugin.Core.Controls.AlritecTXT txtTEL;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL label13;
        private Alritec.Framework.Plugin.Core.Controls.AlritecTXT txtName;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL label14;
        private Alritec.Framework.Plugin.Core.Controls.AlritecTXT txtMCode;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL label15;
        private Alritec.Framework.Plugin.Core.Controls.AlritecTXT txtTax;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL label16;
        private Alritec.Framework.Plugin.Core.Controls.AlritecGRP groupBox1;
        private Alritec.Framework.Plugin.Core.Controls.AlritecGRP groupBox2;
        private Alritec.Framework.Plugin.Core.Controls.AlritecRTX rctSolution;
        private Alritec.Framework.Plugin.Core.Controls.AlritecGRP groupBox3;
        private Alritec.Framework.Plugin.Core.Controls.AlritecRTX rctQuestion;
        private Alritec.Framework.Plugin.Core.Controls.AlritecGRP groupBox4;
        private Alritec.Framework.Plugin.Core.Controls.AlritecBTN btnSendEmail;
        private Alritec.Framework.Plugin.Core.Controls.AlritecGRP alritecGRP1;
        private Alritec.Framework.Plugin.Core.Controls.AlritecBTN alritecBTN1;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SendErrMail(string operate, string errcode, string funcode, string quest, string answer)
        {
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="operate">操作</param>
        /// <param name="errcode">错误码</param>
        /// <param name="funcode">功能码</param>
        /// <param name="quest">问题</param>
        /// <param name="answer">解决方案</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitDate(string operate, string errcode, string funcode, string quest, string answer)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetSystemVer()
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnSendEmail_Click(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeCtrl()
        {
            // The first pair of arguments is passed through to AlritecRTX unexplained; rctContent
            // gets 692 and 320, close to the 700-wide client area.
            this.rctContent = new AlritecRTX(692, 320);

            // The other three rich-text boxes all take 30 and 100, unlike rctContent.
            this.rctOperate = new AlritecRTX(30, 100);
            this.rctQuestion = new AlritecRTX(30, 100);
            this.rctSolution = new AlritecRTX(30, 100);

            // The seven text boxes take no constructor arguments, so their initial size comes from
            // AlritecTXT itself.
            this.txtComp = new AlritecTXT();
            this.txtAddr = new AlritecTXT();
            this.txtMailAddr = new AlritecTXT();
            this.txtTEL = new AlritecTXT();
            this.txtName = new AlritecTXT();
            this.txtMCode = new AlritecTXT();
            this.txtTax = new AlritecTXT();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string MakeAnnex()
        {
            return null;
        }

        /// <summary>
        /// 取发送地址和联系方式
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void GetValueEmail()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string SendToAeroInfo(string XmlInfo)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void alritecBTN1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disposes components and the base form, releasing the owned controls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Managed resources are released only on an explicit Dispose call; on the finalizer
            // path (disposing false) the container is left alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs in both cases, so the base form still releases its window and the controls
            // added to its Controls collection.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the controls are created and positioned, then resumed once
        /// with ResumeLayout(false) followed by a single PerformLayout. AutoScaleMode.Font with
        /// AutoScaleDimensions 7×14 scales these pixel positions when the runtime font differs.
        /// alritecGRP1 is a group box only 5 px high and 691 px wide at y 346, acting as a rule
        /// line above the buttons at y 357. The send button sits at x 562 and is 61 px wide, ending
        /// at 623, so it leaves an 18 px gap before the exit button at x 641. The send button
        /// starts with Visible false, so only the exit button shows until something makes it
        /// visible.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.label10 = new AlritecLBL();
            this.label11 = new AlritecLBL();
            this.label12 = new AlritecLBL();
            this.label13 = new AlritecLBL();
            this.label14 = new AlritecLBL();
            this.label15 = new AlritecLBL();
            this.label16 = new AlritecLBL();
            this.groupBox1 = new AlritecGRP();
            this.groupBox2 = new AlritecGRP();
            this.groupBox3 = new AlritecGRP();
            this.groupBox4 = new AlritecGRP();
            this.btnSendEmail = new AlritecBTN();
            this.alritecGRP1 = new AlritecGRP();
            this.alritecBTN1 = new AlritecBTN();
            this.SuspendLayout();
            //
            // label10
            //
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 23);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(71, 14);
            this.label10.TabIndex = 64;
            this.label10.Text = "盘  块  号：";
            //
            // label11
            //
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 52);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(71, 14);
            this.label11.TabIndex = 67;
            this.label11.Text = "单  位  名：";
            //
            // label12
            //
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 81);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(71, 14);
            this.label12.TabIndex = 69;
            this.label12.Text = "税  号  码：";
            //
            // label13
            //
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(7, 110);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(76, 14);
            this.label13.TabIndex = 71;
            this.label13.Text = "地        址：";
            //
            // label14
            //
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(7, 139);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(76, 14);
            this.label14.TabIndex = 73;
            this.label14.Text = "联  系  人：";
            //
            // label15
            //
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(7, 168);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(76, 14);
            this.label15.TabIndex = 75;
            this.label15.Text = "联系电话：";
            //
            // label16
            //
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(7, 197);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(76, 14);
            this.label16.TabIndex = 77;
            this.label16.Text = "联 系 邮 箱：";
            //
            // groupBox1
            //
            this.groupBox1.Location = new System.Drawing.Point(4, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(370, 225);
            this.groupBox1.TabIndex = 87;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "要报告的单位信息";
            //
            // groupBox2
            //
            this.groupBox2.Location = new System.Drawing.Point(3, 227);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(371, 195);
            this.groupBox2.TabIndex = 88;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "报告的错误信息";
            //
            // groupBox3
            //
            this.groupBox3.Location = new System.Drawing.Point(378, 2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(370, 198);
            this.groupBox3.TabIndex = 89;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "错误信息的解决方案";
            //
            // groupBox4
            //
            this.groupBox4.Location = new System.Drawing.Point(378, 201);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(368, 150);
            this.groupBox4.TabIndex = 90;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "备用";
            //
            // btnSendEmail
            //
            this.btnSendEmail.Location = new System.Drawing.Point(562, 357);
            this.btnSendEmail.Name = "btnSendEmail";
            this.btnSendEmail.Size = new System.Drawing.Size(61, 22);
            this.btnSendEmail.TabIndex = 91;
            this.btnSendEmail.Text = "发送日志";
            this.btnSendEmail.UseVisualStyleBackColor = true;
            this.btnSendEmail.Visible = false;
            this.btnSendEmail.Click += new EventHandler(this.btnSendEmail_Click);
            //
            // alritecGRP1
            //
            this.alritecGRP1.Location = new System.Drawing.Point(0, 346);
            this.alritecGRP1.Name = "alritecGRP1";
            this.alritecGRP1.Size = new System.Drawing.Size(691, 5);
            this.alritecGRP1.TabIndex = 92;
            this.alritecGRP1.TabStop = false;
            this.alritecGRP1.Text = "alritecGroupBox1";
            //
            // alritecBTN1
            //
            this.alritecBTN1.Location = new System.Drawing.Point(641, 357);
            this.alritecBTN1.Name = "alritecBTN1";
            this.alritecBTN1.Size = new System.Drawing.Size(61, 22);
            this.alritecBTN1.TabIndex = 95;
            this.alritecBTN1.Text = "退出";
            this.alritecBTN1.UseVisualStyleBackColor = true;
            this.alritecBTN1.Click += new EventHandler(this.alritecBTN1_Click);
            //
            // SendErrMail
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.ClientSize = new System.Drawing.Size(700, 385);
            this.Controls.Add(this.alritecBTN1);
            this.Controls.Add(this.alritecGRP1);
            this.Controls.Add(this.btnSendEmail);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SendErrMail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "日志记录";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
