using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Alritec.Framework.Plugin.Core.Controls
{
    public class GoToPageEventArgs : EventArgs
    {
        public GoToPageEventArgs(int pageNO, int pageSize)
        {
            PageNO = pageNO;
            PageSize = pageSize;
        }

        public int PageNO { get; private set; }

        public int PageSize { get; private set; }
    }

    /// <summary>
    /// Grid of the query screens. ColumeHead describes the columns (keys Label, Property, Type, Align,
    /// HeadAlign), DataSource takes a data set (its first table is shown), a pager strip at the bottom
    /// asks for the previous/next page through GoToPageEvent, and row clicks come as row events.
    /// </summary>
    public class AlritecDataGrid : DataGridView
    {
        private List<Dictionary<string, string>> columeHead;
        private int pageNO = 1;
        private Label pageLabel = new Label();
        private FlowLayoutPanel pager = new FlowLayoutPanel();

        public event EventHandler<DataGridRowEventArgs> DataGridRowClickEvent;
        public event EventHandler<DataGridRowEventArgs> DataGridRowDbClickEvent;
        public event EventHandler<DataGridRowEventArgs> DataGridCellEndEditEvent;
        public event EventHandler<GoToPageEventArgs> GoToPageEvent;

        public AlritecDataGrid()
        {
            AllowUserToAddRows = false;
            PageSize = 10;
            pager.Height = 26;
            Button prev = new Button();
            prev.Text = "上一页";
            prev.Click += delegate { GoToPage(pageNO - 1); };
            Button next = new Button();
            next.Text = "下一页";
            next.Click += delegate { GoToPage(pageNO + 1); };
            pageLabel.AutoSize = true;
            pageLabel.Padding = new Padding(0, 6, 0, 0);
            pager.Controls.Add(prev);
            pager.Controls.Add(next);
            pager.Controls.Add(pageLabel);
            Controls.Add(pager);
            ShowPage();
        }

        /// <summary>Keeps the pager strip along the bottom edge (a grid does not lay out docked children).</summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            pager.SetBounds(0, ClientSize.Height - pager.Height, ClientSize.Width, pager.Height);
        }

        public string TaxInvoiceType { get; set; }

        /// <summary>Rows asked for per page.</summary>
        public int PageSize { get; set; }

        /// <summary>Builds one column per entry; Property names the data column it shows.</summary>
        public List<Dictionary<string, string>> ColumeHead
        {
            get { return columeHead; }
            set
            {
                columeHead = value;
                AutoGenerateColumns = false;
                Columns.Clear();
                foreach (Dictionary<string, string> head in value)
                {
                    DataGridViewColumn column = Get(head, "Type") == "CheckBox"
                        ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                    column.Name = Get(head, "Property");
                    column.DataPropertyName = Get(head, "Property");
                    column.HeaderText = Get(head, "Label");
                    if (Get(head, "Align") != null)
                        column.DefaultCellStyle.Alignment = (DataGridViewContentAlignment)Enum.Parse(typeof(DataGridViewContentAlignment), Get(head, "Align"));
                    if (Get(head, "HeadAlign") != null)
                        column.HeaderCell.Style.Alignment = (DataGridViewContentAlignment)Enum.Parse(typeof(DataGridViewContentAlignment), Get(head, "HeadAlign"));
                    Columns.Add(column);
                }
            }
        }

        /// <summary>A DataSet shows its first table.</summary>
        public new object DataSource
        {
            get { return base.DataSource; }
            set
            {
                DataSet ds = value as DataSet;
                base.DataSource = ds != null ? (ds.Tables.Count > 0 ? ds.Tables[0] : null) : value;
                // Data columns that ColumeHead does not show stay in the rows, hidden (e.g. the key ID).
                DataTable table = base.DataSource as DataTable;
                if (table != null && columeHead != null)
                {
                    foreach (DataColumn dataColumn in table.Columns)
                    {
                        if (!Columns.Contains(dataColumn.ColumnName))
                        {
                            DataGridViewColumn column = new DataGridViewTextBoxColumn();
                            column.Name = column.DataPropertyName = dataColumn.ColumnName;
                            column.Visible = false;
                            Columns.Add(column);
                        }
                    }
                }
            }
        }

        private static string Get(Dictionary<string, string> head, string key)
        {
            string value;
            return head.TryGetValue(key, out value) ? value : null;
        }

        private void GoToPage(int page)
        {
            if (page < 1)
                return;
            pageNO = page;
            ShowPage();
            if (GoToPageEvent != null)
                GoToPageEvent(this, new GoToPageEventArgs(pageNO, PageSize));
        }

        private void ShowPage()
        {
            pageLabel.Text = "第" + pageNO + "页";
        }

        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            base.OnCellClick(e);
            if (e.RowIndex >= 0 && DataGridRowClickEvent != null)
                DataGridRowClickEvent(this, new DataGridRowEventArgs(Rows[e.RowIndex], e.ColumnIndex));
        }

        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            base.OnCellDoubleClick(e);
            if (e.RowIndex >= 0 && DataGridRowDbClickEvent != null)
                DataGridRowDbClickEvent(this, new DataGridRowEventArgs(Rows[e.RowIndex], e.ColumnIndex));
        }

        protected override void OnCellEndEdit(DataGridViewCellEventArgs e)
        {
            base.OnCellEndEdit(e);
            if (e.RowIndex >= 0 && DataGridCellEndEditEvent != null)
                DataGridCellEndEditEvent(this, new DataGridRowEventArgs(Rows[e.RowIndex], e.ColumnIndex));
        }
    }
}
