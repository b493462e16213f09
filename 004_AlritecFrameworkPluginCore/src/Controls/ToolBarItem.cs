/*
 * A self-painting toolbar button that shows an optional icon and caption. OnPaint fills the
 * background plainly or with a pale-blue highlight and border when the custom Focused flag is set,
 * then draws the icon and the caption. With a caption, the icon keeps its native size and sits
 * above the text, and the two are centred vertically as one block. Without a caption, ScaleZoom
 * and BitMapZoom make a copy of the icon, shrunk in proportion to fit the control, and draw it
 * centred. The Bitmap, Text and Focused setters invalidate the control so each change repaints.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Alritec.Framework.Plugin.Core.Controls
{
    // Core.Control (ExceptionBox) is a namespace too, so the WinForms type is named here.
    using Control = System.Windows.Forms.Control;

    /// <summary>
    /// 二级菜单项
    /// </summary>
    public class ToolBarItem : Control
    {
        private int bmp_Left;
        private bool _focused;
        private CtlState CtlState;
        private Bitmap _bmp;
        private string _menuID;
        private IContainer components = null;

        public ToolBarItem()
        {
            InitializeComponent();

            // 设置默认值
            this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
            // Together with UserPaint, all drawing happens in OnPaint with no separate background
            // erase, and DoubleBuffer renders off-screen first so repaints do not flicker.
            this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw, true);
            // Without this style, assigning a BackColor whose alpha is below 255 throws an
            // ArgumentException.
            this.SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);

            this.ForeColor = Color.White;

            // The default is 70x46; the centring arithmetic reads the current Width and Height, so
            // any size works.
            this.Size = new Size(70, 46);
        }

        #region 属性

        [Description("获取或设置控件显示的图标")]
        public Bitmap Bitmap
        {
            get
            {
                return _bmp;
            }
            set
            {
                // Only the reference is stored; ScaleZoom draws from copies and Dispose does not
                // release it, so the caller keeps ownership of the bitmap.
                _bmp = value;

                Invalidate();
            }

        }

        /// <summary>Position of the item in its toolbar (set by AlritecToolBar on resize).</summary>
        public int ResID { get; set; }

        [Description("获取或设置控件对应的菜单ID")]
        public string MenuID
        {
            get
            {
                return _menuID;
            }
            set
            {
                // Setting it causes no repaint, since drawing does not depend on it.
                _menuID = value;
            }
        }

        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                Invalidate();
            }
        }

        [Description("重写控件焦点属性")]
        public new bool Focused
        {
            get
            {
                return _focused;
            }
            set
            {
                _focused = value;

                Invalidate();
            }
        }

        #endregion 属性

        /// <summary>
        /// 重载控件背景样式
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            if (_focused)
            {
                DrawSelected(g);
            }
            else
            {
                g.Clear(BackColor);
            }

            // The icon is drawn before the text because DrawText places the caption just below the
            // icon, using the same vertical formula as DrawImage.
            if (_bmp != null)
            {
                DrawImage(g);
            }

            if (Text.Length > 0)
            {
                DrawText(g);
            }
        }

        #region 事件

        protected override void OnEnter(EventArgs e)
        {
            CtlState = CtlState.Enter;
        }

        protected override void OnLeave(EventArgs e)
        {
            CtlState = CtlState.Leave;
        }

        protected override void OnResize(EventArgs e)
        {
            Invalidate();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            CtlState = CtlState.MouseIn;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            CtlState = CtlState.MouseOut;
        }

        protected override void OnClick(EventArgs e)
        {
            CtlState = CtlState.Click;
        }
        #endregion

        #region 方法

        /// <summary>
        /// 设置控件焦点样式
        /// </summary>
        /// <param name="g"></param>
        private void DrawSelected(Graphics g)
        {
            g.Clear(Color.White);

            // 画选中的框
            GraphicsPath path = new GraphicsPath();
            // The rectangle covers the whole control, so the highlight replaces the BackColor
            // entirely.
            path.AddRectangle(new RectangleF(new PointF(0, 0), new SizeF(Width, Height)));
            g.FillRegion(new SolidBrush(Color.FromArgb(224, 242, 254)), new Region(path));
            // The 2-pixel pen is centred on the path edge, so about half the stroke falls outside
            // the control and only roughly one pixel of border shows on each side.
            g.DrawPath(new Pen(Color.FromArgb(95, 185, 244), 2), path);
        }

        /// <summary>
        /// 控制控件的按钮图标样式
        /// </summary>
        /// <param name="g"></param>
        private void DrawImage(Graphics g)
        {
            if (Text.Length > 0)
            {
                // 画图像
                SizeF sf = g.MeasureString(Text, this.Font);
                bmp_Left = (Width - _bmp.Width) / 2;
                // The icon and text are centred as one block. Example: Height 46, a 24px icon and
                // 15px text give (46-24-15)/2 = 3.5, truncated to 3. If the icon and text are
                // taller than the control, the value goes negative.
                int bmpTop = (int)((Height - _bmp.Height - sf.Height) / 2.0);
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(_bmp, new Rectangle(bmp_Left, bmpTop, _bmp.Width, _bmp.Height), new Rectangle(0, 0, _bmp.Width, _bmp.Height), GraphicsUnit.Pixel);
            }
            else
            {
                // 如果没有文本，则显示在中间
                g.CompositingQuality = CompositingQuality.HighQuality;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                // Without a caption the icon gets the whole control, so it is shrunk to fit. The
                // temporary copy is disposed right after it is drawn.
                using (Bitmap bmp1 = ScaleZoom(_bmp))
                {
                    g.DrawImage(bmp1, new Rectangle((Width - bmp1.Width) / 2, (Height - bmp1.Height) / 2, bmp1.Width, bmp1.Height), 0, 0, bmp1.Width, bmp1.Height, GraphicsUnit.Pixel);
                }
            }
        }

        /// <summary>
        /// 按钮文本大小调节
        /// </summary>
        /// <param name="g"></param>
        private void DrawText(Graphics g)
        {
            SizeF sf = g.MeasureString(Text, this.Font);

            int ltop;
            int lleft;
            if (_bmp != null)
            {
                // The caption starts where the icon ends. Continuing the example, 3 + 24 = 27.
                ltop = (int)((Height - _bmp.Height - sf.Height) / 2.0) + _bmp.Height;
                // Both are centred on the wider of icon and text, so a caption narrower than the
                // icon starts at the icon's left edge instead of being centred itself.
                lleft = (int)((Width - Math.Max(_bmp.Width, sf.Width)) / 2.0);
            }
            else
            {
                ltop = (int)((Height - sf.Height) / 2.0);
                lleft = (int)((Width - sf.Width) / 2.0);
            }

            // 画文本
            g.DrawString(Text, Font, new SolidBrush(ForeColor), lleft, ltop);
        }

        /// <summary>
        /// 按控件大小等比缩放图标
        /// </summary>
        /// <param name="bmp"></param>
        /// <returns></returns>
        public Bitmap ScaleZoom(Bitmap bmp)
        {
            if (bmp == null)
            {
                return null;
            }

            int width = bmp.Width;
            int height = bmp.Height;
            // The icon is only ever shrunk, never enlarged.
            if (width > Width || height > Height)
            {
                // The smaller ratio keeps the aspect. Example: 100x50 in 70x46 gives min(0.7,
                // 0.92) = 0.7, so the result is 70x35.
                double scale = Math.Min((double)Width / width, (double)Height / height);
                // A very thin image could truncate to 0, and Bitmap rejects a zero dimension, so
                // each side is kept at least 1.
                width = Math.Max(1, (int)(width * scale));
                height = Math.Max(1, (int)(height * scale));
            }

            // A bitmap that already fits is still copied at its own size, so the caller always
            // receives a new bitmap and must dispose it.
            return BitMapZoom(bmp, width, height);
        }

        /// <summary>
        /// 将图标缩放到指定大小
        /// </summary>
        /// <param name="bmpSource"></param>
        /// <param name="bmpWidth"></param>
        /// <param name="bmpHeight"></param>
        /// <returns></returns>
        public Bitmap BitMapZoom(Bitmap bmpSource, int bmpWidth, int bmpHeight)
        {
            // The whole source is stretched into the requested size, so the aspect is not
            // preserved here; ScaleZoom picks the proportional size.
            Bitmap bmpDest = new Bitmap(bmpWidth, bmpHeight);
            using (Graphics g = Graphics.FromImage(bmpDest))
            {
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(bmpSource, new Rectangle(0, 0, bmpWidth, bmpHeight), new Rectangle(0, 0, bmpSource.Width, bmpSource.Height), GraphicsUnit.Pixel);
            }
            return bmpDest;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
