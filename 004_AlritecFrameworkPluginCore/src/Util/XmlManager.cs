/*
 * Reads and edits XML configuration files through one static XmlDocument that all methods share.
 * Each public method first calls GetXmlManager, which loads the named file into strXmlDoc when
 * that file is not the one currently held. It then selects nodes with searchKey as an XPath
 * expression. Read methods fill one of three static Hashtables, which are cleared at the start of
 * each call and returned as is. Edit methods change the node and save the whole document back to
 * fileName. Errors inside the try blocks come back as false or as EMPTY_HASH instead of
 * exceptions.
 */
using System.Xml;
using System;
using System.Collections;
using System.IO;

namespace Alritec.Framework.Plugin.Core.Util
{
    /// <summary>
    /// Both constructors are private and every field is static, so an instance holds no data of its
    /// own and only marks that a file has been requested.
    /// </summary>
    public class XmlManager
    {
        #region 字段
        /// <summary>
        /// Filled by LoadNodes during GetValue, keyed by the slash path from the document root to
        /// each element.
        /// </summary>
        private static Hashtable keyValuePairs; // 包含配置文件的key,value对。
        /// <summary>
        /// Result table of GetAttributes and GetAllAttributes; callers receive this same instance,
        /// so the next call to either method clears what they hold.
        /// </summary>
        private static Hashtable attributes; // 包含指定的指定节点属性的Hashtable。
        /// <summary>
        /// Result table of GetValues, shared with callers in the same way as attributes.
        /// </summary>
        private static Hashtable childValues; // 包含指定子节点内容的Hashtable。
        /// <summary>
        /// Cache keyed by the exact fileName string; entries are added and never removed.
        /// </summary>
        private static Hashtable managers = new Hashtable();
        /// <summary>
        /// Single shared instance returned whenever a read method catches an exception.
        /// </summary>
        private static Hashtable EMPTY_HASH = new Hashtable();
        /// <summary>
        /// The one document every static method reads and saves. It is replaced when a manager
        /// is constructed, and a cache hit in GetXmlManager for a different file loads that file
        /// again.
        /// </summary>
        static XmlDocument strXmlDoc;
        /// <summary>
        /// Path of the file whose content is in strXmlDoc; it changes only after a successful
        /// parse, and GetXmlManager compares it to decide whether to reload.
        /// </summary>
        static string strFileName = string.Empty;
        #endregion
        #region 构造方法 XmlManager()
        /// <summary>
        /// XmlManager默认构造方法。
        /// </summary>
        private XmlManager() { }
        private XmlManager(string fileName)
        {
            // For a missing file, or one that fails to parse, no static field changes, so
            // strXmlDoc keeps the previously loaded document (or null).
            if (File.Exists(fileName))
            {
                try
                {
                    StreamReader sr = new StreamReader(@fileName);
                    strXmlDoc = new XmlDocument();
                    // With no resolver, external DTDs and entities are not fetched while loading.
                    strXmlDoc.XmlResolver = null;
                    strXmlDoc.LoadXml(sr.ReadToEnd());
                    strFileName = fileName;
                    sr.Close();
                    // Each successful load replaces keyValuePairs with a new empty table.
                    keyValuePairs = new Hashtable();
                }
                catch
                {
                }
            }
        }
        #endregion

        #region 依据参数文件名查找XmlManger对象 GetXmlManager(string fileName)
        /// <summary>
        /// 实现配置文件的Singleton。
        /// </summary>
        /// <param name="fileName">配置文件名称</param>
        /// <returns>相应配置文件的XmlManger。</returns>
        public static XmlManager GetXmlManager(string fileName)
        {
            
                // The Hashtable indexer returns null for an unknown key, so the first request for
                // a name goes to the constructor branch.
                XmlManager xmlManager = (XmlManager)managers[fileName];
                if (xmlManager == null)
                {
                    xmlManager = new XmlManager(fileName);
                    // The manager is cached even when its file could not be loaded.
                    managers.Add(fileName, xmlManager);
                }
                else if (strFileName != fileName)
                {
                    // The new object is discarded; it is created only so the constructor reloads
                    // this file into the shared document. The cached manager is returned.
                    new XmlManager(fileName);
                }
                return xmlManager;
        }
        #endregion

        #region 依据参数读取配置文件的节点值 GetValue(string fileName,string searchKey)
        /// <summary>
        /// 依据节点名称来读取该节点内容。
        /// </summary>
        /// <param name="fileName">配置文件名称</param>
        /// <param name="searchKey">配置文件的节点</param>
        /// <returns>相应节点的内容。如果节点不存在，返回"Invalid"。</returns>
        public static string GetValue(string fileName, string searchKey)
        {
            // Init must run first because keyValuePairs is null until something creates it.
            Init();
            keyValuePairs.Clear();            
            GetXmlManager(fileName);
            // Null only while no file has ever loaded successfully.
            if (strXmlDoc == null)
                return "Invalid";
            XmlNode node = strXmlDoc.SelectSingleNode(searchKey);
            if (node != null)
            {
                // An empty parentPath makes LoadNodes build the key from the node's ancestors.
                LoadNodes(keyValuePairs, node, "");
                // The lookup succeeds only when searchKey equals the path LoadNodes builds, e.g.
                // "Root/SLH"; a form such as "//SLH" selects the same node but is stored as
                // "Root/SLH", so the indexer returns null.
                return (string)keyValuePairs[searchKey];
            }                        
            return "Invalid";
        }
        #endregion

        #region 依据参数修改指定节点值 SetValue(string fileName, string searchKey, string newValue)
        /// <summary>
        /// 依据节点名称来修改该节点内容。
        /// </summary>
        /// <param name="fileName">配置文件名称</param>
        /// <param name="searchKey">配置文件的节点</param>
        /// <param name="newValue">配置文件的节点相应的值</param>
        /// <returns>修改是否成功。</returns>
        public static bool SetValue(string fileName, string searchKey,
                                     string newValue)
        {
            try
            {
                GetXmlManager(fileName);
                XmlNode node = strXmlDoc.SelectSingleNode(searchKey);
                // Replaces the value of the node's first child, normally its text node:
                // <SLH>1</SLH> with newValue "2" becomes <SLH>2</SLH>. A node without children, or
                // no node at all, throws and gives false.
                node.ChildNodes.Item(0).Value = newValue;
                // The whole in-memory document is written out, including changes left by earlier
                // calls.
                strXmlDoc.Save(@fileName);
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region 依据参数修改XML指定节点值        SetXML(string fileName, string searchKey, string newValue)
        /// <summary>
        /// 修改XML指定节点值。
        /// </summary>
        /// <param name="fileName">配置文件名称</param>
        /// <param name="searchKey">配置文件的节点</param>
        /// <param name="newValue">配置文件的节点相应的值</param>
        /// <returns>修改是否成功。</returns>
        public static bool SetXML(string fileName, string searchKey,
                                     string newValue)
        {
            try
            {
                GetXmlManager(fileName);
                XmlNode node = strXmlDoc.SelectSingleNode(searchKey);
                // InnerXml parses newValue as markup and replaces all children; malformed markup
                // throws and the method returns false.
                node.InnerXml = newValue;
                strXmlDoc.Save(@fileName);
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region 依据参数修改指定节点属性 SetNodeAttribute(string fileName, string searchKey, string attrName, string attrNewValue)
        /// <summary>
        /// 依据参数修改指定节点属性。
        /// </summary>
        /// <param name="fileName">配置文件名称</param>
        /// <param name="searchKey">配置文件的节点</param>
        /// <param name="attrName">配置文件节点的属性名称</param>
        /// <param name="attrNewValue">配置文件节点的属性值</param>
        /// <returns>修改是否成功。</returns>
        public static bool SetNodeAttribute(string fileName, string searchKey
                                             , string attrName
                                             , string attrNewValue)
        {
            try
            {
                GetXmlManager(fileName);
                XmlNode node = strXmlDoc.SelectSingleNode(searchKey);
                // GetNamedItem gives null for an absent attribute; the next line then throws, so a
                // missing attribute is reported as false and is never created.
                XmlAttribute xa = (XmlAttribute)node.Attributes.GetNamedItem(
                                        attrName);
                xa.InnerText = attrNewValue;
                strXmlDoc.Save(@fileName);
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region 依据参数返回指定节点属性 GetAttributes(string fileName, string searchKey, string attrName, string attrValue)
        /// <summary>
        /// 依据参数返回指定节点属性。
        /// </summary>
        /// <param name="fileName">配置文件名称</param>
        /// <param name="searchKey">配置文件的节点</param>
        /// <param name="attrName">配置文件节点的属性名称</param>
        /// <param name="attrValue">配置文件节点的属性值</param>
        /// <returns> 包含指定的节点属性的Hashtable。		
        /// 如果节点不存在或没有属性，则返回"Empty Hashtable"。	
        /// </returns>
        public static Hashtable GetAttributes(string fileName, string searchKey
                                             , string attrName, string attrValue)
        {
            try
            {
                XmlNodeList nodeList;
                XmlNode node,cNode;
                XmlAttribute attr;

                Init();
                attributes.Clear();
                GetXmlManager(fileName);
                nodeList = strXmlDoc.SelectNodes(searchKey);
                // Example: <Item key="A" path="x"/> with attrName "path" and attrValue "A" yields
                // {path: x}.
                foreach(XmlNode nd in nodeList)
                {
                    node=nd;                    
                    foreach(XmlAttribute xa in node.Attributes)
                    {
                        // A match on any attribute value selects this node; it adds attrName's
                        // value only if the node has that attribute.
                        if(xa.Value==attrValue)
                        {
                            attr=node.Attributes[attrName];
                            if(attr!=null)				
                                attributes.Add(attrName,attr.Value);
                            break;
                        }
                        else if (node.FirstChild.NodeType==XmlNodeType.Text && 
                                ("CurrentUser".Equals(attrValue) 
                                    || "CurrentDomainMemberUser".Equals(attrValue)
                                    || "CurrentDomainUser".Equals(attrValue)
                                    || "CurrentLocalMachine".Equals(attrValue)
                                    || "CurrentLocalMachineUser".Equals(attrValue)))
                        {
                            // The value is looked up on the child element named attrValue instead
                            // of on the node itself.
                            cNode=node.SelectSingleNode(attrValue);
                            if(cNode!=null)
                            {
                                attr=cNode.Attributes[attrName];	 
                                if(attr!=null)		
                                    attributes.Add(attrName,attr.Value);
                            }
                            break;
                        }
                    }//end of foreach(XmlAttribute xa in node.Attributes)
                }//end of foreach(XmlNode nd in nodeList)
                return attributes;
            }
            catch
            {
                return EMPTY_HASH;
            }
        }
        #endregion

        #region 依据参数返回相应节点的所有属性 GetAllAttributes(string fileName, string searchKey)
        /// <summary>
        /// 依据参数返回相应节点的所有属性。
        /// </summary>
        /// <param name="fileName">配置文件名称</param>
        /// <param name="searchKey">配置文件的节点</param>
        /// <returns> 包含指定的节点属性的Hashtable。		
        /// 如果节点不存在或没有属性，则返回"Empty Hashtable"。	
        /// </returns>
        public static Hashtable GetAllAttributes(string fileName, string searchKey)
        {
            try
            {
                Init();
                GetXmlManager(fileName);
                attributes.Clear();
                // No matching node gives a null node, so the loop throws and EMPTY_HASH is
                // returned; a node without attributes yields the cleared, empty shared table.
                XmlNode node = strXmlDoc.SelectSingleNode(searchKey);
                foreach(XmlAttribute xa in node.Attributes)                
                    attributes.Add(xa.Name,xa.Value);                                
                return attributes;
            }
            catch
            {
                return EMPTY_HASH;
            }
        }
        #endregion

        #region 请求指定节点子节点的内容 GetValues(string fileName, string searchKey)
        /// <summary>
        /// 根据参数返回相应节点所有子节点的内容。
        /// </summary>
        /// <param name="fileName">配置文件名称</param>
        /// <param name="searchKey">配置文件的节点</param>
        /// <returns> 包含指定子节点内容的Hashtable。		
        /// 如果节点不存在或没有相应属性，则返回"Emtpy Hashtable"。	
        /// </returns>
        public static Hashtable GetValues(string fileName, string searchKey)
        {
            try
            {
                Init();
                childValues.Clear();
                GetXmlManager(fileName);
                XmlNode node=strXmlDoc.SelectSingleNode(searchKey);
                foreach(XmlNode nd in node.ChildNodes)
                {                
                    // A child whose first child is not text is treated as a group and its own
                    // children are flattened into the table. Example:
                    // <A><B>1</B><C><D>2</D></C></A> yields {B: 1, D: 2}.
                    if(nd.HasChildNodes && nd.FirstChild.NodeType != XmlNodeType.Text)
                    {
                        foreach(XmlNode cnd in nd.ChildNodes)				
                            childValues.Add(cnd.Name,cnd.InnerText);					
                    }
                    else
                    {
                        // Non-element children such as comments are added under their node name,
                        // e.g. "#comment". Any repeated name makes Add throw, so the whole call
                        // returns EMPTY_HASH.
                        childValues.Add(nd.Name,nd.InnerText);
                    }
                }                
                return(childValues);
            }
            catch
            {
                return EMPTY_HASH;
            }
        }
        #endregion

        #region 初始化并加载XML文件节点    Init(),LoadNodes(object keyValuePairs, object node, object parentPath)
        /// <summary>
        /// 初始化 keyValuePairs,childValues和attributes。		
        /// </summary>
        private static void Init()
        {
            // Creates each table once; only the constructor replaces keyValuePairs afterwards.
            if(keyValuePairs==null)			
                keyValuePairs=new Hashtable();			
            if(childValues == null) 			
                childValues=new Hashtable();						
            if(attributes == null) 			
                attributes=new Hashtable();			
        }

        /// <summary>
        /// Stores the text of the node and of each element below it under its path from the
        /// document root, e.g. &lt;Root&gt;&lt;SLH&gt;1&lt;/SLH&gt;&lt;/Root&gt; gives "Root" and "Root/SLH".
        /// </summary>
        private static void LoadNodes(object keyValuePairs, object node, object parentPath)
        {
            XmlNode xmlNode = (XmlNode)node;
            string path = (string)parentPath;
            // An empty path marks the top call, so the prefix is built by walking up until the
            // parent is no longer an element, i.e. the XmlDocument.
            if (path.Length == 0)
            {
                for (XmlNode parent = xmlNode.ParentNode; parent is XmlElement; parent = parent.ParentNode)
                {
                    path = parent.Name + "/" + path;
                }
            }
            path += xmlNode.Name;
            ((Hashtable)keyValuePairs)[path] = xmlNode.InnerText;
            foreach (XmlNode child in xmlNode.ChildNodes)
            {
                // Only elements recurse; text and comment nodes are already covered by their
                // parent's InnerText.
                if (child is XmlElement)
                {
                    LoadNodes(keyValuePairs, child, path + "/");
                }
            }
        }
        #endregion
    }
}
