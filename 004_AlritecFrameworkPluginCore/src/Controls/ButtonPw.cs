/*
 * Draws a flat button with one-pixel cut corners, filled with BackColorNormal, or with
 * BackColorActive while the pointer is over it, and with its text centred on top. The mouse
 * overrides set two flags and invalidate the control. OnPaint reads those flags to choose the
 * fill, to shrink the shape while the left button is held, and to draw the border. Setting either
 * colour property also forces a repaint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
namespace Alritec.Framework.Plugin.Core.Controls
{
	public class ButtonPw : Button
	{
		private bool mouseOver = false;
		private bool leftClick = false;
		private Color _backColorNormal;
		private Color _backColorActive;
		/// <summary>
		/// Number of pixels cut from each corner by CreateBtnRectangle; the field is static, so
		/// every instance uses the same value.
		/// </summary>
		private static int cornerValue = 1;
		private IContainer components = null;
		public Color BackColorNormal
		{
			get
			{
				return this._backColorNormal;
			}
			set
			{
				this._backColorNormal = value;
				this.Invalidate();
			}
		}
		public Color BackColorActive
		{
			get
			{
				return this._backColorActive;
			}
			set
			{
				this._backColorActive = value;
				this.Invalidate();
			}
		}
		public ButtonPw()
		{
			this.InitializeComponent();
		}
		protected override void OnPaint(PaintEventArgs pevent)
		{
			pevent.Graphics.SmoothingMode = SmoothingMode.HighQuality;
			// The shape is two pixels smaller than the control so the right and bottom border
			// lines stay inside it. A 100x30 button gives Right 98 and Bottom 28, and while it is
			// pressed Inflate narrows this to 1..97 by 1..27.
			Rectangle rect = new Rectangle(0, 0, base.Width - 2, base.Height - 2);
			if (this.leftClick)
			{
				rect.Inflate(-1, -1);
			}
			using (GraphicsPath graphicsPath = ButtonPw.CreateBtnRectangle(rect))
			{
				if (this.mouseOver)
				{
					// Both gradient colours are the same, so the fill is a solid colour.
					using (LinearGradientBrush linearGradientBrush = new LinearGradientBrush(new Rectangle(base.Left, base.Top, base.Width, base.Height), this._backColorActive, this._backColorActive, 90f))
					{
						pevent.Graphics.FillPath(linearGradientBrush, graphicsPath);
					}
				}
				else
				{
					using (LinearGradientBrush linearGradientBrush2 = new LinearGradientBrush(new Rectangle(base.Left, base.Top, base.Width, base.Height), this._backColorNormal, this._backColorNormal, 90f))
					{
						pevent.Graphics.FillPath(linearGradientBrush2, graphicsPath);
					}
					if (this.leftClick)
					{
						using (Pen pen = new Pen(Color.FromArgb(255, 255, 255), 1f))
						{
							pen.DashStyle = DashStyle.Dot;
							// Widen replaces the path with the outline of a dotted one-pixel
							// stroke, so the border drawn below follows that outline instead of
							// the plain shape.
							graphicsPath.Widen(pen);
						}
					}
				}
				pevent.Graphics.DrawPath(new Pen(Color.FromArgb(100, 100, 123), 1f), graphicsPath);
			}
			if (this.Text != "")
			{
				pevent.Graphics.DrawString(this.Text, new Font("微软雅黑", 9f), new SolidBrush(Color.Black), new RectangleF(0f, 0f, (float)base.Width, (float)base.Height), new StringFormat
				{
					Alignment = StringAlignment.Center,
					LineAlignment = StringAlignment.Center,
					Trimming = StringTrimming.Character
				});
			}
		}
		private static GraphicsPath CreateBtnRectangle(Rectangle rectangle)
		{
			GraphicsPath graphicsPath = new GraphicsPath();
			// Each edge stops cornerValue pixels short of the corners, and the path joins
			// consecutive lines, so every corner becomes a short diagonal. For a rectangle from
			// 0,0 to 98,28, the top edge runs from 1,0 to 97,0 and joins the right edge at 98,1.
			graphicsPath.AddLine(rectangle.Left + ButtonPw.cornerValue, rectangle.Top, rectangle.Right - ButtonPw.cornerValue, rectangle.Top);
			graphicsPath.AddLine(rectangle.Right, rectangle.Top + ButtonPw.cornerValue, rectangle.Right, rectangle.Bottom - ButtonPw.cornerValue);
			graphicsPath.AddLine(rectangle.Right - ButtonPw.cornerValue, rectangle.Bottom, rectangle.Left + ButtonPw.cornerValue, rectangle.Bottom);
			graphicsPath.AddLine(rectangle.Left, rectangle.Bottom - ButtonPw.cornerValue, rectangle.Left, rectangle.Top + ButtonPw.cornerValue);
			graphicsPath.CloseFigure();
			return graphicsPath;
		}
		protected override void OnMouseEnter(EventArgs e)
		{
			this.mouseOver = true;
			base.Invalidate();
			base.OnMouseEnter(e);
		}
		protected override void OnMouseLeave(EventArgs e)
		{
			this.mouseOver = false;
			base.Invalidate();
			base.OnMouseLeave(e);
		}
		protected override void OnMouseDown(MouseEventArgs mevent)
		{
			if (mevent.Button == MouseButtons.Left)
			{
				this.leftClick = true;
				base.Invalidate();
			}
			base.OnMouseDown(mevent);
		}
		protected override void OnMouseUp(MouseEventArgs mevent)
		{
			// Any mouse button clears the pressed state, but only the left button sets it.
			this.leftClick = false;
			base.Invalidate();
			base.OnMouseUp(mevent);
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.components = new Container();
		}
	}
}
