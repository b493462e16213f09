/*
 * Prints a table of rows as a grid of text cells, with an optional header line drawn by child
 * label controls. Load fetches a DataTable from the PrintPro provider named by DataBind and stores
 * it in the print document under Name + ".data". It then measures header texts and cell texts with
 * the orientation's GridColumnWidths and GridHeadics to size the grid. Draw reads the table back
 * from the document, or lets the first header label reload it. It then writes every cell left to
 * right, row by row, each cell in a box sized from its own text. DataBind and the labels' HeadText
 * round-trip through XML attributes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Xml;
using Alritec.Framework.Plugin.Core.Util;
using System.Data;
using System.Windows.Forms;

namespace Alritec.Framework.Plugin.Core.Controls.PrintControl
{
    /// <summary>
    /// 打印打印控件(PrintElements)。
    /// </summary>
    public class AlritecPrintGrid : AlritecPrintPanel
    {
        public class AlritecPrintGridLabel : AlritecPrintLabel
        {
            protected string _HeadText;

            public string HeadText
            {
                get { return _HeadText; }
                set { _HeadText = value; }
            }

            /// <summary>
            /// The owning grid is kept so that PrintHead can hand the stored table back to it.
            /// </summary>
            private AlritecPrintGrid grid;

            public AlritecPrintGridLabel(XmlElement xmlElement, AlritecPrintGrid grid)
                : base(xmlElement)
            {
                this.grid = grid;
            }

            public override XmlElement ToXmlNode(XmlDocument xmlDoc)
            {
                XmlElement xmlElement = base.ToXmlNode(xmlDoc);

                // As in the grid itself, every public instance property marked
                // SetNode2XmlAttribute overwrites HeadText in turn. The attribute must already
                // exist from CreateXmlElement.
                PropertyInfo[] properties = this.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
                foreach (PropertyInfo property in properties)
                {
                    //如果存在特定的特定        
                    if (Attribute.IsDefined(property, typeof(SetNode2XmlAttribute)))
                    {
                        xmlElement.Attributes["HeadText"].Value = (string)property.GetGetMethod().Invoke(this, null);
                    }
                }

                return xmlElement;
            }

            public override XmlElement CreateXmlElement(XmlDocument xmlDoc)
            {
                XmlElement xmlElement = base.CreateXmlElement(xmlDoc);

                XmlAttribute attribute = xmlDoc.CreateAttribute("HeadText");
                attribute.Value = "";
                xmlElement.Attributes.Append(attribute);

                return xmlElement;
            }
            public void PrintHead(PointF Locationn, Graphics g)
            {
                PrintOrientation printOrientation = this.Panel.PrintDoc.PrintOrientation;
                // Width comes from GridColumnWidths and height from the GridHeadics graphics that
                // Load created. The text is shifted right by GridLeftPadding, the same offset Draw
                // gives the data rows.
                width = printOrientation.GridColumnWidths.getWidth(this._HeadText);
                height = printOrientation.GridHeadics.getWidth(this._HeadText);
                this.Location = new PointF(Locationn.X + printOrientation.GridLeftPadding, Locationn.Y);

                g.DrawString(this._HeadText, printOrientation.GridHeadFont,
                    new SolidBrush(Color.Black), this.Location);
                // Reloading the table here is what fills grid.dt when the grid has a title,
                // because Draw then skips its own reload.
                grid.dt = (DataTable)this.grid.Panel.PrintDoc.getPanelProperty(grid.Name + ".data");
            }

        }

        /// <summary>
        /// This field is set in Load, and again in Draw or PrintHead from the value stored in the
        /// print document under Name + ".data".
        /// </summary>
        private DataTable dt;

        protected int _HeadHeight;

        public int HeadHeight
        {
            get { return _HeadHeight; }
            set { _HeadHeight = value; }
        }

        protected int _LineHeight;

        public int LineHeight
        {
            get { return _LineHeight; }
            set { _LineHeight = value; }
        }

        protected bool _IsTitle;

        public bool IsTitle
        {
            get { return _IsTitle; }
            set { _IsTitle = value; }
        }

        protected string _DataBind;
        public string DataBind
        {
            get { return _DataBind; }
            set { _DataBind = value; }
        }

        public AlritecPrintGrid()
            : base()
        {

        }

        public AlritecPrintGrid(XmlElement xmlElement)
            : base(xmlElement)
        {

        }
        public override XmlElement ToXmlNode(XmlDocument xmlDoc)
        {
            XmlElement xmlElement = base.ToXmlNode(xmlDoc);

            PropertyInfo[] properties = this.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
            foreach (PropertyInfo property in properties)
            {
                //如果存在特定的特定        
                if (Attribute.IsDefined(property, typeof(SetNode2XmlAttribute)))
                {
                    xmlElement.Attributes["DataBind"].Value = (string)property.GetGetMethod().Invoke(this, null);
                }
            }

            return xmlElement;
        }
        public override XmlElement CreateXmlElement(XmlDocument xmlDoc)
        {
            XmlElement xmlElement = base.CreateXmlElement(xmlDoc);

            XmlAttribute attribute = xmlDoc.CreateAttribute("DataBind");
            attribute.Value = "";
            xmlElement.Attributes.Append(attribute);

            return xmlElement;
        }
        protected override void Load(Dictionary<string, object> dict)
        {
            PrintPro pp;
            pp = (PrintPro)PrintFactory.getCertainPrint(this.DataBind);
            // The table is published on the print document so that Draw, or a header label's
            // PrintHead, can fetch it by name later.
            dt = pp.getContent(new PrintParams(dict)).dt;
            this.Panel.PrintDoc.addPanelProperty(this.Name + ".data", dt);
            PrintOrientation printOrientation = this.Panel.PrintDoc.PrintOrientation;
            // A graphics object taken from a new form's handle serves as a measuring surface for
            // texts before any printer graphics exist.
            printOrientation.GridHeadics = Graphics.FromHwnd(new Form().Handle);

            //根据文字的大小确定控件的高度  目前采用的标准的纸张大小
            int _width = 0;
            int _height = 0;
            #region 表头
            //表头
            if (_IsTitle)
            {
                List<AlritecPrintElement> AlritecPrints = new List<AlritecPrintElement>();
                //打印表格标题
                AlritecPrints.AddRange(this._Childrens);

                // Every child is cast to AlritecPrintGridLabel, so a child of any other type
                // throws InvalidCastException.
                foreach (AlritecPrintGridLabel p in AlritecPrints)
                {
                    p.Width = printOrientation.GridColumnWidths.getWidth(p.HeadText);
                    // _height tracks the tallest header text seen so far.
                    if (_height < printOrientation.GridHeadics.getWidth(p.HeadText)) _height = printOrientation.GridHeadics.getWidth(p.HeadText);
                    p.Height = printOrientation.GridHeadics.getWidth(p.HeadText);

                    // A header measuring under 40 forces both LineHeight and _height up to 40. For
                    // example, a 25-high header gives LineHeight 40. If every header is 40 or
                    // more, LineHeight keeps the value it already had.
                    if (p.Height < 40)
                    {
                        this._LineHeight = _height = 40;
                    }

                    _width += p.Width;

                }
            }
            #endregion

            #region 表格内容
            foreach (DataRow row in dt.Rows)
            {
                foreach (DataColumn column in dt.Columns)
                {
                    // The same _height is then raised to the tallest cell in the whole table, and
                    // that one value is used for every row when computing Height.
                    if (_height < printOrientation.GridHeadics.getWidth(row[column].ToString())) _height = printOrientation.GridHeadics.getWidth(row[column].ToString());
                }
                // _width ends as the widest row, summing the widths of its cells.
                int rowWidth = 0;
                foreach (DataColumn column in dt.Columns) rowWidth += printOrientation.GridColumnWidths.getWidth(row[column].ToString());
                if (_width < rowWidth) _width = rowWidth;
            }
            #endregion
            // Example with _width 150 and padding 5: 150 + 10 = 160.
            Width = width = _width + printOrientation.GridLeftPadding * 2;
            // For example, a titled grid with LineHeight 40, three rows and _height 30 gets Height
            // 40 + 3 × 30 = 130.
            Height = height = (IsTitle ? LineHeight : 0) + dt.Rows.Count * _height;
        }

        protected override void Draw(PointF Location, Graphics graphics, bool isSix)
        {

            PrintOrientation printOrientation = this.Panel.PrintDoc.PrintOrientation;
            float x = Location.X + printOrientation.GridLeftPadding;
            PointF local = new PointF(x, Location.Y);

            // Both branches need at least one child control, because each data row below advances
            // by getChildControl(0).Height.
            if (_IsTitle)
            {

                ((AlritecPrintGridLabel)this.getChildControl(0)).PrintHead(Location, graphics);
                // The rows start below the header by the height of the first label.
                local.Y += getChildControl(0).Height;

            }
            else
            {
                dt = (DataTable)this.Panel.PrintDoc.getPanelProperty(this.Name + ".data");
            }

            foreach (DataRow row in dt.Rows)
            {
                float _width = 0;
                foreach (DataColumn column in dt.Columns)
                {
                    // Each cell's box height and width are measured from that cell's own text.
                    float _height = printOrientation.GridHeadics.getWidth(row[column].ToString());
                    // A cell that measures zero height is not drawn, but X still moves on.
                    if (_height == 0)
                    {
                        local.X += printOrientation.GridColumnWidths.getWidth(row[column].ToString());
                        continue;
                    }
                    int width = printOrientation.GridColumnWidths.getWidth(row[column].ToString());
                    graphics.DrawString(row[column].ToString(), printOrientation.GridHeadFont, new SolidBrush(Color.Black), new RectangleF(local, new SizeF(width, _height)));
                    _width += width;
                    local.X += width;
                }
                // After each row, X returns to the padded left edge. Y moves down by the first
                // child's height, not by the measured row height.
                local.X = x;
                local.Y += getChildControl(0).Height;

            }

        }

        public override void Print(PointF Locationn, Dictionary<string, object> dict, Graphics graphics, bool isSix)
        {
            // Printing is left entirely to the panel base class, which is expected to call Load
            // and Draw.
            base.Print(Locationn, dict, graphics, isSix);
        }
    }
}
