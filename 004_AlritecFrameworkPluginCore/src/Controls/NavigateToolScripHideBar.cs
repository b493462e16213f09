/*
 * Draws a clickable strip that fills its whole client area with a themed bitmap, and raises
 * HideClick when a left press and its release both land inside it. Each paint rebuilds the hit
 * rectangle from the client size and asks GetToolImage for a fresh bitmap. GetToolImage picks a
 * resource by the style held in _colorTable, scales the bitmap to the form width, mirrors it and
 * makes it transparent. The mouse handlers share _mousePress and _btnRect: a down sets the flag,
 * and an up inside the rectangle goes through OnHideClick. OnHideClick flips _hide and notifies
 * subscribers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Windows.Forms;
using Alritec.Framework.Plugin.Core.Properties;
using HideClickEventHandler = System.EventHandler<Alritec.Framework.Plugin.Core.Controls.HideClickEventArgs>;

namespace Alritec.Framework.Plugin.Core.Controls
{
	using Control = System.Windows.Forms.Control;

	internal class NavigateToolScripHideBar : Control
	{
		/// <summary>
		/// Button width, re-read from ClientSize in OnPaint and OnMouseLeave.
		/// </summary>
		private int _btnWidht;

		/// <summary>
		/// Selects the image set when it holds a NavigateToolScripStyle; any other value falls back
		/// to UFIDAD.
		/// </summary>
		private object _colorTable;

		/// <summary>
		/// Sent as HideClickEventArgs.Hide on each click and then set to the inverse of that value,
		/// so it alternates false, true, false over successive clicks.
		/// </summary>
		private bool _hide;

		/// <summary>
		/// Set by a left press inside _btnRect and cleared on every left release, so a click needs
		/// both halves inside the control.
		/// </summary>
		private bool _mousePress;

		/// <summary>
		/// Hit-test area, rebuilt on each paint; it is empty until the first paint, so clicks
		/// before then never register.
		/// </summary>
		private Rectangle _btnRect;

		private Point curPoion;

		private object ej;

		private object components;

		/// <summary>
		/// Raised with this control as sender after _hide has been toggled.
		/// </summary>
		internal event HideClickEventHandler HideClick;

		public bool IsShowAddButton { get; set; }

		public int MaxToolItemCount { get; set; }

		public NavigateToolScripHideBar()
		{
			InitializeComponent();
			InitStyle();
		}

		private void InitStyle()
		{
			// Allows a transparent BackColor so the parent shows through areas the bitmap leaves
			// transparent.
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			// Shows a hand cursor while the pointer is over the control and restores the default
			// on leave.
			base.MouseEnter += delegate
			{
				Cursor = Cursors.Hand;
			};
			base.MouseLeave += delegate
			{
				Cursor = Cursors.Default;
			};
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
			Graphics graphics = pe.Graphics;
			graphics.SmoothingMode = SmoothingMode.AntiAlias;
			graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
			// Recomputed on every paint so that resizing changes both the drawn area and the
			// clickable area.
			_btnWidht = base.ClientSize.Width;
			_btnRect = new Rectangle(0, 0, _btnWidht, base.ClientSize.Height);
			if (graphics != null)
			{
				// Index 5 maps to RotateNoneFlipX in GetToolImage, so the hide image is drawn
				// mirrored horizontally.
				Bitmap toolImage = GetToolImage(NavigateToolScripImageType.HideToolBar, 5);
				// Stretches the source region at (41, 20), of size Width-9 by Height-18, onto the
				// whole client rectangle.
				graphics.DrawImage(toolImage, _btnRect, new Rectangle(41, 20, toolImage.Width - 9, toolImage.Height - 18), GraphicsUnit.Pixel);
				// GetToolImage returns a new bitmap on each call, so each paint disposes its own
				// copy.
				toolImage.Dispose();
			}
			if (base.FindForm().RightToLeft == RightToLeft.Yes)
			{
				graphics.ScaleTransform(-1f, 1f);
			}
		}

		private void OnHideClick(object sender, HideClickEventArgs e)
		{
			// Stores the opposite of the value just sent, so the next click reports the other
			// state.
			_hide = !e.Hide;
			if (this.HideClick != null)
			{
				this.HideClick(this, e);
			}
			Invalidate();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			// Only a left press inside the button counts; the control repaints for any button.
			if (e.Button == MouseButtons.Left && _btnRect.Contains(e.Location))
			{
				_mousePress = true;
			}
			Invalidate();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (e.Button == MouseButtons.Left)
			{
				// A release outside the rectangle cancels the click even if the press began
				// inside.
				if (_mousePress && _btnRect.Contains(e.Location))
				{
					OnHideClick(this, new HideClickEventArgs(_hide));
				}
				_mousePress = false;
			}
			Invalidate();
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			// Repaints on every move, which also rebuilds _btnRect from the current size.
			Invalidate();
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			_btnWidht = base.ClientSize.Width;
			Invalidate();
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			// Repaints so the next paint rebuilds _btnRect at the new size.
			Invalidate();
		}

		/// <summary>
		/// Loads the bitmap for the current style and the given type, applies the rotation chosen
		/// by index, and returns a new transparent copy that the caller must dispose.
		/// </summary>
		private Bitmap GetToolImage(NavigateToolScripImageType type, int index)
		{
			Bitmap val = null;
			int width = base.FindForm().Width;
			ResourceManager resourceManager = Resources.ResourceManager;
			NavigateToolScripStyle style = (_colorTable is NavigateToolScripStyle) ? (NavigateToolScripStyle)_colorTable : NavigateToolScripStyle.UFIDAD;
			switch (style)
			{
			// UFIDAD and V70_Blue load the same resources, and BtnV10 uses the same resource in
			// every style.
			case NavigateToolScripStyle.UFIDAD:
				switch (type)
				{
				case NavigateToolScripImageType.HideToolBar:
					val = (Bitmap)resourceManager.GetObject("btnHideYonYouU8");
					break;
				case NavigateToolScripImageType.ShowToolBar:
					val = (Bitmap)resourceManager.GetObject("btnShowYonYouU8");
					break;
				case NavigateToolScripImageType.ShowToolBarBK:
					val = (Bitmap)resourceManager.GetObject("btnShowYonYouU8BK");
					break;
				case NavigateToolScripImageType.GlideBarStyle:
					val = (Bitmap)resourceManager.GetObject("btnGlideBarStyleYonYouU8");
					break;
				case NavigateToolScripImageType.BtnV10:
					val = (Bitmap)resourceManager.GetObject("btnYonyou88");
					break;
				}
				break;
			case NavigateToolScripStyle.V70_Blue:
				switch (type)
				{
				case NavigateToolScripImageType.HideToolBar:
					val = (Bitmap)resourceManager.GetObject("btnHideYonYouU8");
					break;
				case NavigateToolScripImageType.ShowToolBar:
					val = (Bitmap)resourceManager.GetObject("btnShowYonYouU8");
					break;
				case NavigateToolScripImageType.ShowToolBarBK:
					val = (Bitmap)resourceManager.GetObject("btnShowYonYouU8BK");
					break;
				case NavigateToolScripImageType.GlideBarStyle:
					val = (Bitmap)resourceManager.GetObject("btnGlideBarStyleYonYouU8");
					break;
				case NavigateToolScripImageType.BtnV10:
					val = (Bitmap)resourceManager.GetObject("btnYonyou88");
					break;
				}
				break;
			case NavigateToolScripStyle.V70_Silver:
				switch (type)
				{
				case NavigateToolScripImageType.HideToolBar:
					val = (Bitmap)resourceManager.GetObject("btnHideYonYouSilver");
					break;
				case NavigateToolScripImageType.ShowToolBar:
					val = (Bitmap)resourceManager.GetObject("btnShowYonYouSilver");
					break;
				case NavigateToolScripImageType.ShowToolBarBK:
					val = (Bitmap)resourceManager.GetObject("btnShowYonYouSilverBK");
					break;
				case NavigateToolScripImageType.GlideBarStyle:
					val = (Bitmap)resourceManager.GetObject("btnGlideBarStyleYonYouSIlver");
					break;
				case NavigateToolScripImageType.BtnV10:
					val = (Bitmap)resourceManager.GetObject("btnYonyou88");
					break;
				}
				break;
			case NavigateToolScripStyle.V70_Blue3D:
				switch (type)
				{
				case NavigateToolScripImageType.HideToolBar:
					val = (Bitmap)resourceManager.GetObject("btnHideYonYouBlue3D");
					break;
				case NavigateToolScripImageType.ShowToolBar:
					val = (Bitmap)resourceManager.GetObject("btnShowYonYouBlue3D");
					break;
				case NavigateToolScripImageType.ShowToolBarBK:
					val = (Bitmap)resourceManager.GetObject("btnShowYonYouBlue3DBK");
					break;
				case NavigateToolScripImageType.GlideBarStyle:
					val = (Bitmap)resourceManager.GetObject("btnGlideBarStyleYonYouBlue3D");
					break;
				case NavigateToolScripImageType.BtnV10:
					val = (Bitmap)resourceManager.GetObject("btnYonyou88");
					break;
				}
				break;
			case NavigateToolScripStyle.V70_Black:
				switch (type)
				{
				case NavigateToolScripImageType.HideToolBar:
					val = (Bitmap)resourceManager.GetObject("btnHideYonYouBlack");
					break;
				case NavigateToolScripImageType.ShowToolBar:
					val = (Bitmap)resourceManager.GetObject("btnShowYonYouBlack");
					break;
				case NavigateToolScripImageType.ShowToolBarBK:
					val = (Bitmap)resourceManager.GetObject("btnShowYonYouBlackBK");
					break;
				case NavigateToolScripImageType.GlideBarStyle:
					val = (Bitmap)resourceManager.GetObject("btnGlideBarStyleYonYouBlack");
					break;
				case NavigateToolScripImageType.BtnV10:
					val = (Bitmap)resourceManager.GetObject("btnYonyou88");
					break;
				}
				break;
			}
			// Horizontal DPI scales with the form width against 800: a 1200-pixel form gives
			// 1200/800*96 = 144 DPI horizontally and 96 vertically. A style or type with no case
			// above leaves val null, and this call then throws.
			val.SetResolution(width / 800f * 96f, 96f);
			// Indexes 0 to 5 choose a rotation or flip; any other index leaves the image as
			// loaded.
			switch (index)
			{
			case 0:
				val.RotateFlip(RotateFlipType.RotateNoneFlipNone);
				break;
			case 1:
				val.RotateFlip(RotateFlipType.Rotate90FlipNone);
				break;
			case 2:
				val.RotateFlip(RotateFlipType.Rotate180FlipNone);
				break;
			case 3:
				val.RotateFlip(RotateFlipType.Rotate270FlipNone);
				break;
			case 4:
				val.RotateFlip(RotateFlipType.RotateNoneFlipY);
				break;
			case 5:
				val.RotateFlip(RotateFlipType.RotateNoneFlipX);
				break;
			}
			// Copies the pixels into a new bitmap, so the loaded resource image can be disposed
			// below.
			Bitmap val2 = new Bitmap(val.Width, val.Height);
			using (Graphics graphics = Graphics.FromImage(val2))
			{
				graphics.DrawImage(val, 0, 0, val.Width, val.Height);
			}
			// The colour of the top-left pixel becomes transparent everywhere in the copy.
			val2.MakeTransparent(val.GetPixel(0, 0));
			val.Dispose();
			return val2;
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes the container created in InitializeComponent.
			if (disposing && components != null)
			{
				((IContainer)components).Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
		}
	}
}
