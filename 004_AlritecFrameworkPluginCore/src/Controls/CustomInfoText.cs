/*
 * Paints a banner over the whole client area on each OnPaint: a one-pixel rule 10 pixels below the
 * top in BorderLineColor, then a vertical gradient filled over it, then a 13x13 icon from an
 * embedded resource when ShowIcon is set, and last the caption in ForeColor. InitializeComponent,
 * called from the constructor, sets the defaults of a pale blue rule and a shown icon.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Alritec.Framework.Plugin.Core.Controls
{
    // Core.Control (ExceptionBox) is a namespace too, so the WinForms type is named here.
    using Control = System.Windows.Forms.Control;

	/// <summary>
	/// Banner control that paints a rule, a vertical gradient, an optional icon and a caption, all
	/// placed relative to the control's client area.
	/// </summary>
	public class CustomInfoText : Control
	{
		private Color _borderLineColor;

		private bool _showIcon;

		private IContainer components;

		public Color BorderLineColor
		{
			get
			{
				return this._borderLineColor;
			}
			set
			{
				this._borderLineColor = value;
			}
		}

		public bool ShowIcon
		{
			get
			{
				return this._showIcon;
			}
			set
			{
				this._showIcon = value;
			}
		}

		public CustomInfoText()
		{
			// Lets BackColor be set to a transparent color.
			base.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.InitializeComponent();
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
			Graphics graphics = pe.Graphics;
			graphics.SmoothingMode = SmoothingMode.HighQuality;
			graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
			graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
			Rectangle clipRectangle = base.ClientRectangle;
			Pen pen = new Pen(this._borderLineColor);
			// The top edge of the client rectangle is opaque cyan, fading to fully transparent at
			// the bottom edge.
			Brush brush = new LinearGradientBrush(clipRectangle, Color.FromArgb(0, 255, 255), Color.Transparent, LinearGradientMode.Vertical);
			Point point = new Point(clipRectangle.X, clipRectangle.Y + 10);
			Point point2 = new Point(clipRectangle.Right, clipRectangle.Y + 10);
			using (pen)
			{
				graphics.DrawLine(pen, point, point2);
			}
			using (brush)
			{
				graphics.FillRectangle(brush, clipRectangle);
			}
			if (this._showIcon)
			{
				// The stream is looked up in the assembly of the runtime type, so a subclass
				// declared in another assembly searches that assembly's resources.
				Bitmap image = new Bitmap(base.GetType().Assembly.GetManifestResourceStream("Alritec.Framework.Plugin.Core.Resources.Icon-INFO.png"));
				graphics.DrawImage(image, new RectangleF(new PointF(clipRectangle.X + 20, clipRectangle.Y + 4), new SizeF(13f, 13f)));
			}
			SizeF sizeF = graphics.MeasureString(this.Text, this.Font);
			Brush brush2 = new SolidBrush(this.ForeColor);
			// The text starts 38 pixels in when the icon is shown, or 28 without it. It is centred
			// in a 17-pixel band that starts 3 pixels down, so a 13-pixel-high string gives y +
			// (17 - 13) / 2 + 3 = y + 5.
			graphics.DrawString(this.Text, this.Font, brush2, new RectangleF(new PointF((float)clipRectangle.X + (this._showIcon ? 38f : 28f), (float)clipRectangle.Y + (17f - sizeF.Height) / 2f + 3f), sizeF));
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
			this._borderLineColor = Color.FromArgb(206, 225, 244);
			this._showIcon = true;
			this.components = new Container();
		}
	}
}
