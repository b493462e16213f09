/*
 * Exposes one WinForms DataGridViewColumn as a set of named, categorized properties for width,
 * visibility, display position, wrap mode, alignment, colors and format string, using the
 * Category, Description and DefaultValue attributes that a PropertyGrid reads. The constructor
 * copies the column's current values into private fields. Each setter updates its field, writes
 * the value through to the wrapped column, and raises DataModifyEvent so subscribers learn of the
 * change. Alignment, the four colors and the format string reach the column only when its runtime
 * type is exactly DataGridViewTextBoxColumn.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Alritec.Framework.Plugin.Core.StyleGrid
{
    /// <summary>
    /// 表格显示风格化类
    /// </summary>
    [DefaultProperty("设置DataGridView中列的属性值")]
    [Serializable]
    public class GridColumnProperty
    {
        private int width;
        private bool visible;
        /// <summary>
        /// Captured once in the constructor and never refreshed, so a later reordering of the grid
        /// is not reflected by 位置索引.
        /// </summary>
        private int displayIdx;
        /// <summary>
        /// The wrapped column that every setter writes to; it is set only in the constructor.
        /// </summary>
        private System.Windows.Forms.DataGridViewColumn gridCol;
        private System.Windows.Forms.DataGridViewContentAlignment alignment;
        private System.Drawing.Color backColor;
        private System.Drawing.Color foreColor;
        private System.Drawing.Color selBackColor;
        private System.Drawing.Color selForeColor;
        private string format;// 设置单元格的显示格式
        private System.Windows.Forms.DataGridViewTriState wrapmode;// 允许列中的单元格换行

        /// <summary>
        /// Custom accessors keep the handlers in the private field dataModifyHandler so OnDataModifyEvent can
        /// invoke them directly.
        /// </summary>
        public event EventHandler DataModifyEvent
        {
            // Delegate.Combine with a null first argument yields just the new handler, and
            // Delegate.Remove yields null after the last handler is removed, which the null check
            // in OnDataModifyEvent relies on.
            add { dataModifyHandler = (EventHandler)Delegate.Combine(dataModifyHandler, value); }
            remove { dataModifyHandler = (EventHandler)Delegate.Remove(dataModifyHandler, value); }
        }

        /// <summary>
        /// dgvc is dereferenced at once, so a null column throws here rather than in a later
        /// setter.
        /// </summary>
        public GridColumnProperty(System.Windows.Forms.DataGridViewColumn dgvc)
        {
            this.gridCol = dgvc;
            this.displayIdx = dgvc.DisplayIndex;
            this.width = dgvc.Width;
            this.visible = dgvc.Visible;
            // Compares the full type name case-insensitively, so a subclass of
            // DataGridViewTextBoxColumn does not match; for such columns the style fields keep
            // their defaults (NotSet, Color.Empty, a null format).
            if (dgvc.GetType().ToString().ToUpper().Equals("System.Windows.Forms.DataGridViewTextBoxColumn".ToUpper()))
            {
                // For a read-only text box column, the alignment and the four colors are recorded
                // as NotSet or Color.Empty instead of the column's actual style, while format and
                // wrap mode are always read.
                this.alignment = ((DataGridViewTextBoxColumn)dgvc).ReadOnly
                    ? DataGridViewContentAlignment.NotSet
                    : ((DataGridViewTextBoxColumn)dgvc).DefaultCellStyle.Alignment;

                this.backColor = ((DataGridViewTextBoxColumn)dgvc).ReadOnly
                    ? Color.Empty
                    : ((DataGridViewTextBoxColumn)dgvc).DefaultCellStyle.BackColor;

                this.foreColor = ((DataGridViewTextBoxColumn)dgvc).ReadOnly
                    ? Color.Empty
                    : ((DataGridViewTextBoxColumn)dgvc).DefaultCellStyle.ForeColor;

                this.selBackColor = ((DataGridViewTextBoxColumn)dgvc).ReadOnly
                    ? Color.Empty
                    : ((DataGridViewTextBoxColumn)dgvc).DefaultCellStyle.SelectionBackColor;

                this.selForeColor = ((DataGridViewTextBoxColumn)dgvc).ReadOnly
                    ? Color.Empty
                    : ((DataGridViewTextBoxColumn)dgvc).DefaultCellStyle.SelectionForeColor;

                this.format = ((DataGridViewTextBoxColumn)dgvc).DefaultCellStyle.Format;

                // Read through the base DataGridViewColumn, but only for text box columns, because
                // it sits inside the type check.
                this.wrapmode = dgvc.DefaultCellStyle.WrapMode;

            }
        }

        /// <summary>
        /// 参照值变化后的事件处理函数
        /// </summary>
        private EventHandler dataModifyHandler;
        /// <summary>
        /// Sends this as the sender with a new EventArgs and does nothing when no handler is
        /// attached.
        /// </summary>
        private void OnDataModifyEvent()
        {
            if (null != dataModifyHandler)
            {
                dataModifyHandler(this, new EventArgs());
            }
        }

        /// <summary>
        /// 设置表格的列宽度。
        /// </summary>
        [Category("外观")]
        [DefaultValue(100)]
        [Description("设置列的宽度。")]
        public int 宽度
        {
            get
            {
                return width;
            }
            set
            {
                // The field takes the value before the check, so a rejected width is still
                // returned by the getter. For example, with MinimumWidth 5, setting 3 stores 3,
                // leaves the column at its old width, shows the message and raises no event.
                width = value;
                if (width >= gridCol.MinimumWidth)
                {
                    gridCol.Width = value;
                    OnDataModifyEvent();
                }
                else
                {
                    String tip = "宽度设置值太小,请检查。";
                    // The rejection is reported only through a modal message box; no exception
                    // reaches the caller.
                    System.Windows.Forms.MessageBox.Show(tip, "提示");
                }
            }
        }

        /// <summary>
        /// 设置表格的列可见性。
        /// </summary>
        [Category("外观")]
        [DefaultValue(true)]
        [Description("设置列的可见性。")]
        public bool 可见性
        {
            get { return visible; }
            set
            {
                // Applies to any column type and always raises the event, even when the value is
                // unchanged.
                visible = value;
                gridCol.Visible = value;
                OnDataModifyEvent();
            }
        }

        /// <summary>
        /// 设置表格的列显示顺序。
        /// </summary>
        [Category("位置")]
        [DefaultValue(100)]
        [Description("显示列的位置索引。")]
        public int 位置索引
        {
            // There is no setter, so this property can only be shown, not edited.
            get { return displayIdx; }
        }

        /// <summary>
        /// 允许列中的单元格换行。
        /// </summary>
        [Category("外观")]
        [DefaultValue(DataGridViewTriState.NotSet)]
        [Description("设置列单元格的折行方式。")]
        public DataGridViewTriState 折行方式
        {
            get
            {
                return wrapmode;
            }
            set
            {
                wrapmode = value;
                // Unlike the other style setters, this one writes to any column type with no type
                // check and always raises the event.
                gridCol.DefaultCellStyle.WrapMode = value;
                OnDataModifyEvent();
            }
        }

        /// <summary>
        /// 设置表格的列水平对齐方式。
        /// </summary>
        [Category("外观")]
        [DefaultValue(DataGridViewContentAlignment.NotSet)]
        [Description("设置列的对齐方式。")]
        public DataGridViewContentAlignment 对齐方式
        {
            get
            {
                return alignment;
            }
            set
            {
                alignment = value;
                // Uses the same exact type-name test as the constructor. For any other column
                // type, the value is kept only in the field, the column is untouched and no event
                // is raised.
                if ("System.Windows.Forms.DataGridViewTextBoxColumn".ToUpper().Equals(gridCol.GetType().ToString().ToUpper()))
                {
                    ((DataGridViewTextBoxColumn)gridCol).DefaultCellStyle.Alignment = value;
                    OnDataModifyEvent();
                }
            }
        }

        /// <summary>
        /// 设置表格的列背景色。
        /// </summary>
        [Category("外观")]
        [Description("设置列的背景色。")]
        public Color 背景色
        {

            get
            {
                return backColor;
            }
            set
            {
                backColor = value;
                // Same rule as 对齐方式: only an exact DataGridViewTextBoxColumn receives the color
                // and raises the event.
                if ("System.Windows.Forms.DataGridViewTextBoxColumn".ToUpper().Equals(gridCol.GetType().ToString().ToUpper()))
                {
                    ((DataGridViewTextBoxColumn)gridCol).DefaultCellStyle.BackColor = value;
                    OnDataModifyEvent();
                }
            }
        }

        /// <summary>
        /// 设置表格的列前景色。
        /// </summary>
        [Category("外观")]
        [Description("设置列的字体颜色。")]
        public Color 字体颜色
        {
            get
            {
                return foreColor;
            }
            set
            {
                foreColor = value;
                if ("System.Windows.Forms.DataGridViewTextBoxColumn".ToUpper().Equals(gridCol.GetType().ToString().ToUpper()))
                {
                    ((DataGridViewTextBoxColumn)gridCol).DefaultCellStyle.ForeColor = value;
                    OnDataModifyEvent();
                }
            }
        }

        /// <summary>
        /// 设置表格的列选中背景色。
        /// </summary>
        [Category("外观")]
        [Description("设置列的选中背景色。")]
        public Color 选中背景色
        {
            get
            {
                return selBackColor;
            }
            set
            {
                selBackColor = value;
                // Affects cells while they are selected; unselected cells keep 背景色.
                if ("System.Windows.Forms.DataGridViewTextBoxColumn".ToUpper().Equals(gridCol.GetType().ToString().ToUpper()))
                {
                    ((DataGridViewTextBoxColumn)gridCol).DefaultCellStyle.SelectionBackColor = value;
                    OnDataModifyEvent();
                }
            }
        }

        /// <summary>
        /// 设置表格的列选中前景色。
        /// </summary>
        [Category("外观")]
        [Description("设置列的选中字体颜色。")]
        public Color 选中字体颜色
        {
            get
            {
                return selForeColor;
            }
            set
            {
                selForeColor = value;
                if ("System.Windows.Forms.DataGridViewTextBoxColumn".ToUpper().Equals(gridCol.GetType().ToString().ToUpper()))
                {
                    ((DataGridViewTextBoxColumn)gridCol).DefaultCellStyle.SelectionForeColor = value;
                    OnDataModifyEvent();
                }
            }
        }

        /// <summary>
        /// 设置单元格的显示格式
        /// </summary>
        [Category("外观")]
        [Description("设置列的单元格文本内容的格式字符串。")]
        public string 格式字符串
        {
            get
            {
                return format;
            }
            set
            {
                format = value;
                // The value is a standard .NET format string; for example, "N2" displays 1234.5 as
                // 1,234.50. A null or empty value leaves the cells unformatted.
                if ("System.Windows.Forms.DataGridViewTextBoxColumn".ToUpper().Equals(gridCol.GetType().ToString().ToUpper()))
                {
                    ((DataGridViewTextBoxColumn)gridCol).DefaultCellStyle.Format = value;
                    OnDataModifyEvent();
                }
            }
        }

    }
}
