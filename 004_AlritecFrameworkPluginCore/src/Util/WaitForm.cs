/*
 * Shows a small fixed-border dialog with a label above a progress bar, which background work can
 * drive from any thread. Each public setter checks InvokeRequired. Off the UI thread it queues the
 * change with BeginInvoke and returns at once. On the UI thread it applies the change directly.
 * Queued changes run later on the form's thread, in the order they were posted.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Alritec.Framework.Plugin.Core.Controls;
using Alritec.Framework.Plugin.Core;
using Alritec.Framework.Plugin.Core.Util;

namespace Alritec.Framework.Plugin.Core.Util
{
	public class WaitForm : Form
	{   /// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private AlritecPRG progressBar;
        private AlritecLBL lblContent;
		/// <summary>
		/// Disposed with the form in Dispose when it is not null.
		/// </summary>
		private IContainer components = null;
		
		public WaitForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 设置是否不确定进度条
		/// </summary>
		/// <param name="isIndeterminate">是否确定的进度条</param>
		public void SetIndeterminate(bool isIndeterminate)
		{
			// True when the caller is not on the thread that owns the form's handle, so the
			// control must not be touched directly from here.
			if (this.InvokeRequired)
			{
                BeginInvoke(new MethodInvoker(delegate()
				{
					// Marquee animates without using Value, while Continuous fills in proportion
					// to Value.
					this.progressBar.Style = isIndeterminate ? ProgressBarStyle.Marquee : ProgressBarStyle.Continuous;
				}));
			}
			else
			{
				this.progressBar.Style = isIndeterminate ? ProgressBarStyle.Marquee : ProgressBarStyle.Continuous;
			}
		}
		/// <summary>
		/// 更新进度条
		/// </summary>
		/// <param name="progress">进度</param>
		public void UpdateProgress(int progress)
		{
			if (this.InvokeRequired)
			{
                BeginInvoke(new MethodInvoker(delegate()
				{
					// Writes the same property as SetProgressValue; the two methods are
					// interchangeable.
					this.progressBar.Value = progress;
				}));
			}
			else
			{
			   this.progressBar.Value = progress;
			}
		}
		/// <summary>
		/// 更新进度提示
		/// </summary>
		/// <param name="tip">提示</param>
		public void UpdateProgressTip(string tip)
		{
			if (this.InvokeRequired)
			{
				BeginInvoke(new MethodInvoker(delegate()
				{
					// Same effect as SetTipText; both write the label above the bar.
					this.lblContent.Text = tip;
				}));
			}
			else
			{
				this.lblContent.Text = tip;
			}
		}
		/// <summary>
		/// 关闭进度条窗口
		/// </summary>
		public void CloseProgress()
		{
			if (this.InvokeRequired)
			{
				BeginInvoke(new MethodInvoker(delegate()
				{
					// Queued rather than run now, so the dialog may still be visible for a moment
					// after CloseProgress returns.
					Close();
				}));
			}
			else
			{
				Close();
			}
		}
		/// <summary>
		/// 设置提示文本
		/// </summary>
		/// <param name="tip">提示文本</param>
		public void SetTipText(string tip)
		{
			if (this.InvokeRequired)
			{
                BeginInvoke(new MethodInvoker(delegate()
				{
                    this.lblContent.Text = tip;
				}));
			}
			else
			{
                this.lblContent.Text = tip;
			}
            
		}

		/// <summary>
		/// 设置窗体位置
		/// </summary>
		/// <param name="location">设置窗体位置左上角坐标</param>
        public void SetFormPos(Point location)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(delegate()
                {
                    // Set Manual before the location so the CenterParent default from
                    // InitializeComponent does not re-center the form when it is shown.
                    StartPosition = FormStartPosition.Manual;
                    DesktopLocation = location;
                }));
            }
            else
            {
                StartPosition = FormStartPosition.Manual;
                DesktopLocation = location;
            }
        }

        public void SetText(string text)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(delegate()
                {
                    // Changes the window caption, which starts as the designer default.
                    Text = text;
                }));
            }
            else
            {
                Text = text;
            }
        }


        public void SetProgressValue(int value)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(delegate() {
                    progressBar.Value = value;
                }));
            }
            else
            {
                progressBar.Value = value;
            }
        }

        public void SetProgressMaxValue(int total)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(delegate()
                {
                    // Value is shown relative to Maximum, so with total 200, a value of 50 fills a
                    // quarter of the bar in Continuous style.
                    this.progressBar.Maximum = total;
                }));
            }
            else
            {
                this.progressBar.Maximum = total;
            }
        }


		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on an explicit Dispose, not when called from the
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{   
            this.progressBar = new Alritec.Framework.Plugin.Core.Controls.AlritecPRG();
            this.lblContent = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(-2, 27);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(285, 19);
            this.progressBar.TabIndex = 0;
            // 
            // lblContent
            // 
            this.lblContent.Location = new System.Drawing.Point(-2, 4);
            this.lblContent.Name = "lblContent";
            this.lblContent.Size = new System.Drawing.Size(285, 19);
            this.lblContent.TabIndex = 1;
            // 
            // WaitForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.AutoScaleDimensions = new System.Drawing.SizeF(100F, 100F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(284, 57);
            this.Controls.Add(this.lblContent);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "WaitForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "请稍候";
            this.ResumeLayout(false);
		}
		#endregion

		
	}
}
