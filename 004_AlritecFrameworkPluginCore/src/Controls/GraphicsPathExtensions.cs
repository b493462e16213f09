using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Alritec.Framework.Plugin.Core.Controls
{
    /// <summary>
    /// Drawing helpers of the skinned tab strips and buttons.
    /// </summary>
    internal static class GraphicsPathExtensions
    {
        /// <summary>Quarter circle of radius r whose box starts at (x, y), for each corner.</summary>
        internal static void AddLeftTopArc(this GraphicsPath path, int x, int y, int r)
        {
            path.AddArc(x, y, r * 2, r * 2, 180, 90);
        }

        internal static void AddRightTopArc(this GraphicsPath path, int x, int y, int r)
        {
            path.AddArc(x, y, r * 2, r * 2, 270, 90);
        }

        internal static void AddRightBottomArc(this GraphicsPath path, int x, int y, int r)
        {
            path.AddArc(x, y, r * 2, r * 2, 0, 90);
        }

        internal static void AddLeftBottomArc(this GraphicsPath path, int x, int y, int r)
        {
            path.AddArc(x, y, r * 2, r * 2, 90, 90);
        }

        /// <summary>Line from the path's last point to (x, y).</summary>
        internal static void AddLineToRight(this GraphicsPath path, int x, int y)
        {
            PointF last = path.PointCount > 0 ? path.GetLastPoint() : new PointF(x, y);
            path.AddLine(last.X, last.Y, x, y);
        }
    }

    internal static class Buttons
    {
        /// <summary>Draws text in rect with the given alignment (glowSize/glow: a halo, not drawn here).</summary>
        internal static void DrawText(PaintEventArgs e, Color color, int glowSize, string text, Font font, Rectangle rect, ContentAlignment align, bool glow)
        {
            TextFormatFlags flags = TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
            flags |= align == ContentAlignment.MiddleCenter ? TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter
                : align == ContentAlignment.MiddleRight ? TextFormatFlags.Right | TextFormatFlags.VerticalCenter
                : TextFormatFlags.Left | TextFormatFlags.VerticalCenter;
            TextRenderer.DrawText(e.Graphics, text, font, rect, color, flags);
        }
    }
}
