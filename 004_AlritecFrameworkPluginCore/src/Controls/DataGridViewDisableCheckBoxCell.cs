/*
 * Makes a check box cell that can be drawn greyed out. When Enabled is false, Paint skips the base
 * painting and draws the background, the border and a centred disabled glyph that shows the bool
 * value. Clone copies Enabled, so the setting on a column's template reaches every cell made from
 * it.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Alritec.Framework.Plugin.Core.Controls
{
    public class DataGridViewDisableCheckBoxCell : DataGridViewCheckBoxCell
    {
        /// <summary>
        /// Defaults to true, so the cell paints like a normal check box until this is cleared.
        /// </summary>
        private bool enabled = true;

        public bool Enabled
        {
            get => enabled;
            set => enabled = value;
        }

        public override object Clone()
        {
            DataGridViewDisableCheckBoxCell cell = (DataGridViewDisableCheckBoxCell)base.Clone();
            cell.Enabled = Enabled;
            return cell;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            if (!enabled)
            {
                if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
                {
                    SolidBrush cellBackground = new SolidBrush(cellStyle.BackColor);
                    graphics.FillRectangle(cellBackground, cellBounds);
                    cellBackground.Dispose();
                }
                if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
                    PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
                // Only a boxed true counts as checked; null, DBNull and non-bool values are drawn
                // unchecked.
                CheckBoxState state = value is bool && (bool)value ? CheckBoxState.CheckedDisabled : CheckBoxState.UncheckedDisabled;
                Size glyphSize = CheckBoxRenderer.GetGlyphSize(graphics, state);
                // Centres the glyph using integer division. For example, a 100×20 cell at (0,0)
                // with a 13×13 glyph puts the glyph at (43,3).
                Point glyphLocation = new Point(cellBounds.X + (cellBounds.Width - glyphSize.Width) / 2, cellBounds.Y + (cellBounds.Height - glyphSize.Height) / 2);
                CheckBoxRenderer.DrawCheckBox(graphics, glyphLocation, state);
            }
            else
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            }
        }
    }
}
