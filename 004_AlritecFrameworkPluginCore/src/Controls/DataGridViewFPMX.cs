/*
 * A DataGridView set up at construction with a white background, single borders, full-row
 * selection, a vertical scroll bar only and virtual mode. It keeps colX, the left edge minus one
 * of each column's display rectangle, and rebuilds that list whenever a column width changes.
 * Width and row height changes also invalidate the whole control so it repaints. The paint, cell
 * painting and current-cell overrides pass straight to the base class.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Alritec.Framework.Plugin.Core.Controls
{
    public class DataGridViewFPMX : DataGridView
    {
        private List<int> colX = new List<int>();

        public DataGridViewFPMX()
        {
            InitializeStyle();
        }

        #region Event Handlers
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
        }

        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            // The list is rebuilt from scratch so that index i always matches column i. Columns
            // that aren't displayed give an empty rectangle, so their entry is -1.
            colX.Clear();
            for (int index = 0; index < base.ColumnCount; ++index)
                colX.Add(this.GetColumnDisplayRectangle(index, false).X - 1);
            base.OnColumnWidthChanged(e);
            Invalidate();
        }

        protected override void OnRowHeightChanged(DataGridViewRowEventArgs e)
        {
            // Invalidates before the base handler runs, so the whole grid repaints and not only
            // the resized row.
            Invalidate();
            base.OnRowHeightChanged(e);
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
        }
        #endregion

        #region SetFrame
        private void InitializeStyle()
        {
            BackgroundColor = Color.White;
            BorderStyle = BorderStyle.Fixed3D;
            GridColor = Color.DarkSlateGray;
            CellBorderStyle = DataGridViewCellBorderStyle.Single;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            ColumnHeadersDefaultCellStyle.BackColor = Color.LightYellow;
            ScrollBars = ScrollBars.Vertical;
            AllowUserToResizeRows = false;
            MultiSelect = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            VirtualMode = true;
        }
        #endregion
    }
}
