/*
 * Keeps string settings in a static dictionary, loaded from and saved to an XML file in which each
 * child element of a root element holds one entry: its name is the key and its text is the value.
 * Initialize sets the directory, file name and root name and then reads the file. Load drops the
 * current entries and scans to the root element before collecting its children. GetValue and
 * GetRectangle read entries or return a default. SetValue changes entries in memory and can write
 * them out. SetRectangle and Save write every entry back to the same path.
 */
using System;
using System.Collections.Generic;
using log4net;
using System.Drawing;
using System.Xml;
using System.IO;

namespace Alritec.Framework.Plugin.Core.Util
{
    public class PropertyUtil
    {
        /// <summary>
        /// Used by LoadPropertiesFromFile to log any exception raised while reading the file.
        /// </summary>
        private static readonly ILog log = LogUtil.GetLogger<PropertyUtil>();

        /// <summary>
        /// All callers share this dictionary, and Load replaces it with a new one.
        /// </summary>
        private static Dictionary<string, string> properties = new Dictionary<string, string>();

        /// <summary>
        /// Initialize sets this and propertyFileName, and both Load and Save need them set before
        /// they build the file path.
        /// </summary>
        private static string configDirectory = null;

        private static string propertyFileName;

        /// <summary>
        /// Names the element whose children are the entries: reading looks for it, and writing uses
        /// it as the root.
        /// </summary>
        private static string propertyRootNodeName;

        private static int intCodeType = 0;

        private static string configVer;

        /**************************************
         * 从配置文件中获得图片的大小
         * @param key 
         * @param defaultValue
         * return 一个矩形区域
         * *************************************/
        public static Rectangle GetRectangle(string key, Rectangle defaultValue)
        {
            if (properties == null)
            {
                Load();
            }

            if (properties.ContainsKey(key) == true)
            {
                // The value is stored as "X;Y;Width;Height", so "10;20;300;200" gives a rectangle
                // at (10,20) that is 300 wide and 200 high; any parts after the fourth are
                // ignored.
                string[] array = properties[key].Split(new char[] { ';' });

                // Fewer than four parts, or a part that is not an integer, throws here and leaves
                // the default value in place.
                try
                {
                    defaultValue = new Rectangle(Convert.ToInt32(array[0]), Convert.ToInt32(array[1]), Convert.ToInt32(array[2]), Convert.ToInt32(array[3]));
                }
                catch
                {
                }
            }
            return defaultValue;
        }

        /**************************************
         * 将图片大小信息保存到配置文件中
         * @param key
         * @param value 图片的位置和大小
         * *************************************/
        public static void SetRectangle(string key, Rectangle value)
        {
            if (properties == null)
            {
                Load();
            }

            // Uses the same ';' order that GetRectangle parses, and writes the file on every call.
            properties[key] = value.X + ";" + value.Y + ";" + value.Width + ";" + value.Height;

            //保存到文件
            Save();
        }

        /**************************************
         * 根据key获得对应的value
         * @param key  健
         * @param defaultValue 默认值
         * return key对应的value值，或者有误，则为默认值
         * *************************************/
        public static string GetValue(string key, string defaultValue)
        {
            if (properties == null)
            {
                Load();
            }


            // Keys are matched exactly and are case-sensitive, following the dictionary's default
            // comparer.
            if (!properties.ContainsKey(key))
                return defaultValue;
            string retvalue = properties[key];
            return retvalue;
        }
        /**************************************
         * 根据key获得对应的value
         * @param key  健
         * return key对应的value值，或者有误，则为NULL
         * *************************************/
        public static string GetValue(string key)
        {
            if (properties == null)
            {
                Load();
            }


            if (!properties.ContainsKey(key))
                return null;

            string retvalue = properties[key];
            return retvalue;
        }

        /**************************************
        * 根据key设置对应的value保存到内存
        * @param key 健
        * @param Value 将要存储的值
        * *************************************/
        public static void SetValue(string key, string Value)
        {
            // Changes memory only, so the value reaches the file only when Save is called later.
            SetValue(key, Value, false);
        }

        /**************************************
         * 根据key设置对应的value保存到内存
         * @param Value 将要存储的值
         * @param persis 是否立即保存到文件中
         * *************************************/
        public static void SetValue(string key, string Value, bool persis)
        {
            if (properties == null)
            {
                Load();
            }


            properties[key] = Value;
            if (persis)
            {
                Save();
            }
        }

        /**************************************
         * 将配置保存到文件
         * *************************************/
        public static void Save()
        {
            // With no entries, no directory or file is touched, so an existing file is left as it
            // was.
            if (properties.Count == 0)
            {
                return;
            }

            if (!Directory.Exists(configDirectory))
            {
                Directory.CreateDirectory(configDirectory);
            }

            XmlDocument doc = new XmlDocument();
            XmlDeclaration docNode = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(docNode);

            XmlElement root = doc.CreateElement(propertyRootNodeName);
            foreach (string key in properties.Keys)
            {
                // Each key becomes an element name, so a key that is not a valid XML name makes
                // CreateElement throw.
                XmlElement element = doc.CreateElement(key);

                // Setting InnerText escapes markup characters, so values that contain '<' or '&'
                // survive the round trip.
                element.InnerText = properties[key];

                root.AppendChild(element);
            }

            doc.AppendChild(root);
            // A null encoding makes XmlTextWriter write UTF-8, and any existing file at the path
            // is overwritten.
            XmlTextWriter xmlstreamwriter = new XmlTextWriter(Path.Combine(configDirectory, propertyFileName), null);
            xmlstreamwriter.Formatting = System.Xml.Formatting.Indented;

            doc.Save(xmlstreamwriter);
            xmlstreamwriter.Flush();
            xmlstreamwriter.Close();
        }

        /// <summary>
        /// Both arguments must be non-null because ToString is called on them directly. Reads the
        /// file at once.
        /// </summary>
        internal static void Initialize(object configFileDirectory, object propertiesName, string rootNodeName)
        {
            configDirectory = configFileDirectory.ToString();
            propertyFileName = propertiesName.ToString();
            propertyRootNodeName = rootNodeName;
            // Load replaces the dictionary, so values set before this call are discarded.
            Load();
        }

        internal static Dictionary<string, string> ReadAttribute(object reader)
        {
            // Any argument that is not an XmlTextReader fails this cast.
            XmlTextReader xmlReader = (XmlTextReader)reader;
            Dictionary<string, string> attributes = new Dictionary<string, string>();
            for (int i = 0; i < xmlReader.AttributeCount; i++)
            {
                xmlReader.MoveToAttribute(i);
                attributes.Add(xmlReader.Name, xmlReader.Value);
            }
            // Moves the reader from the last attribute back to the element, so the caller can keep
            // reading from there.
            xmlReader.MoveToElement();
            return attributes;
        }

        /**************************************
         *将配置文件读取到内存
         * *************************************/
        private static void Load()
        {
            // Starting from an empty dictionary means a missing or unreadable file leaves no
            // entries, apart from those read before an error.
            properties = new Dictionary<string, string>();
            // The same path Save writes to.
            if (!LoadPropertiesFromFile(Path.Combine(configDirectory, propertyFileName)))
            {
                // Reached when the file is missing, has no root element, or throws while being
                // read.
                LogUtil.Warn("加载配置文件出错或者不存在,已生成缺省配置文件");
            }
        }

        /**************************************
         *将配置文件读取到内存
         * @param fileName 文件的路径名
         * @return 读取的成功(真或假)
         * *************************************/
        private static bool LoadPropertiesFromFile(object fileName)
        {
            bool flag = false;
            // A missing file returns false without logging an error.
            if (!File.Exists((string)fileName))
            {
                return false;
            }
            XmlTextReader xmlTextReader = null;
            try
            {
                xmlTextReader = new XmlTextReader((string)fileName);
                // With no resolver, external resources such as DTDs are not fetched.
                xmlTextReader.XmlResolver = null;
                // Dropping whitespace nodes keeps indentation out of the values that ReadString
                // returns.
                xmlTextReader.WhitespaceHandling = WhitespaceHandling.None;
                while (xmlTextReader.Read())
                {
                    // Takes the first element with the root name at any depth; the comparison uses
                    // the full name, including any prefix.
                    if (xmlTextReader.NodeType == XmlNodeType.Element && xmlTextReader.Name == propertyRootNodeName)
                    {
                        flag = true;
                        break;
                    }
                }
                if (flag)
                {
                    // At this point the reader sits on the root start tag, which ReadProperties
                    // expects.
                    ReadProperties(xmlTextReader, propertyRootNodeName);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                // Entries read before the exception stay in the dictionary.
                flag = false;
            }
            finally
            {
                if (xmlTextReader != null)
                {
                    xmlTextReader.Close();
                }
            }
            return flag;
        }

        private static void ReadProperties(object reader, object endElement)
        {
            XmlTextReader xmlReader = (XmlTextReader)reader;
            while (xmlReader.Read())
            {
                // A root written as a self-closing tag has no end tag, so reading then continues
                // to the end of the document.
                if (xmlReader.NodeType == XmlNodeType.EndElement && xmlReader.Name == (string)endElement)
                {
                    break;
                }
                if (xmlReader.NodeType == XmlNodeType.Element)
                {
                    string text = xmlReader.Name;
                    // For example, <Width>800</Width> stores "Width" → "800", and a later element
                    // with the same name overwrites the earlier value.
                    properties[text] = xmlReader.ReadString();
                }
            }
        }

        /// <summary>
        /// This helper and the two below return null for any input.
        /// </summary>
        private static byte[] getEncrptByteData(object data)
        {
            return null;
        }
        private static string getDecrptData(object data)
        {
            return null;
        }

        private static string GetStringByIntCode(object input, int intCode)
        {
            return null;
        }
    }
}
