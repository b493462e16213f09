/*
 * Draws a rounded-rectangle button by hand. OnPaint passes the whole paint to DrawButton, which
 * builds one rounded path and runs it through the border, fill, image and text steps in that fixed
 * order, so later layers cover earlier ones. Which fill is used depends on _MouseState together
 * with Enabled, and an optional glow is painted first along the inherited Path. Image placement
 * reads TextAlign and Imagesize, and text placement reads TextAlign and Angle, with
 * StringFormatAlignment turning the alignment into a StringFormat. Every paint also rewrites Text
 * so that doubled ampersands are wrapped in parentheses.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Alritec.Framework.Plugin.Core.Controls
{
    public class AlritecButton : AlritecBTN
    {
        /// <summary>
        /// Set from Imagesize at the start of each image paint and read only inside PaintImage.
        /// </summary>
        private int qsize;

        /// <summary>
        /// Side in pixels of the square that an oversized image is scaled into; the constructor
        /// starts it at 0.
        /// </summary>
        [Description("图片大小")]
        public int Imagesize { get; set; }
        public AlritecButton()
        {
            this.Imagesize = 0;
        }
        /// <summary>
        /// The base OnPaint is not called, so whatever it would draw or raise does not happen; the
        /// control is drawn only by DrawButton.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            this.DrawButton(e);
        }
        /// <summary>绘画
        /// 
        /// </summary>
        /// <param name="e"></param>
        private void DrawButton(PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            // A control with zero or negative width or height is skipped before any drawing and
            // before Text is rewritten.
            if (this.Bounds.Width <= 0 || this.Bounds.Height <= 0)
            {
                return;
            }
            // The three replaces wrap "&&" once and keep it wrapped: "A&&B" becomes "A(&&)B" on
            // the first paint. On later paints step one turns "(&&" into "&(&", step two finds no
            // "&&", and step three turns it back, so the text stays "A(&&)B" instead of growing.
            Text = Text.Replace("(&&", "&(&");
            Text = Text.Replace("&&", "(&&)");
            Text = Text.Replace("&(&", "(&&");
            // The rectangle is two pixels smaller than the bounds, and RoundRect insets it one
            // more pixel per side. For an 80x30 button the outline runs from (1,1) to (77,27),
            // which keeps the stroke inside the client area.
            RectangleF r = new RectangleF(0, 0, this.Bounds.Width - 2, this.Bounds.Height - 2);
            GraphicsPath ButtonPath = this.RoundRect(r, 6);
            // The glow follows the inherited Path rather than ButtonPath, and it is drawn before
            // the border so the border sits on top of it.
            if (this.EnableGlowingBar)
            {
                this.DrawGlow(g, this.Path);
            }

            this.DrawBorderLine(g, ButtonPath);
            // Only three combinations get a fill: Over whether enabled or not, Hover only while
            // disabled, and Down only while enabled. Every other case leaves just the border over
            // the background.
            if (this._MouseState == MouseState.Over)
            {
                this.PaintButtonColor(g, ButtonPath);
            }
            else if (this._MouseState == MouseState.Hover && Enabled == false)
            {
                this.PaintButtonColor(g, ButtonPath);
            }
            else if (this._MouseState == MouseState.Down && Enabled == true)
            {
                this.PaintButtonDownColor(g, ButtonPath);
            }
            // The image is drawn before the text so the caption stays on top of it.
            this.PaintImage(g);
            this.PaintButtonText(g);
        }
        private void DrawBorderLine(Graphics g, GraphicsPath ButtonPath)
        {
            Pen pen = new Pen(Color.FromArgb(128, 174, 21), 0.2f);
            pen.Alignment = PenAlignment.Center;   //设置边框的对齐方式

            LinearGradientBrush b1 = new LinearGradientBrush(this.ClientRectangle, Color.White, Color.White, LinearGradientMode.Vertical);

            // Disabled buttons get a semi-transparent blue outline instead of the thin green one.
            // Enabled buttons keep the green, and while the mouse is Over they get a second,
            // 2.2-pixel light border on top.
            if (this.Enabled == false)
            {
                Color a = Color.FromArgb(170, ColorTranslator.FromHtml("#63A1B9"));
                pen.Color = a;
                b1 = new LinearGradientBrush(ClientRectangle, Color.White, Color.White, LinearGradientMode.Vertical);
                // Antialiasing set on g stays in force for the fill, image and text steps that
                // follow on the same Graphics.
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.DrawPath(pen, ButtonPath);
            }
            else
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.DrawPath(pen, ButtonPath);



                if (Enabled == true && this._MouseState == MouseState.Over)
                {
                    Pen p = new Pen(Color.FromArgb(189, 230, 239), 2.2f);
                    p.Alignment = PenAlignment.Center;   //设置边框的对齐方式
                    g.DrawPath(p, ButtonPath);
                }
            }


        }
        /// <summary>生成圆角矩形路径
        /// 
        /// </summary>
        /// <param name="r"></param>
        /// <param name="rCorner"></param>
        /// <returns></returns>
        private GraphicsPath RoundRect(RectangleF r, float rCorner)
        {
            // The rectangle is inset one pixel on each side and the corner diameter is twice
            // the radius: a radius of 6 gives 12-pixel arcs.
            Rectangle rectangle = Rectangle.Round(r);
            int x = rectangle.X + 1;
            int y = rectangle.Y + 1;
            int right = (rectangle.X + rectangle.Width) - 1;
            int bottom = (rectangle.Y + rectangle.Height) - 1;
            // The radius is truncated to an integer before doubling, so 6.7 gives the same
            // 12-pixel diameter as 6.
            int diameter = ((int)rCorner) * 2;
            GraphicsPath path = new GraphicsPath();
            // Segments run clockwise from the top edge, and each arc starts where the previous
            // line ends, so they join into one outline. When the inset rectangle is narrower or
            // shorter than two diameters, the straight segments run backwards and the arcs
            // overlap.
            path.AddLine(x + diameter, y, right - diameter, y);
            path.AddArc(right - diameter, y, diameter, diameter, 270f, 90f);
            path.AddLine(right, y + diameter, right, bottom - diameter);
            path.AddArc(right - diameter, bottom - diameter, diameter, diameter, 0f, 90f);
            path.AddLine(right - diameter, bottom, x + diameter, bottom);
            path.AddArc(x, bottom - diameter, diameter, diameter, 90f, 90f);
            path.AddLine(x, bottom - diameter, x, y + diameter);
            path.AddArc(x, y, diameter, diameter, 180f, 90f);
            // Joins the last, top-left arc back to the start of the top line.
            path.CloseFigure();
            return path;
        }
        /// <summary>画圆角矩形的发光条
        /// 
        /// </summary>
        /// <param name="gragh"></param>
        /// <param name="glow"></param>
        private void DrawGlow(Graphics gragh, GraphicsPath glow)
        {
            gragh.SmoothingMode = SmoothingMode.AntiAlias;
            LinearGradientBrush brush = new LinearGradientBrush(this.ClientRectangle, Color.FromArgb(253, 200, 76), Color.FromArgb(253, 200, 76), LinearGradientMode.Vertical);
            // The path is filled and stroked in one amber colour. The 3-pixel stroke spreads 1.5
            // pixels beyond the path, which gives the glow a rim outside the shape.
            gragh.FillPath(new SolidBrush(Color.FromArgb(253, 200, 76)), glow);
            gragh.DrawPath(new Pen(Color.FromArgb(253, 200, 76), 3), glow);

        }
        private void PaintButtonColor(Graphics g, GraphicsPath ButtonPath)
        {
            LinearGradientBrush LinearBrush = new LinearGradientBrush(this.ClientRectangle, Color.FromArgb(238, 213, 125), Color.FromArgb(238, 213, 125), LinearGradientMode.Vertical);
            if (Enabled == false)
            {
                LinearBrush = new LinearGradientBrush(ClientRectangle, ColorTranslator.FromHtml("#BCBCBC"), ColorTranslator.FromHtml("#BCBCBC"), LinearGradientMode.Vertical);
            }
            // The gradient triangle runs from the top centre to the middle of each side edge, with
            // its darker centre a third of the way down. For 80x30 the corners are (40,1), (0,15)
            // and (80,15) and the centre is (40,10), so the lower half of the button gets no fill
            // from this brush.
            PathGradientBrush ppthbr = new PathGradientBrush(new Point[] { new Point(this.Bounds.Width / 2, 1), new Point(0, this.Bounds.Height / 2), new Point(this.Bounds.Width, this.Bounds.Height / 2) });
            ppthbr.CenterPoint = new Point(this.Bounds.Width / 2, this.Bounds.Height / 3);
            ppthbr.CenterColor = Color.FromArgb(230, 201, 107);
            ppthbr.SurroundColors = new Color[] { Color.FromArgb(244, 220, 145) };
            g.FillPath(ppthbr, ButtonPath);
            // A dark blue border at the inherited _BorderWidth is drawn over the fill and covers
            // the thin outline from DrawBorderLine.
            g.DrawPath(new Pen(Color.FromArgb(46, 114, 156), this._BorderWidth), ButtonPath);
        }
        private void PaintButtonDownColor(Graphics g, GraphicsPath ButtonPath)

        {

            // The pressed gradient uses a taller triangle, from the top centre down to both bottom
            // corners, with lighter blue-grey colours.
            PathGradientBrush ppthbr = new PathGradientBrush(new Point[] { new Point(this.Bounds.Width / 2, 1), new Point(1, this.Bounds.Height), new Point(this.Bounds.Width - 2, this.Bounds.Height) });

            // Height is divided before doubling: a height of 30 or 31 both put the centre at y =
            // 20.
            ppthbr.CenterPoint = new Point(this.Bounds.Width / 2, 2 * (this.Bounds.Height / 3));

            ppthbr.CenterColor = Color.FromArgb(206, 223, 224);

            ppthbr.SurroundColors = new Color[] { Color.FromArgb(190, 219, 228) };

            g.FillPath(ppthbr, ButtonPath);

            g.DrawPath(new Pen(Color.FromArgb(46, 114, 156), _BorderWidth), ButtonPath);

        }


        private void PaintImage(Graphics graph)
        {

            ContentAlignment Textalign = this.TextAlign;
            // Nothing is drawn when Image is null.
            if (Image != null)
            {
                this.qsize = Imagesize;
                int x = 0, y = 0;

                // With C as the value The_Center returns for the client rectangle and Imagesize
                // 16: centred alignments place the image at (C.X - 8, C.Y - 8), left alignments at
                // (5, C.Y - 8), and right alignments at (C.X - 4, C.Y - 8).
                switch (Textalign)
                {
                    case ContentAlignment.TopCenter:
                    case ContentAlignment.MiddleCenter:
                    case ContentAlignment.BottomCenter:
                        x = The_Center(new Rectangle(0, 0, this.Width, this.Height)).X - qsize / 2;
                        y = The_Center(new Rectangle(0, 0, this.Width, this.Height)).Y - qsize / 2;
                        break;
                    case ContentAlignment.TopLeft:
                    case ContentAlignment.MiddleLeft:
                    case ContentAlignment.BottomLeft:
                        x = 0 + 5;
                        y = The_Center(new Rectangle(0, 0, this.Width, this.Height)).Y - qsize / 2;
                        break;
                    case ContentAlignment.TopRight:
                    case ContentAlignment.MiddleRight:
                    case ContentAlignment.BottomRight:
                        x = The_Center(new Rectangle(0, 0, this.Width, this.Height)).X - qsize / 4;
                        y = The_Center(new Rectangle(0, 0, this.Width, this.Height)).Y - qsize / 2;
                        break;
                    // All nine ContentAlignment values are listed above, so only other values
                    // reach here, and they leave the image at (0,0).
                    default:
                        break;

                }
                // An image wider or taller than Imagesize is scaled into an Imagesize square, so
                // Imagesize must be above 0 for such an image to get a visible area.
                if (this.Image.Width > qsize || this.Image.Height > qsize)
                {
                    graph.DrawImage(Image, new Rectangle(new Point(x, y), new Size(qsize, qsize)), 0, 0, Image.Width, Image.Height, GraphicsUnit.Pixel);
                }
                else
                {
                    // An image that fits keeps its native size but is drawn 25 pixels above the
                    // computed y.
                    graph.DrawImage(Image, new Rectangle(x, y - 25, Image.Width, Image.Height), 0, 0, Image.Width, Image.Height, GraphicsUnit.Pixel);
                }
            }


        }
        private void PaintButtonText(Graphics graph)
        {
            ContentAlignment TxtAlign = this.TextAlign;
            int the_center_x = The_Center(new Rectangle(0, 0, Width, Height)).X;
            int the_center_y = The_Center(new Rectangle(0, 0, Width, Height)).Y;
            StringFormat format = StringFormatAlignment(TxtAlign);
            // The font is rebuilt with GraphicsUnit.Pixel, so Font.Size is taken as pixels rather
            // than the font's own unit.
            Font Tfont = new Font(this.Font.FontFamily, this.Font.Size, this.Font.Style, GraphicsUnit.Pixel);
            if (this.Enabled)
            {
                switch (TxtAlign)
                {
                    case ContentAlignment.TopCenter:
                    case ContentAlignment.MiddleCenter:
                    case ContentAlignment.BottomCenter:
                        // The text is drawn as is, so braces in it are shown literally.
                        graph.DrawString(this.Text, Tfont, new SolidBrush(ForeColor), new RectangleF(0, 0, Width, Height), format);
                        break;
                    case ContentAlignment.TopLeft:
                    case ContentAlignment.MiddleLeft:
                    case ContentAlignment.BottomLeft:
                        {
                            // Left and right text is placed at the rotated position of the
                            // control's client bounds by Angle, then drawn at full Width and
                            // Height.
                            RectangleF r = new RectangleF(RectRotationAngle(new Rectangle(0, 0, Width, Height), the_center_x, the_center_y, this.Angle).X, RectRotationAngle(new Rectangle(0, 0, Width, Height), the_center_x, the_center_y, this.Angle).Y, Width, Height);
                            graph.DrawString(Text, Tfont, new SolidBrush(ForeColor), r, format);
                        }
                        break;
                    case ContentAlignment.TopRight:
                    case ContentAlignment.MiddleRight:
                    case ContentAlignment.BottomRight:
                        {
                            // This branch is identical to the left-aligned one; only the Far
                            // alignment from format moves the text to the right.
                            RectangleF r = new RectangleF(RectRotationAngle(new Rectangle(0, 0, Width, Height), the_center_x, the_center_y, this.Angle).X, RectRotationAngle(new Rectangle(0, 0, Width, Height), the_center_x, the_center_y, this.Angle).Y, Width, Height);
                            graph.DrawString(Text, Tfont, new SolidBrush(ForeColor), r, format);
                        }
                        break;

                }
            }
            else
            {
                switch (TxtAlign)
                {
                    case ContentAlignment.TopCenter:
                    case ContentAlignment.MiddleCenter:
                    case ContentAlignment.BottomCenter:
                        // Disabled centred text keeps ForeColor but is shifted 1.5 pixels right
                        // and down. The left and right cases below draw the same as when enabled.
                        graph.DrawString(Text, Tfont, new SolidBrush(ForeColor), new RectangleF(1.5F, 1.5F, Width, Height), format);
                        break;
                    case ContentAlignment.TopLeft:
                    case ContentAlignment.MiddleLeft:
                    case ContentAlignment.BottomLeft:
                        {
                            RectangleF r = new RectangleF(RectRotationAngle(new Rectangle(0, 0, Width, Height), the_center_x, the_center_y, this.Angle).X, RectRotationAngle(new Rectangle(0, 0, Width, Height), the_center_x, the_center_y, this.Angle).Y, Width, Height);
                            graph.DrawString(Text, Tfont, new SolidBrush(ForeColor), r, format);
                        }
                        break;
                    case ContentAlignment.TopRight:
                    case ContentAlignment.MiddleRight:
                    case ContentAlignment.BottomRight:
                        {
                            RectangleF r = new RectangleF(RectRotationAngle(new Rectangle(0, 0, Width, Height), the_center_x, the_center_y, this.Angle).X, RectRotationAngle(new Rectangle(0, 0, Width, Height), the_center_x, the_center_y, this.Angle).Y, Width, Height);
                            graph.DrawString(Text, Tfont, new SolidBrush(ForeColor), r, format);
                        }
                        break;

                }
            }
        }
        private StringFormat StringFormatAlignment(ContentAlignment textalign)
        {
            StringFormat format = new StringFormat();
            // The row of the alignment sets LineAlignment (Top Near, Middle Center, Bottom Far),
            // and the column sets Alignment in the same way.
            switch (textalign)
            {
                case ContentAlignment.TopLeft:
                    format.Alignment = StringAlignment.Near;
                    format.LineAlignment = StringAlignment.Near;
                    break;
                case ContentAlignment.TopCenter:
                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Near;
                    break;
                case ContentAlignment.TopRight:
                    format.Alignment = StringAlignment.Far;
                    format.LineAlignment = StringAlignment.Near;
                    break;
                case ContentAlignment.MiddleLeft:
                    format.Alignment = StringAlignment.Near;
                    format.LineAlignment = StringAlignment.Center;
                    break;
                case ContentAlignment.MiddleCenter:
                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Center;
                    break;
                case ContentAlignment.MiddleRight:
                    format.Alignment = StringAlignment.Far;
                    format.LineAlignment = StringAlignment.Center;
                    break;
                case ContentAlignment.BottomLeft:
                    format.Alignment = StringAlignment.Near;
                    format.LineAlignment = StringAlignment.Far;
                    break;
                case ContentAlignment.BottomCenter:
                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Far;
                    break;
                case ContentAlignment.BottomRight:
                    format.Alignment = StringAlignment.Far;
                    format.LineAlignment = StringAlignment.Far;
                    break;
            }
            // A value outside the nine cases returns the StringFormat defaults unchanged.
            return format;
        }
    }
}
