/*
 * A DataGridView subclass that keeps per-instance styling and data state in private fields: two
 * read-mode colors, a logger, a grid style, two DataTables, a list of column x positions and an
 * XML path. Several properties report fixed values and discard whatever is assigned to them.
 * Dispose releases the optional component container before handing off to the base grid.
 */
using Alritec.Framework.Plugin.Core.Util;
using Alritec.Framework.Plugin.Core.PrintGrid;
using log4net;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;

namespace Alritec.Framework.Plugin.Core.Controls
{
    public partial class CustomStyleDataGrid : DataGridView
    {
        /// <summary>
        /// FromArgb with three arguments builds an opaque color (alpha 255) from the red, green and
        /// blue bytes.
        /// </summary>
        private Color _readBackColor = Color.FromArgb(0xF0, 0xF6, 0xFE);
        private Color _readForeColor = Color.FromArgb(0x4B, 0x4B, 0x4B);
        public event CSDGridColumnWidthChangedHandler CSDGridColumnWidthChanged;
        /// <summary>
        /// Each grid instance asks LogUtil for a logger keyed by this class's type.
        /// </summary>
        private ILog loger = LogUtil.GetLogger<CustomStyleDataGrid>(); 
        private CustomStyle _gridStyle;
        private DataTable mDataTable = null;
        private bool _aborCellPainting = true;
        /// <summary>
        /// Holds one x coordinate per entry; the list starts empty.
        /// </summary>
        private List<int> colX = new List<int>();
        private string pri_xmlpath = "";
        private DataTable mInitDataSource = null;
        private IContainer components = null;

        public bool AllowColumnHeadersVisible { get { return true; } set { } }
        /// <summary>
        /// This property, ColumnHeadersHeight and ColumnHeadersHeightSizeMode reuse base
        /// DataGridView names without override. Code holding a CustomStyleDataGrid reference gets
        /// these constants. Code holding a DataGridView reference still reaches the base grid's
        /// real settings.
        /// </summary>
        public bool AllowUserToResizeRows { get { return true; } set { } }
        public int ColumnHeadersHeight { get { return 0; } set { } }
        public DataGridViewColumnHeadersHeightSizeMode ColumnHeadersHeightSizeMode { get { return DataGridViewColumnHeadersHeightSizeMode.EnableResizing; } set { } }

        /// <summary>
        /// The getter reads _gridStyle directly, and the setter drops the assigned value. Callers
        /// therefore see whatever the field holds.
        /// </summary>
        public CustomStyle GridStyle { get { return _gridStyle; } set { } }

        public CustomStyleDataGrid()
        {
           
        }
        public string xmlPath { get { return null; } set { } }

        private void CreateinvWareGridStyle(DataGridView dv)
        {
        }

        private void CreateGridStyle(DataGridView dv)
        {
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
        }

        /// <summary>
        /// The getter answers true whatever _aborCellPainting holds, and setting the property
        /// leaves that field untouched.
        /// </summary>
        public bool AborCellPainting
        {
            get { return true; }
            set { }
        }

        private void OnCSDGridColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
        }

        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
        }

        private XmlNode ParseConfig(string configFile)
        {
            return null;
        }

        private void LoadControlTree(Object adg, XmlNode root)
        {
        }

        private void LoadDataGrid(XmlNode node, Object adg)
        {
        }

        private void InitQueryFileds()
        {
        }

        private void SetNewDataTable(string condition)
        {
        }

        public void SetColumnStyles(string xmlFileName, object owner)
        {
        }

        public void SetColumnStyles(string xmlFileName, object owner, string saveID, string saveType)
        {
        }

        public void SetColumnStylesNew(string xmlFileName, object owner)
        {
        }

        public void SetColumnStylesNew(string xmlFileName, object owner, string saveID, string saveType)
        {
        }

        public void Export(string sheetName)
        {
        }

        public void Print(string title, object owner, List<PrinterItems> header, List<PrinterItems> footer, bool isShowOptionsForm)
        {
        }

        public void Print(string title, object owner, List<PrinterItems> header, List<PrinterItems> footer, bool isShowOptionsForm, bool showHjxx)
        {
        }

        internal void Print(string title, string gridName, object owner, List<PrinterItems> header, List<PrinterItems> footer, bool isShowOptionsForm)
        {
        }

        public void Statistics(object onwer)
        {
        }

        public void Select(object owner)
        {
        }

        /// <summary>
        /// The column passed in is not consulted, and the method answers 0.
        /// </summary>
        public int ColumnAdd(DataGridViewColumn dgvc)
        {
            return 0;
        }

        public void SetColumnReadOnly(string colName, bool flag)
        {
        }

        public void SetColumnReadOnly(int colIndex, bool flag)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit Dispose call (disposing true), not from
            // a finalizer, and only when a container was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs on every path so the base DataGridView always frees its own resources.
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }

        /// <summary>
        /// These start with headers hidden, a header height of 1 and header resizing disabled.
        /// </summary>
        private bool _columnHeadersVisible = false;
        private int _columnHeadersHeight = 1;
        private DataGridViewColumnHeadersHeightSizeMode _columnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
    }
}
