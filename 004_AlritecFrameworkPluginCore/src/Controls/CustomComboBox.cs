/*
 * Paints a two-pixel red frame around a combo box after the normal painting for each WM_PAINT
 * message, which is message 15.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace Alritec.Framework.Plugin.Core.Controls
{
	public class CustomComboBox : ComboBox
	{
		[DllImport("user32.dll")]
		private static extern IntPtr GetWindowDC(IntPtr hWnd);
		[DllImport("user32.dll")]
		private static extern IntPtr GetDC(IntPtr hWnd);
		[DllImport("user32.dll")]
		private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);
			if (m.Msg == 15)
			{
				// The window DC covers the whole window, including its non-client area.
				IntPtr windowDC = CustomComboBox.GetWindowDC(base.Handle);
				Graphics graphics = Graphics.FromHdc(windowDC);
				using (Pen pen = new Pen(Color.Red, 2f))
				{
					pen.Alignment = PenAlignment.Center;
					graphics.DrawRectangle(pen, new Rectangle(0, 0, base.Width - 1, base.Height - 1));
				}
				// The Graphics wraps the DC handle, so it is disposed before ReleaseDC gives that
				// handle back.
				graphics.Dispose();
				CustomComboBox.ReleaseDC(base.Handle, windowDC);
			}
		}
	}
}
