/*
 * Gives a DataGridView a fixed look and optionally builds its columns from string descriptors. The
 * constructor first applies the grid-wide style in ColumnsStyle, then builds a bold, centred
 * header style from the header defaults that ColumnsStyle just set. NewColumn turns an 11-element
 * string array into a column, choosing the column kind from a type tag and applying the header,
 * visibility, width, fill weight, alignment and sort mode fields that aren't empty. When
 * KeyEnterConvertToTab is true, pressing Enter moves focus as Tab would.
 */
using Alritec.Framework.Plugin.Core.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Alritec.Framework.Plugin.Core.Controls
{
    /// <summary>
    /// 文本接口不分页数据展示控件
    /// </summary>
    [Description("文本接口不分页数据展示控件")]
    public class DataGridMX : CustomStyleDataGrid
    {
        /// <summary>
        /// Assigned as DefaultCellStyle to every "clm_Money" column that NewColumn builds, so
        /// callers fill it in to format those columns.
        /// </summary>
        public DataGridViewCellStyle styleMoney = new DataGridViewCellStyle();
        private DataGridViewCellStyle Headstyle = new DataGridViewCellStyle();
        /// <summary>
        /// Set to true only when RowZheKouHangStyle is given "l"; any other argument sets it to
        /// false.
        /// </summary>
        private bool djhxz;
        private List<string> newColumns;
        /// <summary>
        /// Defaults to true, so Enter is turned into Tab unless a caller switches it off.
        /// </summary>
        private bool keyEnterConvertToTab = true;

        public List<string> NewColumns
        {
            get => newColumns;
            set => newColumns = value;
        }

        public DataGridMX()
        {
            ColumnsStyle();

            #region Column Style Setting
            // Must run after ColumnsStyle, because the header font and colours copied here are the
            // SimHei 12pt font and LightYellow background that ColumnsStyle sets.
            Headstyle.Font = new Font(this.ColumnHeadersDefaultCellStyle.Font, FontStyle.Bold);
            Headstyle.ForeColor = this.ColumnHeadersDefaultCellStyle.ForeColor;
            Headstyle.BackColor = this.ColumnHeadersDefaultCellStyle.BackColor;
            Headstyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            foreach (DataGridViewColumn column in this.Columns)
                column.HeaderCell.Style = Headstyle;
            #endregion

            // djhxz is still false at this point, so "u" is passed and the flag stays false.
            this.RowZheKouHangStyle(this.djhxz ? "l" : "u");
        }

        public void ColumnsClear() => this.Columns.Clear();

        /// <summary>
        /// Turning AutoGenerateColumns off means that, once a DataSource is set, only columns that
        /// were added explicitly are shown.
        /// </summary>
        public void Bind()
        {
            this.Enabled = true;
            AutoGenerateColumns = false;
        }

        /// <summary>
        /// Clears all columns and turns on VirtualMode, so unbound cell values come from
        /// CellValueNeeded handlers instead of being stored in the grid.
        /// </summary>
        private void ColumnsStyle()
        {
            ColumnHeadersDefaultCellStyle.Font = new Font("SimHei", 12f);
            ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            BackgroundColor = Color.White;
            BorderStyle = BorderStyle.Fixed3D;
            GridColor = Color.DarkSlateGray;
            CellBorderStyle = DataGridViewCellBorderStyle.Single;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            RowsDefaultCellStyle.BackColor = Color.White;
            ColumnHeadersDefaultCellStyle.BackColor = Color.LightYellow;
            ScrollBars = ScrollBars.Vertical;
            AllowUserToResizeRows = false;
            MultiSelect = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Columns.Clear();
            VirtualMode = true;
        }

        /// <summary>
        /// Descriptor layout: [0] name and bound property, [1] header text, [2] type tag, [3]
        /// visibility, [4] width, [5] fill weight, [6]–[8] list settings, [9] alignment, [10] sort
        /// mode name. Index 10 is always read, so an array with fewer than 11 elements throws.
        /// Example: {"Amt","Amount","clm_Money","true","80","","","","","r",""} gives a visible
        /// text column bound to Amt with header "Amount", width 80, the money style and right
        /// alignment.
        /// </summary>
        private DataGridViewColumn NewColumn(string[] ColumnStr)
        {
            DataGridViewColumn dataGridViewColumn;
            string columnStr = ColumnStr[2];
            // A null type tag produces no column at all, so callers must handle a null return.
            if (columnStr == null)
                return null;
            // "clm_String" and "clm_Integer" build identical text columns with a minimum width of
            // 12; they differ from "clm_Money" only in that money columns also get styleMoney.
            if (!(columnStr == "clm_String"))
            {
                if (!(columnStr == "clm_Integer"))
                {
                    if (!(columnStr == "clm_Money"))
                    {
                        // The tag "clmBool" has no underscore. Any other non-null tag, including
                        // an empty one, falls through to a hidden text column with a minimum width
                        // of 48.
                        if (!(columnStr == "clmBool"))
                        {
                            DataGridViewCell dataGridViewCell;
                            dataGridViewCell = new DataGridViewTextBoxCell();
                            dataGridViewColumn = new DataGridViewTextBoxColumn()
                            {
                                Name = ColumnStr[0],
                                Visible = false
                            };
                            dataGridViewColumn.DataPropertyName = dataGridViewColumn.Name;
                            dataGridViewColumn.MinimumWidth = 48;
                            dataGridViewColumn.CellTemplate = dataGridViewCell;
                        }
                        else
                        {
                            dataGridViewColumn = new DataGridViewDisableCheckBoxColumn();
                            dataGridViewColumn.Name = ColumnStr[0];
                            dataGridViewColumn.ReadOnly = false;
                            dataGridViewColumn.DataPropertyName = dataGridViewColumn.Name;
                            ((DataGridViewDisableCheckBoxCell)dataGridViewColumn.CellTemplate).Enabled = false;
                            dataGridViewColumn.MinimumWidth = 48;
                        }
                    }
                    else
                    {
                        DataGridViewCell dataGridViewCell;
                        dataGridViewCell = new DataGridViewTextBoxCell();
                        dataGridViewColumn = new DataGridViewTextBoxColumn()
                        {
                            Name = ColumnStr[0]
                        };
                        dataGridViewColumn.DataPropertyName = dataGridViewColumn.Name;
                        dataGridViewColumn.MinimumWidth = 12;
                        dataGridViewColumn.CellTemplate = dataGridViewCell;
                        dataGridViewColumn.DefaultCellStyle = styleMoney;
                    }
                }
                else
                {
                    DataGridViewCell dataGridViewCell;
                    dataGridViewCell = new DataGridViewTextBoxCell();
                    dataGridViewColumn = new DataGridViewTextBoxColumn()
                    {
                        Name = ColumnStr[0]
                    };
                    dataGridViewColumn.DataPropertyName = dataGridViewColumn.Name;
                    dataGridViewColumn.MinimumWidth = 12;
                    dataGridViewColumn.CellTemplate = dataGridViewCell;
                }
            }
            else
            {
                DataGridViewCell dataGridViewCell;
                dataGridViewCell = new DataGridViewTextBoxCell();
                dataGridViewColumn = new DataGridViewTextBoxColumn()
                {
                    Name = ColumnStr[0]
                };
                dataGridViewColumn.DataPropertyName = dataGridViewColumn.Name;
                dataGridViewColumn.MinimumWidth = 12;
                dataGridViewColumn.CellTemplate = dataGridViewCell;
            }
            // An empty field keeps the default set above. For example, a "true" in [3] makes a
            // column with an unknown tag visible.
            if (ColumnStr[1] != string.Empty)
                dataGridViewColumn.HeaderText = ColumnStr[1];
            if (ColumnStr[3] != string.Empty)
                dataGridViewColumn.Visible = Convert.ToBoolean(ColumnStr[3]);
            if (ColumnStr[4] != string.Empty)
                dataGridViewColumn.Width = Convert.ToInt32(ColumnStr[4]);
            if (ColumnStr[5] != string.Empty)
                dataGridViewColumn.FillWeight = float.Parse(ColumnStr[5]);
            if (ColumnStr[6] != string.Empty)
                ((DataGridViewComboBoxColumn)dataGridViewColumn).DataSource = ColumnStr[6];
            if (ColumnStr[7] != string.Empty)
                ((DataGridViewComboBoxColumn)dataGridViewColumn).DisplayMember = ColumnStr[7];
            if (ColumnStr[8] != string.Empty)
                ((DataGridViewComboBoxColumn)dataGridViewColumn).ValueMember = ColumnStr[8];
            if (ColumnStr[2] != string.Empty)
            {
                // "c", "r" and "l" select centre, right and left alignment; any other value leaves
                // the alignment unchanged. When the type tag is empty, this whole block is
                // skipped.
                string index = ColumnStr[9];
                if (!(index == "c"))
                {
                    if (!(index == "r"))
                    {
                        if (index == "l")
                            dataGridViewColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    }
                    else
                        dataGridViewColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else
                    dataGridViewColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            if (!string.IsNullOrEmpty(ColumnStr[10]))
                dataGridViewColumn.SortMode = (DataGridViewColumnSortMode)Enum.Parse(typeof(DataGridViewColumnSortMode), ColumnStr[10]);
            return dataGridViewColumn;
        }

        /// <summary>
        /// Resets the background of every existing row to white, then records whether the flag is
        /// "l".
        /// </summary>
        private void RowZheKouHangStyle(string DJHXZ)
        {
            foreach (DataGridViewRow row in Rows)
                row.DefaultCellStyle.BackColor = Color.White;
            this.djhxz = DJHXZ == "l";
        }

        public bool KeyEnterConvertToTab
        {
            get => keyEnterConvertToTab;
            set => keyEnterConvertToTab = value;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // keyData carries the modifier bits, so only a plain Enter matches; Shift+Enter or
            // Ctrl+Enter go to the base handling.
            if (keyEnterConvertToTab && keyData == Keys.Enter)
            {
                SendKeys.Send("{TAB}");
                // Returning true marks the key as handled, so the grid's own Enter handling, which
                // moves to the next row, doesn't run as well.
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
