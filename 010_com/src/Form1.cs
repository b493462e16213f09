/*
 * Holds the five toolbar images that ComTest assigns to the buttons it adds, loaded from the
 * project resources into static fields; the form itself is an empty designer-generated window that
 * nothing shown here displays.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace com
{
    class Form1 : Form
    {
        /// <summary>
        /// Static initializers run once, when the type is first used, so every added button shares
        /// these same Image instances.
        /// </summary>
        public static Image imageA = com.Properties.Resources.诺诺客服按钮1;
        public static Image imageB = com.Properties.Resources.查看企业名片1;
        public static Image imageC = com.Properties.Resources.编码云库1;
        public static Image imageD = com.Properties.Resources.企业问题名片;
        public static Image imageE = com.Properties.Resources.企业名片新用户;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Form1()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(173, 17);
            this.Name = "Form1";
            this.Text = "Form1";
            this.ResumeLayout(false);

        }

        #endregion

    }
}
