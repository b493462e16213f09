/*
 * Draws a transparent-background button made of an optional icon followed by left-aligned text.
 * OnPaint first draws the icon, which sets bmp_Left, the icon's offset from the top-left corner.
 * It then places the text rectangle from that value and the icon width, so these two steps must
 * stay in that order. The mouse overrides record a CtlState and repaint the control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
namespace Alritec.Framework.Plugin.Core.Controls
{
    // Core.Control (ExceptionBox) is a namespace too, so the WinForms type is named here.
    using Control = System.Windows.Forms.Control;

	internal enum CtlState
	{
		up,
		hover,
		down,
		Enter,
		Leave,
		MouseIn,
		MouseOut,
		Click
	}
	public class tpButton : Control
	{
		private int bmp_Left;
		private CtlState CtlState;
		private Bitmap _bmp;
		private IContainer components = null;
		[Description("获取或设置控件显示的图标")]
		public Bitmap Bitmap
		{
			get
			{
				return this._bmp;
			}
			set
			{
				this._bmp = value;
				this.Invalidate();
			}
		}
		public tpButton()
		{
			this.InitializeComponent();
			// SupportsTransparentBackColor must be set before BackColor becomes Transparent,
			// because WinForms rejects a transparent back colour otherwise. UserPaint,
			// AllPaintingInWmPaint and DoubleBuffer route all painting through OnPaint into an
			// off-screen buffer, and ResizeRedraw repaints after a resize so the icon stays
			// centred.
			base.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			base.SetStyle(ControlStyles.UserPaint, true);
			base.SetStyle(ControlStyles.DoubleBuffer, true);
			base.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			base.SetStyle(ControlStyles.ResizeRedraw, true);
			base.BackColor = Color.Transparent;
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			this.DrawImage(e.Graphics);
			if (this.Text != "")
			{
				int bmpWidth = (this._bmp == null) ? 0 : this._bmp.Width;
				// For a 30-pixel-high control with a 16x16 icon, bmp_Left is 7, so the text starts
				// at x = 7 + 16 + 3 = 26. Without an icon it starts at x = 3.
				Buttons.DrawText(e, this.ForeColor, 15, this.Text, this.Font, new Rectangle(this.bmp_Left + bmpWidth + 3, 0, base.Width - (this.bmp_Left + bmpWidth) - 3, base.Height), ContentAlignment.MiddleLeft, false);
			}
		}
		protected override void OnMouseEnter(EventArgs e)
		{
			this.CtlState = CtlState.hover;
			this.Invalidate(new Rectangle(0, 0, base.Width, base.Height));
			base.OnMouseEnter(e);
		}
		protected override void OnMouseLeave(EventArgs e)
		{
			this.CtlState = CtlState.up;
			this.Invalidate(new Rectangle(0, 0, base.Width, base.Height));
			base.OnMouseLeave(e);
		}
		protected override void OnClick(EventArgs e)
		{
			this.CtlState = CtlState.down;
			this.Invalidate(new Rectangle(0, 0, base.Width, base.Height));
			if (this.CtlState == CtlState.down)
			{
				this.CtlState = CtlState.up;
			}
			base.OnClick(e);
		}
		private void DrawImage(Graphics g)
		{
			// Works on a copy so the top-left pixel can be made transparent without altering the
			// caller's Bitmap; nothing is drawn when _bmp is null, and OnPaint calls this on every paint.
			if (this._bmp == null)
			{
				this.bmp_Left = 0;
				return;
			}
			Bitmap bitmap = new Bitmap(this._bmp.Width, this._bmp.Height);
			Graphics graphics = Graphics.FromImage(bitmap);
			graphics.SmoothingMode = SmoothingMode.HighQuality;
			graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
			graphics.DrawImage(this._bmp, new Rectangle(0, 0, this._bmp.Width, this._bmp.Height));
			// The top-left pixel is taken as the background colour, and every pixel of that colour
			// becomes transparent.
			Color color = bitmap.GetPixel(0, 0);
			bitmap.MakeTransparent(color);
			ColorMap[] remapTable = new ColorMap[]
			{
				new ColorMap
				{
					// Black pixels of the icon are drawn in ForeColor, so a black icon follows the
					// text colour.
					OldColor = Color.FromArgb(0, 0, 0),
					NewColor = this.ForeColor
				}
			};
			ImageAttributes imageAttributes = new ImageAttributes();
			imageAttributes.SetRemapTable(remapTable);
			// This is the integer half of the spare height and is used for both x and y. It is
			// negative when the icon is taller than the control, for example (20 - 24) / 2 = -2.
			this.bmp_Left = (base.Height - bitmap.Height) / 2;
			g.DrawImage(bitmap, new Rectangle(this.bmp_Left, this.bmp_Left, bitmap.Width, bitmap.Height), 0, 0, bitmap.Width, bitmap.Height, GraphicsUnit.Pixel, imageAttributes);
			imageAttributes.Dispose();
			bitmap.Dispose();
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
