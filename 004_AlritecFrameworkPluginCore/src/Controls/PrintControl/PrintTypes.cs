using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Xml;

namespace Alritec.Framework.Plugin.Core.Controls.PrintControl
{
    public enum HorizontalType { Left, Center, Right }

    public enum VerticalType { Top, Middle, Buttom }

    public enum DataType { String, Date, Decimal }

    public delegate void PrintEvnet(object sender, EventArgs e);

    /// <summary>The print data handed to a print provider.</summary>
    public class PrintParams
    {
        public Dictionary<string, object> Dict;

        public PrintParams(Dictionary<string, object> dict)
        {
            Dict = dict;
        }
    }

    /// <summary>What a print provider gives back: a table for a grid, or a text.</summary>
    public class PrintContent
    {
        public DataTable dt;
        public string text;

        public static implicit operator string(PrintContent content)
        {
            return content == null ? null : content.text;
        }
    }

    /// <summary>A print provider: builds the content an element prints from the print data.</summary>
    public abstract class PrintPro
    {
        public abstract PrintContent getContent(PrintParams printParams);
    }

    public static class PrintFactory
    {
        /// <summary>Creates the print provider of the given (assembly-qualified) type name.</summary>
        public static object getCertainPrint(string typeName)
        {
            return Activator.CreateInstance(Type.GetType(typeName, true));
        }
    }

    /// <summary>
    /// Reads the print content file: PrintFile elements (Id, CanvasName, AssemblyName, ClassName) and ZheHang elements
    /// (Id, ConfigId, TempId), each keyed by Id.
    /// </summary>
    public class XmlToDictionary
    {
        private XmlDocument document;

        public Dictionary<string, PrintFileModel> ToDictionary(string path)
        {
            document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(path);
            return Read<PrintFileModel>("PrintFile");
        }

        public Dictionary<string, PrintZheHangModel> ToDictionaryZH()
        {
            return Read<PrintZheHangModel>("ZheHang");
        }

        private Dictionary<string, T> Read<T>(string elementName) where T : new()
        {
            Dictionary<string, T> dict = new Dictionary<string, T>();
            foreach (XmlElement element in document.GetElementsByTagName(elementName))
            {
                T item = new T();
                foreach (PropertyInfo property in typeof(T).GetProperties())
                    if (property.CanWrite && element.HasAttribute(property.Name))
                        property.SetValue(item, element.GetAttribute(property.Name), null);
                dict[element.GetAttribute("Id")] = item;
            }
            return dict;
        }
    }
}

namespace Alritec.Framework.Plugin.Core.Helper
{
    /// <summary>Where the JSON print templates lie: JsonPath + Id + JsonName.</summary>
    public static class PrintHelper
    {
        public static string JsonPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PrintTemplate") + Path.DirectorySeparatorChar;
        public static string JsonName = ".json";
    }
}

namespace Alritec.Framework.Plugin
{
    /// <summary>Images of the print screens: blank placeholders.</summary>
    public static class StaticResource
    {
        public static Image Printset
        {
            get { return new Bitmap(16, 16); }
        }
    }
}

namespace Alritec.Framework.Plugin.Core.Controls.AlritecControls
{
    /// <summary>Print header and footer settings, opened from the print preview.</summary>
    public class HeadFootSetForm : System.Windows.Forms.Form
    {
        public HeadFootSetForm()
        {
            Text = "打印参数";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        }
    }
}
