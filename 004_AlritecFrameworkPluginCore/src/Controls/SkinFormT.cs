/*
 * Provides a borderless, maximized form with a fixed light-blue background. It also nests a
 * ToolButton holder that keeps a size, a default image, a hover image and a Start flag, and raises
 * Click and StartInit on request. The constructor runs the designer setup first and then overrides
 * its window state, so the designer's Normal state never takes effect. Disposal releases the
 * designer container before the base form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Security.Permissions;
using System.Windows.Forms.VisualStyles;

namespace Alritec.Framework.Plugin.Core.Controls
{
    public class SkinFormT : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Holds the look of one tool button; the size and both images are fixed by the constructor
        /// and exposed read-only, while Start stays writable.
        /// </summary>
        public class ToolButton
        {
            private System.Drawing.Size _Size;
            private System.Drawing.Image _Default;
            private System.Drawing.Image _Move;
            private bool _start;


            public System.Drawing.Size Size
            {
                get { return this._Size; }
            }
            public System.Drawing.Image Default
            {
                get { return this._Default; }
            }
            public System.Drawing.Image Move
            {
                get { return this._Move; }
            }
            public bool Start
            {
                get
                {
                    return this._start;
                }
                set
                {
                    this._start = value;
                }
            }

            public ToolButton(System.Drawing.Size size, System.Drawing.Image Def, System.Drawing.Image Move)
            {
                this._Size = size;
                this._Default = Def;
                this._Move = Move;
                // Start begins true for every new button.
                this._start = true;
            }

            public event EventHandler Click;
            public event EventHandler StartInit;//按钮启动

            /// <summary>
            /// Raises Click with this button as sender and a fresh empty EventArgs; with no
            /// subscribers nothing happens.
            /// </summary>
            public void OnClick()
            {
                if (Click != null)
                    Click(this,new EventArgs());
            }
            public void OnStartInit()
            {
                if (StartInit != null)
                    StartInit(this, new EventArgs());
            }
        }

        public SkinFormT()
        {
            // The InitializeComponent() call is required for Windows Forms designer support.
            InitializeComponent();
            // These two settings come after InitializeComponent, which sets WindowState to Normal;
            // reversing the order would leave the form unmaximized with its default border.
            base.WindowState = FormWindowState.Maximized;
            base.FormBorderStyle = FormBorderStyle.None;
            
        }

        private void SkinForm_Shown(object sender, EventArgs e)
        {
            
        }
        #region 添加工具按鈕

        public void AddToolButton(ToolButton sender)
        {

        }

        #endregion


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only a disposing call releases the designer container; a finalizer-time call skips
            // it and goes straight to the base.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();
            // 
            // SkinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(197, 211, 236);
            this.ClientSize = new System.Drawing.Size(419, 429);
            this.MaximumSize = SystemInformation.PrimaryMonitorMaximizedWindowSize;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "SkinForm";
            this.ShowIcon = false;
            this.Shown += new System.EventHandler(this.SkinForm_Shown);
            this.WindowState = System.Windows.Forms.FormWindowState.Normal;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
