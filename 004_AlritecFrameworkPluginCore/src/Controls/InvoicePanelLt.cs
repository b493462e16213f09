/*
 * Draws short black tick marks that frame the corners of a data area, placed relative to the
 * public DataLoca point and sized by the W and H fields. OnPaint hands its Graphics to DrawLines
 * on every repaint, so changes to DataLoca, W or H show up after the next Refresh or Invalidate.
 * NewPointF turns each offset from DataLoca into an absolute point. InvoiceLittle hosts one
 * instance with Style set to 0 and repaints it from ClearSheet.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace Alritec.Framework.Plugin.Core.Controls
{
    /// <summary>
    /// 发票线框类。
    /// </summary>
    public class InvoicePanelLt : System.Windows.Forms.UserControl
    {
        #region 属性
        /// <summary>
        /// Origin of the data area; every stroke is placed as an offset from this point, so moving
        /// it shifts the whole frame.
        /// </summary>
        public System.Drawing.PointF DataLoca;              // 数据区基准点

        private float WA;                   // 数据区左列长度
        private float WB;                   // 数据区右列长度
        private float HA;                   // 第一行长度
        private float HB;                   // 最后一行长度
        private Font _font;                 // 字体
        private System.Drawing.Color _color;// 颜色 
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Style
        /// </summary>
        public int Style
        {
            get { return style; }
            set { style = value; }
        }
        #endregion
        //-------------------------------------------------------------------------------------------------
        #region 内部属性
        private float W;        // 数据区宽度
        private float H;        // 数据区高度
        private int style;      // 样式
        private float Hpad;     // 每行之间的密度
        #endregion

        #region Constructors
        /// <summary>
        /// 构造器。
        /// </summary>
        public InvoicePanelLt()
        {
            InitializeComponent();
        }
        #endregion

        #region Methods

        /// <summary>Paint the background of the control.</summary>
        /// <param name="e">A PaintEventArgs that contains information about the control to paint.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            this.DrawLines(g);
        }
        //---------------------------------------------------------------------------------------------
        #region 处理外观(重新绘画)
        /// <summary>
        /// 画横线/竖线
        /// </summary>
        /// <param name="g"></param>
        private void DrawLines(Graphics g)
        {
            // Four 6-pixel strokes run down the left (x 0) and right (x W) edges: the top ones
            // from 0 to 16.6, the bottom ones from H-10 to H-5. With DataLoca (20, 30), W 500 and
            // H 300, the top-left stroke spans (20, 30) to (20, 46.6) and the bottom-right one
            // spans (520, 320) to (520, 325).
            Pen piVLine = new Pen(Color.Black, 6);
            // 左上
            g.DrawLine(piVLine,
                this.NewPointF(DataLoca, 0, 0),
                this.NewPointF(DataLoca, 0, 16.6F));
            // 右上
            g.DrawLine(piVLine,
                this.NewPointF(DataLoca, W, 0),
                this.NewPointF(DataLoca, W, 16.6F));
            // 左下
            g.DrawLine(piVLine,
                this.NewPointF(DataLoca, 0, H - 10F),
                this.NewPointF(DataLoca, 0, H - 5F));
            // 右下
            g.DrawLine(piVLine,
                this.NewPointF(DataLoca, W, H - 10F),
                this.NewPointF(DataLoca, W, H - 5F));
        }

        /// <summary>
        /// Draws the lines big.
        /// </summary>
        /// <param name="g">The g.</param>
        private void DrawLinesBig(Graphics g)
        {
            // Same four strokes as DrawLines, except that the top ones are 10 long instead of
            // 16.6.
            Pen piVLine = new Pen(Color.Black, 6);
            // 左上
            g.DrawLine(piVLine,
                this.NewPointF(DataLoca, 0, 0),
                this.NewPointF(DataLoca, 0, 10F));
            // 右上
            g.DrawLine(piVLine,
                this.NewPointF(DataLoca, W, 0),
                this.NewPointF(DataLoca, W, 10F));
            // 左下
            g.DrawLine(piVLine,
                this.NewPointF(DataLoca, 0, H - 10F),
                this.NewPointF(DataLoca, 0, H - 5F));
            // 右下
            g.DrawLine(piVLine,
                this.NewPointF(DataLoca, W, H - 10F),
                this.NewPointF(DataLoca, W, H - 5F));
        }

        /// <summary>
        ///根据基准点和位移，返回新的坐标
        /// </summary>
        /// <param name="orient">基准点</param>
        /// <param name="X">x位移</param>
        /// <param name="Y">y位移</param>
        /// <returns>变换后的坐标</returns>
        private PointF NewPointF(PointF orient, float X, float Y)
        {
            // Zero and positive offsets are added to the base point. A Y of 100 or more switches
            // to absolute mode: X becomes orient.X and Y becomes Y-100, so a Y of 130 lands at 30
            // whatever orient.Y is.
            PointF ReturnF = new PointF();

            if (X > 0) ReturnF.X = orient.X + X;
            if (X == 0) ReturnF.X = orient.X;
            if (X < 0) ReturnF.X = orient.X - X;
            if (Y > 0) ReturnF.Y = orient.Y + Y;
            if (Y == 0) ReturnF.Y = orient.Y;
            if (Y < 0) ReturnF.Y = orient.Y - Y;
            if (Y >= 100)
            {
                ReturnF.X = orient.X;
                ReturnF.Y = Y - 100;
            }
            return ReturnF;
        }

        private void PaintButtonText(Graphics graph)
        {
            // _font must be set before this runs, since both it and its FontFamily are read below.
            SolidBrush brush = new SolidBrush(Color.Black);
            StringFormat format = new StringFormat();
            Font font;
            float fH;
            float fHA;
            float fHB;
            float fWA;
            float fWB;
            PointF pHo;
            PointF pVe;
            // 合计数据采用此字号
            font = new System.Drawing.Font(this._font.FontFamily, 16);

            // base three line
            // 字体默认字号（不区分页面样式）
            fH = 12.0F; // 字高
            fWB = 192.0F; // 右侧区宽

            fWA = this.W - fWB; // 左侧区宽

            fHA = 18.5F; // 第一行高
            fHB = 0F; // 最后一行高

            // print header data
            float xp = this.W / 95 - 1.5F;
            float yp0 = 0.5F;
            // xp is W/95 minus 1.5, clamped to 0: a W of 950 gives 8.5, while a W of 100 gives
            // about -0.45 and is raised to 0.
            if (xp < 0)
            {
                xp = 0F;
            }
            pVe = new PointF(xp, yp0);
            SizeF pWidthTel = graph.MeasureString("ABC", this._font);
            graph.DrawString("ABC", this._font, brush, pVe, format);
        }

        /// <summary>旋转的字符串</summary>
        private void DrawRotatedText(Graphics g, string _text, float _angle, PointF _PointCenter)
        {
            Matrix shuiping = new Matrix();
            // RotateAt with Append rotates about _PointCenter, and MultiplyTransform combines that
            // rotation with whatever transform g already carries.
            shuiping.RotateAt(_angle, _PointCenter, MatrixOrder.Append);
            g.MultiplyTransform(shuiping);


            // Measure the text and create an appropriate font size.
            const int font_size = 40;
            StringFormat string_format = new StringFormat();
            string_format.Alignment = StringAlignment.Center;
            string_format.LineAlignment = StringAlignment.Center;
            RectangleF layout_rect =
                new RectangleF(-100, -50, 200, 100);
            Font font = new Font("Times New Roman", font_size);

            SizeF string_size = g.MeasureString(_text, font);
            // Scales the font so the text fits the 200 by 100 box centred on the origin: text
            // measuring 400 by 50 gives ratios 0.5 and 2, the smaller wins, and the font drops
            // from 40 to 20.
            float font_ratio = System.Math.Min(
                layout_rect.Width / string_size.Width,
                layout_rect.Height / string_size.Height);
            using (Font big_font = new Font(font.FontFamily,
                font_size * font_ratio, font.Style))
            {
                // Draw the measured text.
                g.FillRectangle(Brushes.FloralWhite, layout_rect);
                g.DrawRectangle(Pens.Green, layout_rect.Left,
                    layout_rect.Top, layout_rect.Width - 1,
                    layout_rect.Height - 1);


                g.DrawString(_text, big_font, Brushes.Black, layout_rect, string_format);
            }


            #region 清除掉以前的变换矩阵，要不是旋转
            // Leaves g with a plain translation by DataLoca, not the transform it had before the
            // call, so later drawing on g uses that translation.
            shuiping.Reset();
            shuiping.Translate((float)(DataLoca.X), (float)(DataLoca.Y), MatrixOrder.Append);
            g.Transform = shuiping;
            #endregion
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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "InvoicePanelLt";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
