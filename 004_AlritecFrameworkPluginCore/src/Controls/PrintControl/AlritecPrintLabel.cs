/*
 * Holds a print label's text, layout and data settings, saves them as children of a "Properties"
 * node in ToXmlNode and reads them back by the same key names in Load. Draw wraps the text with
 * the nested ZH class, which fills lines up to the inner width, using the widths and heights
 * returned by CalcFontWidth. It then picks an x anchor from HorizontalAlign and a starting y from
 * VerticalAlign. If every wrapped line fits inside the margins, all lines are drawn. Otherwise
 * only as many whole rows as fit are drawn. ZheHang exposes the same wrapping without a Graphics.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Drawing;
using System.ComponentModel;

namespace Alritec.Framework.Plugin.Core.Controls.PrintControl
{
    public partial class AlritecPrintLabel : AlritecPrintPanel
    {
        /// <summary>
        /// Text shown when _PrintText is null; Draw prefers _PrintText.
        /// </summary>
        protected string _text;
        protected HorizontalType _HorizontalAlign;
        protected VerticalType _VerticalAlign;
        protected Font _font;
        protected float _FontSpacing;
        protected float _LineSpacing;
        protected string _DataBind;

        protected string _Format;

        protected DataType _dataType;

        /// <summary>
        /// Has no public setter; it is filled only by Load from the "PrintText" entry.
        /// </summary>
        protected string _PrintText;

        protected int _Length;
        /// <summary>
        /// Inner margin in the same units as Size, applied on every side: the wrap width is
        /// Size.Width minus twice this value.
        /// </summary>
        protected float _backgauge;
        protected int _LineLength;

        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }
        public Font font
        {
            get { return _font; }
            set { _font = value; }

        }
        /// <summary>
        /// The Dpi properties convert through pxChangeToDpi/dpiChangeToPx, so the designer edits in
        /// Dpi while the stored fields stay in the units FontSpacing, LineSpacing and Backgauge
        /// expose.
        /// </summary>
        [Description("Dpi字间距")]
        [Category("Dpi度量单位(设计使用)")]
        public float FontSpacingDpi
        {
            get { return pxChangeToDpi(_FontSpacing); }
            set { _FontSpacing = dpiChangeToPx(value); }

        }
        [Description("Dpi行间距")]
        [Category("Dpi度量单位(设计使用)")]
        public float LineSpacingDpi
        {
            get { return pxChangeToDpi(_LineSpacing); }
            set { _LineSpacing = dpiChangeToPx(value); }
        }

        [Description("Dpi文本框的边距")]
        [Category("Dpi度量单位(设计使用)")]
        public float BackgaugeDpi
        {
            get { return pxChangeToDpi(_backgauge); }
            set { _backgauge = dpiChangeToPx(value); }
        }

        public float FontSpacing
        {
            get { return _FontSpacing; }
            set { _FontSpacing = value; }

        }
        public float LineSpacing
        {
            get { return _LineSpacing; }
            set { _LineSpacing = value; }

        }

        [Description("设置或获取控件的绑定字段")]
        [Category("外观")]
        public string DataBind
        {
            get { return _DataBind; }
            set { _DataBind = value; }
        }


        
        
        [Description("设置或获取控件的水平对其方式")]
        [Category("外观")]
        public HorizontalType HorizontalAlign
        {
            get { return _HorizontalAlign; }
            set { _HorizontalAlign = value; }
        }

        [Description("设置或获取控件的垂直对其方式")]
        public VerticalType VerticalAlign
        {
            get { return _VerticalAlign; }
            set { _VerticalAlign = value; }
        }

        [Description("设置或获取控件的垂直对其方式")]
        public string PrintText
        {
            get { return _PrintText; }
        }
       
        



        [Description("设置或获取控件打印的格式化信息")]
        [Category("外观")]
        public string Format
        {
            get { return _Format; }
            set { _Format = value; }
        }
        [Category("外观")]
        [Description("设置或获取控件打印的数据的数据类型")]
        public DataType DataType
        {
            get { return _dataType; }
            set { _dataType = value; }

        }
        [Category("外观"), Description("设置或获取控件打印的数据的最大长度")]
        public int Length
        {
            get { return _Length; }
            set { _Length = value; }
        }

        [Description("文本框的边距")]
        [Category("外观")]
        public float Backgauge
        {
            get { return _backgauge; }
            set { _backgauge = value; }
        }
        [Category("外观")]
        [Description("每行打印的字符数")]
        public int LineLength
        {
            get { return _LineLength; }
            set { _LineLength = value; }
        }

        

        /// <summary>
        /// Passes null to the base constructor, so no stored settings are loaded.
        /// </summary>
        public AlritecPrintLabel()
            : this(null)
        {
        }
        public AlritecPrintLabel(XmlElement xmlElement)
            : base(xmlElement)
        {
        }



        /// <summary>
        /// Each field is written as a string child of the "Properties" node. The key names must
        /// match those Load reads, and "font" is read back through xmlStrToObj.
        /// </summary>
        public override XmlElement ToXmlNode(XmlDocument xmlDoc)
        {

            XmlElement xmlEle = CreateXmlElement(xmlDoc);
            XmlNode node = xmlEle.SelectSingleNode("Properties");
            AppendXmlNode(xmlDoc, node, "Text", _text);
            AppendXmlNode(xmlDoc, node, "VerticalAlign", _VerticalAlign.ToString());
            AppendXmlNode(xmlDoc, node, "HorizontalAlign", _HorizontalAlign.ToString());
            AppendXmlNode(xmlDoc, node, "font", _font.ToString());
            AppendXmlNode(xmlDoc, node, "FontSpacing", _FontSpacing.ToString());
            AppendXmlNode(xmlDoc, node, "LineSpacing", _LineSpacing.ToString());
            AppendXmlNode(xmlDoc, node, "DataBind", _DataBind);
            AppendXmlNode(xmlDoc, node, "Format", _Format);
            AppendXmlNode(xmlDoc, node, "DataType", _dataType.ToString());
            AppendXmlNode(xmlDoc, node, "PrintText", _PrintText);
            AppendXmlNode(xmlDoc, node, "Length", _Length.ToString());
            AppendXmlNode(xmlDoc, node, "Backgauge", _backgauge.ToString());
            AppendXmlNode(xmlDoc, node, "LineLength", _LineLength.ToString());
            return xmlEle;

        }
        /// <summary>
        /// The element for this control is named "AlritecLabel".
        /// </summary>
        public override XmlElement CreateXmlElement(XmlDocument xmlDoc)
        {
            return CheckXmlElement(xmlDoc, "AlritecLabel");
        }
        /// <summary>
        /// Base settings load first. Enum.Parse throws on a missing or unknown name. The two
        /// alignments are parsed ignoring case, but DataType is parsed case-sensitively.
        /// </summary>
        protected override void Load(Dictionary<String, object> dict)
        {
            base.Load(dict);
            _text = GetDictPropertyValue<String>(dict, "Text");
            _VerticalAlign = (VerticalType)Enum.Parse(typeof(VerticalType), GetDictPropertyValue<String>(dict, "VerticalAlign"), true);
            _HorizontalAlign = (HorizontalType)Enum.Parse(typeof(HorizontalType), GetDictPropertyValue<String>(dict, "HorizontalAlign"), true);
            _font = (Font)xmlStrToObj(GetDictPropertyValue<String>(dict, "font"));
            _FontSpacing = GetDictPropertyValue<float>(dict, "FontSpacing");
            _LineSpacing = GetDictPropertyValue<float>(dict, "LineSpacing");
            _DataBind = GetDictPropertyValue<string>(dict, "DataBind");
            _Format = GetDictPropertyValue<string>(dict, "Format");
            _dataType = (DataType)Enum.Parse(typeof(DataType), GetDictPropertyValue<String>(dict, "DataType"));
            _PrintText = GetDictPropertyValue<string>(dict, "PrintText");
            _Length = GetDictPropertyValue<int>(dict, "Length");
            _backgauge = GetDictPropertyValue<float>(dict, "Backgauge");
            _LineLength = GetDictPropertyValue<int>(dict, "LineLength");
        }
        protected override void Draw(PointF Location, Graphics graphics, bool isSix)
        {
            // Wrap width example: Size.Width 200 and margin 10 give lines no wider than 180.
            ZH zh=new ZH(
                _PrintText !=null? _PrintText: _text,
                Size.Width - _backgauge*2,
                _FontSpacing,
                _LineSpacing,
                _font,
                graphics);
                string[] aa=zh.GetZheHang();
            // This top-margin start is kept for any VerticalAlign other than Buttom or Middle.
            float y = Location.Y+this._backgauge;
            float x=0;
            // Right and Left anchor x at the inner edge of the margin; any other alignment uses
            // Location.X plus half the width.
            if (_HorizontalAlign == HorizontalType.Right)
                x = Location.X + Size.Width-this._backgauge;
            else if(_HorizontalAlign==HorizontalType.Left)
                x = Location.X + this._backgauge;
            else
                x = Location.X + Size.Width / 2;
            // Fit test example: 3 lines of height 20 with margin 5 need 60 + 10 = 70, which is
            // less than a height of 100, so every line is drawn.
            if (aa.Length* zh.Height+_backgauge*2 < Size.Height)
            {
                float f = 1;
                // For Buttom, y starts so that the last wrapped line ends at the bottom edge and
                // each later line steps downward, keeping the lines in order.
                if (_VerticalAlign == VerticalType.Buttom)
                {
                    // Example: Location.Y 0, height 100 and 3 lines of 20 give y = 40, so rows sit
                    // at 40, 60 and 80. No bottom margin is subtracted in this branch.
                    y = Location.Y + this.Size.Height - aa.Length * zh.Height;
                    f = 1.0f;
                }
                else if (_VerticalAlign == VerticalType.Middle)
                {
                    // Middle starts the first row at the vertical centre rather than centring the
                    // whole block.
                    y = Location.Y + Size.Height / 2;
                }
                for (int i = 0; i < aa.Length; i++)
                {
                    // Row i is placed i line heights below y; f stays 1, so the rows step down.
                    this.DrawString(aa[i], zh.Height, x, y + i * f * zh.Height, graphics, isSix);


                }
            }
            else
            {
                float f = 1;
                if (_VerticalAlign == VerticalType.Buttom)
                {
                    // In the overflow branch the rows that fit end one margin above the bottom
                    // edge, in order.
                    y = Location.Y + this.Size.Height - this._backgauge - Math.Min(aa.Length, (int)Math.Floor((Size.Height - _backgauge * 2) / (zh.Height))) * zh.Height;
                    // Example: Y 0, height 100, margin 10 and 4 fitting rows of 20 give y = 100 -
                    // 10 - 80 = 10.
                    f = 1.0f;
                }
                else if (_VerticalAlign == VerticalType.Middle)
                {
                    // f is 1 here, so this is the centre minus one margin.
                    y = Location.Y + Size.Height / 2-_backgauge * f * f;
                }
                // Rows drawn = min(lines, floor((height - 2·margin) / line height)). For example,
                // height 100, margin 10 and line height 20 allow 4 rows, so a 6-line text loses
                // its last 2 lines.
                for (int i = 0; i < Math.Min(aa.Length,(int)Math.Floor((Size.Height-_backgauge*2)/ (zh.Height))); i++)
                {
                    this.DrawString(aa[i], zh.Height, x, y + i *f* zh.Height, graphics, isSix);
                }
            }
        }
        /// <summary>
        /// Uses the same inner width as Draw but passes a null Graphics to the measurement.
        /// </summary>
        public string[] ZheHang(string text)
        {
            ZH zh = new ZH(text, Size.Width - _backgauge * 2, FontSpacing, LineSpacing, font, null);
            return zh.GetZheHang();
        }
        /// <summary>
        /// Splits a string into lines no wider than _width and records in Height the tallest line
        /// height plus line spacing, which Draw uses as the row pitch.
        /// </summary>
        public class ZH
        {
            private string _str;
            private float _width;
            private float _SizeSpacing;
            private float _LineSpacing;
            private Font _font;
            private Graphics _g;
            public List<listStr> list;
            public float Height;
            public ZH(string str,float width,float SizeSpacing,float LineSpacing,Font font,Graphics g)
            {
                _str=str;_width=width;_SizeSpacing=SizeSpacing;_LineSpacing=LineSpacing;_font=font;_g=g;
                Load();
            }
            /// <summary>
            /// Runs once from the constructor. Width accumulates per character. When it passes
            /// _width, the current line is closed without the last character, and that character
            /// starts the next line.
            /// </summary>
            private void Load()
            {
                list = new List<listStr>();
                string Test="";
                float width=0;
                Height= 0;

                foreach (char c in _str)
                {
                    string a;
                    if ((int)c != 13)
                    {
                        a = c.ToString();
                        // a is always one character, so the full spacing is added after each
                        // glyph.
                        width += CalcFontWidth(a, _font,_g).Width + _SizeSpacing/a.Length;
                    }
                    else
                    {
                        a = c.ToString();
                        // A carriage return (13) pushes the width past the limit to force a line
                        // break here.
                        width = _width + 10;
                    }
                    Test += a;



                    if (width > _width)
                    {
                        listStr ss=new listStr();
                        // The stored width excludes the character that overflowed.
                        ss.width = width - CalcFontWidth(a, _font,_g).Width - _SizeSpacing/a.Length;  ;
                        width = CalcFontWidth(a, _font,_g).Width + _SizeSpacing / a.Length; ;
                        // Drops the overflowing character, which moves to the next line or, for a
                        // carriage return, is discarded.
                        ss.Test = Test.Substring(0, Test.Length - 1);
                        list.Add(ss);
                        Height = Math.Max(Height, CalcFontWidth(ss.Test, _font, _g).Height + _LineSpacing);
                        if ((int)c == 13)
                        {
                            Test = "";
                        }
                        else
                            Test = c.ToString();
                    }
                }
                // Leftover text becomes the last line; an empty remainder adds no line.
                if (Test.Length != 0)
                {
                    listStr ss = new listStr();
                    ss.Test = Test;
                    list.Add(ss);
                    ss.width = width;
                    Height = Math.Max(Height, CalcFontWidth(ss.Test, _font, _g).Height + _LineSpacing);
                }
            }
            /// <summary>
            /// Each line is trimmed of surrounding whitespace and carriage returns.
            /// </summary>
            public string[] GetZheHang()
            {
                string[] ll = new string[list.Count];
                int i = 0;
                foreach (listStr item in list)
                    ll[i++]=item.Test.Trim().Trim('\r').Trim();
                return ll;
            }
            /// <summary>
            /// One wrapped line and its measured width.
            /// </summary>
            public class listStr
            {
                public string Test;
                public float width;
            }
        }
    }
}
