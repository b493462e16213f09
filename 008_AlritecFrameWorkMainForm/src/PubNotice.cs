/*
 * Shows notices in a read-only grid bound to the shared MasterInfomation.MasterInformationSet
 * table, whose first column holds XML text with a Title element. On Load, init binds the table and
 * names the columns. Clicking a first-column cell replaces its text with the parsed title. As the
 * mouse moves, getRowIndexAtCaret maps the pointer's Y to a row; that row shows its raw
 * first-column value at height 80 and the other rows show titles. Leaving the grid puts titles
 * back in every row, and any parse error goes to ExceptionBox instead of propagating.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Alritec.Framework.Plugin.Core.Controls;
using System.Xml;

namespace Alritec.Framework.MainForm
{
    public class PubNotice : DockForm
    {
        private IContainer components = null;
        private DataGridView dataGridView1;

        public PubNotice()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so these DPI-based scaling and border settings
            // replace the font-based values set there.
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.DockStyle = DockStyle.Fill;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);    //根据电脑DPI重新进行自动计算大小
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.FormBorderStyle = FormBorderStyle.None;
        }
        /// <summary>
        /// Rebinds the grid to any table; if called before Load fires, init later rebinds it to
        /// MasterInformationSet.
        /// </summary>
        public void setData(DataTable dt)
        {
            this.dataGridView1.DataSource = dt;
        }
        private void init()
        {
            this.dataGridView1.DefaultCellStyle.Padding = new Padding(3, 3, 3, 3);     //设置DataGridView表格的行距
            // The indexing below needs the bound table to have at least three columns; column 2
            // stays bound but hidden.
            this.dataGridView1.DataSource = MasterInfomation.MasterInformationSet;
            this.dataGridView1.Columns[0].HeaderText = "时间";
            this.dataGridView1.Columns[0].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.TopCenter;
            this.dataGridView1.Columns[1].HeaderText = "公告内容";
            this.dataGridView1.Columns[2].Visible = false;
        }
        /// <summary>
        /// 用于获取鼠标所在的行数
        /// </summary>
        private int getRowIndexAtCaret(int mouseLocation_Y)
        {
            int rowCount = MasterInfomation.MasterInformationSet.Rows.Count;
            int headerHeight = this.dataGridView1.ColumnHeadersHeight;
            int rowHeadHeight = this.dataGridView1.RowTemplate.Height;
            float dpi = 1.0f;
            using (Graphics graphics = this.CreateGraphics())
            {
                // DpiY is a float, so 144 DPI gives a factor of 1.5 instead of truncating to 1.
                dpi = graphics.DpiY / 96;
            }
            float rowTop = headerHeight;
            for (int i = 0; i < rowCount; i++)
            {
                float rowHeight = this.dataGridView1.Rows[i].Height;
                if (i == 0)
                {
                    // Bounds are strict: with header 33, factor 1 and 23-pixel rows, Y=40 gives
                    // row 0, but Y=33 or Y=56 sits on an edge and falls through, and if no later
                    // row matches the result is -1.
                    if (mouseLocation_Y > rowTop && mouseLocation_Y < rowTop + rowHeight * dpi)
                    {
                        return i;
                    }
                }
                else
                {
                    if (mouseLocation_Y > rowTop && mouseLocation_Y < rowTop + rowHeight * dpi)
                    {
                        return i;
                    }
                }
                rowTop += rowHeight * dpi;
            }
            return -1;
        }
        private void PubNotice_Load(object sender, EventArgs e)
        {
            this.init();
        }
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                try
                {
                    XmlDocument xmldoc = new XmlDocument();
                    // The title comes from the table row at the clicked index, not from the cell's
                    // current text, so it works even after the cell already shows a title.
                    xmldoc.LoadXml(MasterInfomation.MasterInformationSet.Rows[e.RowIndex][0].ToString());
                    XmlElement root = xmldoc.DocumentElement;
                    XmlNode nodetitle = root.SelectSingleNode("Title");
                    this.dataGridView1.CurrentCell.Value = nodetitle.InnerText;
                }
                catch (Exception ex)
                {
                    Alritec.Framework.Plugin.Core.Control.ExceptionBox.Show(ex);
                }
            }
        }
        private void dataGridView1_MouseMove(object sender, MouseEventArgs e)
        {
            // Every mouse move re-parses the XML of every row, so the cost grows with the row
            // count.
            int rowIndex = this.getRowIndexAtCaret(e.Y);
            try
            {
                if (rowIndex > -1 && this.dataGridView1.ColumnCount > 0)
                {
                    // Rows above the hovered one get their titles back, so an earlier expanded row
                    // does not stay showing raw text.
                    for (int i = 0; i < rowIndex; i++)
                    {
                        XmlDocument xmldocfinalnew = new XmlDocument();
                        xmldocfinalnew.LoadXml(MasterInfomation.MasterInformationSet.Rows[i][0].ToString());
                        XmlElement rootfinalnew = xmldocfinalnew.DocumentElement;
                        XmlNode nodetitlefinalnew = rootfinalnew.SelectSingleNode("Title");
                        this.dataGridView1.Rows[i].Cells[0].Value = nodetitlefinalnew.InnerText;
                    }
                    // Only the hovered row shows the full raw value, and its height grows to 80 to
                    // make room for it.
                    this.dataGridView1.Rows[rowIndex].Cells[0].Value = MasterInfomation.MasterInformationSet.Rows[rowIndex][0];
                    this.dataGridView1.Rows[rowIndex].Height = 80;
                    for (int i = rowIndex + 1; i < MasterInfomation.MasterInformationSet.Rows.Count; i++)
                    {
                        XmlDocument xmldocfinalnew = new XmlDocument();
                        xmldocfinalnew.LoadXml(MasterInfomation.MasterInformationSet.Rows[i][0].ToString());
                        XmlElement rootfinalnew = xmldocfinalnew.DocumentElement;
                        XmlNode nodetitlefinalnew = rootfinalnew.SelectSingleNode("Title");
                        this.dataGridView1.Rows[i].Cells[0].Value = nodetitlefinalnew.InnerText;
                    }
                }
            }
            catch (Exception ex)
            {
                Alritec.Framework.Plugin.Core.Control.ExceptionBox.Show(ex);
            }
        }
        private void dataGridView1_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // Skips the reset when the grid has no columns yet, e.g. before binding.
                if (this.dataGridView1.ColumnCount > 0)
                {
                    // Re-parses every row of the shared table, undoing both the hover expansion
                    // and any click-time changes.
                    for (int i = 0; i < MasterInfomation.MasterInformationSet.Rows.Count; i++)
                    {
                        XmlDocument xmldocfinalnew = new XmlDocument();
                        xmldocfinalnew.LoadXml(MasterInfomation.MasterInformationSet.Rows[i][0].ToString());
                        XmlElement rootfinalnew = xmldocfinalnew.DocumentElement;
                        XmlNode nodetitlefinalnew = rootfinalnew.SelectSingleNode("Title");
                        this.dataGridView1.Rows[i].Cells[0].Value = nodetitlefinalnew.InnerText;
                    }
                }
            }
            catch (Exception ex)
            {
                Alritec.Framework.Plugin.Core.Control.ExceptionBox.Show(ex);
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the grid with row and column resizing off, full-row selection and wrapped cells,
        /// and wires the click, mouse and Load handlers that drive everything above.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            this.dataGridView1 = new DataGridView();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView1.BackgroundColor = Color.FromArgb(221, 232, 252);
            this.dataGridView1.BorderStyle = BorderStyle.FixedSingle;
            this.dataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            this.dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            columnHeaderStyle.BackColor = SystemColors.Control;
            columnHeaderStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            columnHeaderStyle.ForeColor = SystemColors.WindowText;
            columnHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            this.dataGridView1.ColumnHeadersHeight = 33;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = SystemColors.Window;
            cellStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            cellStyle.ForeColor = SystemColors.ControlText;
            cellStyle.SelectionBackColor = SystemColors.Highlight;
            cellStyle.SelectionForeColor = SystemColors.HighlightText;
            cellStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.DefaultCellStyle = cellStyle;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.GridColor = Color.FromArgb(221, 232, 252);
            this.dataGridView1.Location = new Point(0, 0);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.ShowCellToolTips = false;
            this.dataGridView1.Size = new Size(584, 362);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellClick += new DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.MouseLeave += new EventHandler(this.dataGridView1_MouseLeave);
            this.dataGridView1.MouseMove += new MouseEventHandler(this.dataGridView1_MouseMove);
            // 
            // PubNotice
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(584, 362);
            this.Controls.Add(this.dataGridView1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "PubNotice";
            this.Text = "公告";
            this.Load += new EventHandler(this.PubNotice_Load);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
