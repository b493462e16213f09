using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace Alritec.Framework.Plugin.Core.Controls.PrintControl
{
    /// <summary>Common base of everything a print template holds.</summary>
    public abstract class AlritecPrintElement
    {
    }

    /// <summary>
    /// One element of a print template: name, position and size read from its XML element (attributes, plus a
    /// "Properties" child whose elements the subclasses read), child elements, drawing and writing back to XML.
    /// </summary>
    public class AlritecPrintControl : AlritecPrintElement
    {
        /// <summary>Pixels per inch that the design units (millimetres) convert to.</summary>
        public static float Dpi = 100f;

        protected string name;
        protected PointF location;
        protected int width;
        protected int height;
        protected List<AlritecPrintControl> _Childrens = new List<AlritecPrintControl>();
        private AlritecPrintControl parent;

        public string Name { get { return name; } set { name = value; } }
        public PointF Location { get { return location; } set { location = value; } }
        public int Width { get { return width; } set { width = value; } }
        public int Height { get { return height; } set { height = value; } }
        public SizeF Size { get { return new SizeF(width, height); } set { width = (int)value.Width; height = (int)value.Height; } }
        public List<AlritecPrintControl> Nodes { get { return _Childrens; } }

        /// <summary>The outermost panel this element belongs to.</summary>
        public AlritecPrintPanel Panel
        {
            get { return parent != null ? parent.Panel : this as AlritecPrintPanel; }
        }

        public AlritecPrintControl()
        {
        }

        /// <summary>Builds the child elements, then loads this element's settings; a null element loads nothing.</summary>
        public AlritecPrintControl(XmlElement xmlElement)
        {
            if (xmlElement == null)
                return;
            Dictionary<string, object> dict = new Dictionary<string, object>();
            foreach (XmlAttribute attribute in xmlElement.Attributes)
                dict[attribute.Name] = attribute.Value;
            foreach (XmlNode node in xmlElement.ChildNodes)
            {
                if (!(node is XmlElement))
                    continue;
                if (node.Name == "Properties")
                {
                    Dictionary<string, object> properties = new Dictionary<string, object>();
                    foreach (XmlNode property in node.ChildNodes)
                        if (property is XmlElement)
                            properties[property.Name] = property.InnerText;
                    dict["Properties"] = properties;
                }
                else
                {
                    AlritecPrintControl child = CreateControl(node, null);
                    child.parent = this;
                    _Childrens.Add(child);
                }
            }
            Load(dict);
        }

        /// <summary>
        /// Creates the element type the node names: its TypeFullName attribute, else the node name with "Alritec"
        /// read as "AlritecPrint" (AlritecLabel is AlritecPrintLabel); any other node (the Canvas) is a panel.
        /// </summary>
        public static AlritecPrintControl CreateControl(XmlNode node, Canvas canvas)
        {
            XmlAttribute typeName = node.Attributes["TypeFullName"];
            Type type = typeName != null ? Type.GetType(typeName.Value)
                : typeof(AlritecPrintControl).Assembly.GetType(typeof(AlritecPrintControl).Namespace + "." + node.Name.Replace("Alritec", "AlritecPrint"));
            if (type == null || !typeof(AlritecPrintControl).IsAssignableFrom(type) || type.GetConstructor(new Type[] { typeof(XmlElement) }) == null)
                type = typeof(AlritecPrintPanel);
            return (AlritecPrintControl)Activator.CreateInstance(type, node);
        }

        /// <summary>Draws an element tree onto a device context, starting at (x, y).</summary>
        public static void DrawImage(IntPtr hdc, float x, float y, AlritecPrintControl control, Dictionary<string, object> dict, ref int pageIndex, ref int rowIndex)
        {
            using (Graphics graphics = Graphics.FromHdc(hdc))
            {
                control.Print(new PointF(x, y), dict, graphics, false);
            }
        }

        /// <summary>Draws this element at its location relative to the given point, then its children.</summary>
        public virtual void Print(PointF Location, Dictionary<string, object> dict, Graphics graphics, bool isSix)
        {
            PointF point = new PointF(Location.X + location.X, Location.Y + location.Y);
            Draw(point, graphics, isSix);
            foreach (AlritecPrintControl child in _Childrens)
                child.Print(point, dict, graphics, isSix);
        }

        protected virtual void Draw(PointF Location, Graphics graphics, bool isSix)
        {
        }

        protected virtual void Load(Dictionary<string, object> dict)
        {
            name = GetDictValue<string>(dict, "Name");
            location = new PointF(GetDictValue<float>(dict, "X"), GetDictValue<float>(dict, "Y"));
            width = GetDictValue<int>(dict, "Width");
            height = GetDictValue<int>(dict, "Height");
        }

        protected virtual void OnSetText(string propertyName)
        {
        }

        public AlritecPrintControl getChildControl(int index)
        {
            return _Childrens[index];
        }

        public virtual XmlElement ToXmlNode(XmlDocument xmlDoc)
        {
            return CreateXmlElement(xmlDoc);
        }

        public virtual XmlElement CreateXmlElement(XmlDocument xmlDoc)
        {
            return CheckXmlElement(xmlDoc, GetType().Name.Replace("AlritecPrint", "Alritec"));
        }

        /// <summary>A new element of the given name with this element's settings, children and an empty "Properties" child.</summary>
        public XmlElement CheckXmlElement(XmlDocument xmlDoc, string elementName)
        {
            XmlElement element = xmlDoc.CreateElement(elementName);
            element.AppendChild(xmlDoc.CreateElement("Properties"));
            ToXmlProperty(xmlDoc, element);
            return element;
        }

        /// <summary>Writes name, location and size as attributes of the node and appends the children's nodes.</summary>
        public void ToXmlProperty(XmlDocument xmlDoc, XmlNode node)
        {
            XmlElement element = (XmlElement)node;
            element.SetAttribute("Name", name ?? "");
            element.SetAttribute("X", location.X.ToString(CultureInfo.InvariantCulture));
            element.SetAttribute("Y", location.Y.ToString(CultureInfo.InvariantCulture));
            element.SetAttribute("Width", width.ToString(CultureInfo.InvariantCulture));
            element.SetAttribute("Height", height.ToString(CultureInfo.InvariantCulture));
            foreach (AlritecPrintControl child in _Childrens)
                element.AppendChild(child.ToXmlNode(xmlDoc));
        }

        public void AppendXmlNode(XmlDocument xmlDoc, XmlNode node, string nodeName, string value)
        {
            XmlElement element = xmlDoc.CreateElement(nodeName);
            element.InnerText = value ?? "";
            node.AppendChild(element);
        }

        /// <summary>The value under the key converted to T (X, Y, Width, Height are invariant), or default(T) when absent.</summary>
        public static T GetDictValue<T>(Dictionary<string, object> dict, string key)
        {
            object value;
            if (dict == null || !dict.TryGetValue(key, out value) || value == null)
                return default(T);
            if (value is T)
                return (T)value;
            CultureInfo culture = (key == "X" || key == "Y" || key == "Width" || key == "Height") ? CultureInfo.InvariantCulture : CultureInfo.CurrentCulture;
            return (T)Convert.ChangeType(value, typeof(T), culture);
        }

        /// <summary>The value under the key in the "Properties" part of the settings.</summary>
        public static T GetDictPropertyValue<T>(Dictionary<string, object> dict, string key)
        {
            return GetDictValue<T>(GetDictValue<Dictionary<string, object>>(dict, "Properties"), key);
        }

        /// <summary>Reads back a value written with ToString: a Font ("[Font: Name=..., Size=...") or else the string itself.</summary>
        public object xmlStrToObj(string value)
        {
            Match font = Regex.Match(value ?? "", @"^\[Font: Name=(.*?), Size=([0-9.,]+)");
            if (font.Success)
                return new Font(font.Groups[1].Value, float.Parse(font.Groups[2].Value));
            return value;
        }

        /// <summary>Millimetres to pixels at Dpi.</summary>
        public float dpiChangeToPx(float mm)
        {
            return mm * Dpi / 25.4f;
        }

        /// <summary>Pixels at Dpi to millimetres.</summary>
        public float pxChangeToDpi(float px)
        {
            return px * 25.4f / Dpi;
        }

        protected static byte[] ToUTF8(string text)
        {
            return Encoding.UTF8.GetBytes(text ?? "");
        }
    }

    /// <summary>An element that holds others; the outermost one carries the print document.</summary>
    public class AlritecPrintPanel : AlritecPrintControl
    {
        private PrintDoc printDoc;

        public PrintDoc PrintDoc
        {
            get { return printDoc ?? (printDoc = new PrintDoc()); }
        }

        public AlritecPrintPanel()
        {
        }

        public AlritecPrintPanel(XmlElement xmlElement)
            : base(xmlElement)
        {
        }
    }

    /// <summary>What the elements of one printout share: the grid layout and named values kept between load and draw.</summary>
    public class PrintDoc
    {
        private readonly Dictionary<string, object> panelProperties = new Dictionary<string, object>();
        private readonly PrintOrientation printOrientation = new PrintOrientation();

        public PrintOrientation PrintOrientation { get { return printOrientation; } }

        public void addPanelProperty(string key, object value)
        {
            panelProperties[key] = value;
        }

        public object getPanelProperty(string key)
        {
            object value;
            panelProperties.TryGetValue(key, out value);
            return value;
        }
    }

    /// <summary>Grid layout of a printout.</summary>
    public class PrintOrientation
    {
        public GridColumnWidths GridColumnWidths = new GridColumnWidths();
        public Graphics GridHeadics;
        public int GridLeftPadding;
        public Font GridHeadFont = SystemFonts.DefaultFont;
    }

    /// <summary>Column widths by name; an unknown name is 0.</summary>
    public class GridColumnWidths : Dictionary<string, int>
    {
        public int getWidth(string name)
        {
            int value;
            TryGetValue(name ?? "", out value);
            return value;
        }
    }

    public static class PrintGraphicsExtensions
    {
        /// <summary>The height, in whole pixels, that the text takes in the default font.</summary>
        public static int getWidth(this Graphics graphics, string text)
        {
            return (int)Math.Ceiling(graphics.MeasureString(text, SystemFonts.DefaultFont).Height);
        }
    }

    /// <summary>Marks the property whose value is written into the element's XML attribute.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class SetNode2XmlAttribute : Attribute
    {
    }
}
