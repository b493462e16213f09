using System.Drawing;

namespace Alritec.Framework.Plugin.Core.Controls.PrintControl
{
    public partial class AlritecPrintLabel
    {
        /// <summary>The size of the text in the font; without a Graphics it is measured on a scratch bitmap.</summary>
        public static SizeF CalcFontWidth(string text, Font font, Graphics g)
        {
            if (g != null)
                return g.MeasureString(text, font, new PointF(0, 0), StringFormat.GenericTypographic);
            using (Bitmap bitmap = new Bitmap(1, 1))
            using (Graphics graphics = Graphics.FromImage(bitmap))
                return CalcFontWidth(text, font, graphics);
        }

        /// <summary>Draws one wrapped line at (x, y); x is its left edge, right edge or centre as HorizontalAlign says.</summary>
        protected void DrawString(string text, float lineHeight, float x, float y, Graphics graphics, bool isSix)
        {
            using (StringFormat format = new StringFormat())
            {
                format.Alignment = _HorizontalAlign == HorizontalType.Left ? StringAlignment.Near
                    : _HorizontalAlign == HorizontalType.Right ? StringAlignment.Far : StringAlignment.Center;
                graphics.DrawString(text, _font, Brushes.Black, x, y, format);
            }
        }
    }
}
