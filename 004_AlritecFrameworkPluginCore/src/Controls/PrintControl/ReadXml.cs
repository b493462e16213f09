/*
 * Holds one shared instance, created on first Get, that reads the print-content XML file next to
 * the executing assembly into two dictionaries: per-receipt print settings (dict) and line-wrap
 * lengths per printer model (ZheHang). The remaining members forward directly to dict.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Alritec.Framework.Plugin.Core.Util;
using System.Windows.Forms;
using System.Collections;
using Alritec.Framework.Plugin.Core.Properties;
using System.Reflection;
using log4net;

namespace Alritec.Framework.Plugin.Core.Controls.PrintControl
{
    public class ReadXml
    {
        /// <summary>
        /// Both paths are computed once per process from the assembly that contains this class.
        /// </summary>
        private static string location = Assembly.GetExecutingAssembly().Location;
        private static string path = Path.GetDirectoryName(location);
        private String ConfigFile; //配置文件
        protected ILog loger = log4net.LogManager.GetLogger("ReadXml");
        public Dictionary<string, PrintFileModel> dict;   //每张小票所含的各类信息
        public Dictionary<string, PrintZheHangModel> ZheHang;  //不同打印机型号对应的折行长度

        private static ReadXml rx = null;     //对象实例

        /// <summary>
        /// 自定义公开获取单例对象
        /// </summary>
        /// <returns></returns>
        public static ReadXml Get()
        {
            if(rx == null)
            {
                rx = new ReadXml();
            }
            return rx;
        }
        /// <summary>
        /// 私有构造函数
        /// </summary>
        private ReadXml()
        {
            // If the file is absent, dict and ZheHang stay null, and every forwarding member then
            // throws NullReferenceException.
            if (File.Exists(path + "\\打印内容配置文件.xml"))
            {
                ConfigFile = path + "\\打印内容配置文件.xml";
                XmlToDictionary parser = new XmlToDictionary();
                dict = parser.ToDictionary(ConfigFile);
                // The same parser instance is reused after ToDictionary has read the file.
                ZheHang = parser.ToDictionaryZH();
            }
        }

        public void Add(string key, PrintFileModel value)
        {
            // Adding an existing key throws, unlike the indexer setter.
            dict.Add(key, value);
        }

        public bool ContainsKey(string key)
        {
            return dict.ContainsKey(key);
        }

        public ICollection<string> Keys
        {
            get { return dict.Keys; }
        }

        public bool Remove(string key)
        {
            return dict.Remove(key);
        }

        public bool TryGetValue(string key, out PrintFileModel value)
        {
            return dict.TryGetValue(key, out value);
        }

        public ICollection<PrintFileModel> Values
        {
            get { return dict.Values; }
        }

        public PrintFileModel this[string key]
        {
            get
            {
                // Throws KeyNotFoundException for an unknown key; TryGetValue avoids this.
                return dict[key];
            }
            set
            {
                // Adds the key, or replaces the existing value.
                dict[key] = value;
            }
        }

        public void Add(KeyValuePair<string, PrintFileModel> item)
        {
            dict.Add(item.Key, item.Value);
        }

        public void Clear()
        {
            dict.Clear();
        }

        public int Count
        {
            get { return dict.Count; }
        }
    }
}
