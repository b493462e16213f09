using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using Alritec.Framework.Plugin.Core.Util;
using log4net;

namespace Alritec.Framework.Plugin.Core.Plugin
{
    /// <summary>
    /// PlugIn 的摘要说明
    /// </summary>
    public sealed class PlugIn
    {
        #region 变量定义

        /// <summary>
        /// 日志类
        /// </summary>
        private static readonly ILog log = LogUtil.GetLogger<PlugIn>();

        /// <summary>
        /// 类型-路径的对应
        /// </summary>
        /// <remarks>
        /// UI控件的类型有很多种，都有相应的路径，如主菜单下工具栏的路径=/MainForm/Toolbar，但主菜单下有工具栏按钮、菜单栏按钮、工具栏按钮的
        /// 下拉三种类型，因此需要把控件的类型与路径对应起来，如工具栏按钮下拉菜单对应的路径为：工具栏按钮下拉菜单的路径+/SubItems。
        /// </remarks>
        private static Dictionary<string, string> pathType;

        /// <summary>
        /// 插件文件
        /// </summary>
        private string plugInFileName;

        /// <summary>
        /// 属性列表
        /// </summary>
        private Dictionary<string, string> properties;

        /// <summary>
        /// 运行时间
        /// </summary>
        private List<Runtime> runtimes = new List<Runtime>();

        /// <summary>
        /// 插件路径
        /// </summary>
        private Dictionary<string, PlugInPath> paths = new Dictionary<string, PlugInPath>();

        /// <summary>
        /// 插件是否可用
        /// </summary>
        private bool enabled = true;

        /// <summary>
        /// 已创建函数对象
        /// </summary>
        private Dictionary<string, object> function_obj_catch = new Dictionary<string, object>();

        /// <summary>
        /// 引用该本插件的文件
        /// </summary>
        private List<string> sqlLib;
        #endregion

        #region 属性
        /// <summary>
        /// 插件文件
        /// </summary>
        internal string PlugInFileName
        {
            get { return plugInFileName; }
            set { plugInFileName = value; }
        }

        /// <summary>
        /// 属性列表
        /// </summary>
        internal Dictionary<string, string> Properties
        {
            get { return properties; }
        }

        /// <summary>
        /// 运行时间
        /// </summary>
        internal List<Runtime> Runtimes
        {
            get { return runtimes; }
            set { runtimes = value; }
        }

        /// <summary>
        /// 插件路径
        /// </summary>
        internal Dictionary<string, PlugInPath> Paths
        {
            get { return paths; }
        }

        /// <summary>
        /// 插件是否可用
        /// </summary>
        internal bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 加载插件
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        internal static PlugIn Load(object fileName)
        {
            // The XML reader is disposed on every path, including the early null return when the
            // root element is not AddIn.
            using (XmlTextReader reader = new XmlTextReader((string)fileName))
            {
                // Clearing the resolver stops the reader from fetching external DTDs or entities
                // named in the file.
                reader.XmlResolver = null;
                reader.WhitespaceHandling = WhitespaceHandling.Significant;

                // Skips the declaration, comments and processing instructions so the name check
                // below sees the first element.
                while (reader.NodeType != XmlNodeType.Element)
                {
                    reader.Read();
                }

                reader.MoveToContent();

                // Files whose root element is not AddIn yield null; InsertPlugIn drops a null, so
                // such a file is ignored without error.
                if (reader.LocalName != "AddIn")
                {
                    return null;
                }

                string hintPath = typeof(PlugIn).Namespace;
                // Parsing adds nodes to the shared PlugInTree while it reads, so the tree changes
                // before the file name is set.
                PlugIn plugIn = Load(reader, hintPath);
                plugIn.PlugInFileName = Path.GetFullPath((string)fileName);
                // SQL files are read only after the plug-in body, and each loads into the user
                // node path of the shared tree.
                plugIn.LoadSQLLIB(Path.GetFileName((string)fileName), hintPath);
                return plugIn;
            }
        }

        /// <summary>
        /// 加载SQLLIB到插件中
        /// </summary>
        /// <param name="filename">引用该资源的插件</param>
        /// <param name="hintpath">按此路径查找</param>
        internal void LoadSQLLIB(string filename, string hintpath)
        {
            // sqlLib is filled by the SQLLIB elements of the plug-in file; a null list is a silent
            // no-op.
            if (sqlLib != null)
            {
                foreach (string file in sqlLib)
                {
                    // A relative entry resolves against the folder of the plug-in file.
                    string id = Path.Combine(Path.GetDirectoryName(plugInFileName), file);
                    if (File.Exists(id))
                    {
                        // A bad SQL file is logged and skipped, so one broken file never stops the
                        // rest or the plug-in itself from loading.
                        try
                        {
                            using (XmlTextReader reader = new XmlTextReader(id))
                            {
                                reader.XmlResolver = null;
                                reader.WhitespaceHandling = WhitespaceHandling.Significant;

                                while (reader.NodeType != XmlNodeType.Element)
                                {
                                    reader.Read();
                                }

                                reader.MoveToContent();
                                // Any other root element is ignored without a log entry.
                                if (reader.LocalName == "SQLLIB")
                                    LoadSQL(reader);
                            }

                        }
                        catch (Exception e)
                        {
                            log.WarnFormat("无法加载文件[ '{0}' ],原因是：{1}", id, e.ToString());
                        }
                    }
                    else
                    {
                        log.WarnFormat("无法加载文件[ '{0}' ],因没有该文件", id);
                    }
                }
            }
        }

        /// <summary>
        /// 获取路径
        /// </summary>
        /// <param name="pathName">路径相对名称</param>
        /// <returns></returns>
        internal PlugInPath GetPlugInPath(string pathName)
        {
            PlugInPath inPath = null;

            // The static map is built lazily on first use and shared by all plug-ins; this first
            // build is not guarded against concurrent callers.
            if (pathType == null)
            {
                pathType = new Dictionary<string, string>();
                pathType.Add("menu", PlugInPath.MenuBarPath);
                pathType.Add("menustrip", PlugInPath.MenuBarPath);
                pathType.Add("toolstrip", PlugInPath.ToolonairiBarPath);
                pathType.Add("toolbutton", PlugInPath.ToolonairiBarPath);
                pathType.Add("ContextMenu", PlugInPath.ToolonairiBarPath);
            }

            // Paths are cached per plug-in, so repeat calls with the same name return the same
            // PlugInPath object.
            if (paths.ContainsKey(pathName))
            {
                inPath = paths[pathName];
            }
            else
            {
                // Names not in the type map go under the user node path; for example "foo" becomes
                // UserNodesPath + "foo".
                string path = PlugInPath.UserNodesPath + pathName;

                // Keys are case-sensitive: "menu" maps, but "Menu" falls through to a user node
                // path.
                if (pathType.ContainsKey(pathName))
                {
                    path = pathType[pathName];
                }

                inPath = new PlugInPath(path, this);
                paths.Add(pathName, inPath);
            }

            return inPath;
        }

        /// <summary>
        /// 创建函数对象
        /// </summary>
        /// <param name="className"></param>
        /// <returns></returns>
        internal object CreateFunctionObject(string className)
        {
            // Each class name gets one instance per plug-in, and later calls return that same
            // cached object.
            if (function_obj_catch.ContainsKey(className))
            {
                return function_obj_catch[className];
            }
            else
            {
                // The class is looked up in the plug-in's own assemblies first, then by Type.GetType,
                // which returns null for a name it cannot resolve; a type without a public
                // parameterless constructor makes CreateInstance throw; either way nothing is cached.
                object _obj = null;
                foreach (Runtime runtime in runtimes)
                {
                    if (_obj == null && runtime.LoadedAssembly != null && runtime.LoadedAssembly.GetType(className) != null)
                    {
                        _obj = runtime.CreateInstance(className);
                    }
                }
                if (_obj == null)
                {
                    _obj = Activator.CreateInstance(Type.GetType(className));
                }
                function_obj_catch.Add(className, _obj);
                return _obj;
            }

        }

        /// <summary>
        /// 获取引用本插件的插件
        /// </summary>
        internal List<string> SqlLib
        {
            get
            {
                return sqlLib;
            }
        }
        #endregion

        #region 内部方法
        /// <summary>
        /// 加载插件
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="hintPath"></param>
        /// <returns></returns>
        private static PlugIn Load(object reader, object hintPath)
        {
            PlugIn addIn = new PlugIn();

            InitPlugIn(reader, addIn, hintPath);

            return addIn;
        }

        /// <summary>
        /// 初始化插件
        /// </summary>
        /// <remarks>
        /// Plug-in file (*.addin beside the program):
        /// <code>
        /// &lt;AddIn&gt;
        ///   &lt;Runtime&gt;&lt;Import assembly="Alritec.Fwkp.Rzgl.dll"/&gt;&lt;/Runtime&gt;
        ///   &lt;SQLLIB file="Alritec.Fwkp.Rzgl.sql.xml"/&gt;
        ///   &lt;Properties name="Rzgl"/&gt;
        ///   &lt;Path path="menu"&gt;
        ///     &lt;Function name="Rzgl" type="menuItem" label="日志管理" class="Alritec.Fwkp.Rzgl.ENTRY.RzglMain"&gt;
        ///       &lt;Function name="Rzcx" type="menuItem" label="日志查询" class="Alritec.Fwkp.Rzgl.ENTRY.RzcxEntry"/&gt;
        ///     &lt;/Function&gt;
        ///   &lt;/Path&gt;
        /// &lt;/AddIn&gt;
        /// </code>
        /// Path: path "menu"/"menustrip" is the main menu (/MainForm/MenuBar), "toolstrip"/"toolbutton"
        /// the tool bar (/MainForm/Toolbar), any other name goes under /UserNodes/ (see GetPlugInPath).
        /// Each element inside it (any element name) is a Function: name (its id, also what
        /// insertafter/insertbefore name, comma separated), type (proxy: menuItem, toolbarItem,
        /// treeNode, treeNode_All, class), label (text shown), class (the command, an IBaseCommand,
        /// found in the Runtime assemblies); child elements are its sub-items. Runtime/Import assembly
        /// and SQLLIB file are relative to the .addin's folder; a SQLLIB file is
        /// &lt;SQLLIB&gt;&lt;SQL id=".."&gt;sql text&lt;/SQL&gt;&lt;/SQLLIB&gt;, read by PlugInTree.GetSql(id).
        /// </remarks>
        private static void InitPlugIn(object reader, object plugIn, object hintPath)
        {
            string hint = hintPath as string;
            XmlTextReader textReader = reader as XmlTextReader;
            PlugIn _plugIn = plugIn as PlugIn;

            if (null != _plugIn)
            {
                // The property map is replaced on every parse, so properties from an earlier load
                // are dropped.
                _plugIn.properties = new Dictionary<string, string>();

                // The loop stops at the first end tag, which is the closing AddIn tag once every
                // child has been consumed.
                while (textReader.Read())
                {
                    if (textReader.NodeType == XmlNodeType.Whitespace)
                        continue;

                    if (textReader.NodeType == XmlNodeType.EndElement)
                        break;

                    // Element names are matched case-sensitively; unknown elements fall through to
                    // default and are skipped.
                    switch (textReader.LocalName)
                    {
                        case "Path":
                            {
                                // Children of a Path element become Functions under the tree node
                                // of its path, and that node is created if it does not exist.
                                PlugInPath _path = _plugIn.GetPlugInPath(textReader.GetAttribute("path"));
                                if (!textReader.IsEmptyElement)
                                {
                                    PlugInPath.LoadPath(_path, textReader, "Path");
                                }
                            }
                            break;
                        case "Runtime":
                            List<Runtime> list = _plugIn.Runtimes;
                            // Each Runtime element adds a new entry, and its Import children write
                            // into that most recent entry.
                            list.Add(new Runtime());
                            while (textReader.Read())
                            {
                                if (textReader.NodeType == XmlNodeType.Whitespace)
                                    continue;
                                if (textReader.NodeType == XmlNodeType.EndElement)
                                    break;
                                switch (textReader.LocalName)
                                {
                                    case "Import":
                                        // When a Runtime holds several Import elements, the last
                                        // assembly attribute wins.
                                        _plugIn.Runtimes[_plugIn.Runtimes.Count - 1].FileName = textReader.GetAttribute("assembly");
                                        break;
                                }
                                if (!textReader.IsEmptyElement)
                                {
                                    textReader.Read();
                                    System.Diagnostics.Debug.Assert(textReader.NodeType == XmlNodeType.EndElement);
                                }
                            }
                            break;
                        case "Extension":
                            while (textReader.Read())
                            {
                                if (textReader.NodeType == XmlNodeType.Whitespace)
                                    continue;
                                if (textReader.NodeType == XmlNodeType.EndElement)
                                    break;
                                TreeNode _xmlnode = new XmlTreeNode(textReader, hint);
                                // Extension children always go under the fixed user node path,
                                // unlike Path children. XmlTreeNode leaves the reader on the child's
                                // end tag.
                                PlugInTree.GetTreeNode(PlugInPath.UserNodesPath).AddChild(_xmlnode);
                            }
                            break;
                        case "SQLLIB":
                            if (_plugIn.sqlLib == null)
                            {
                                _plugIn.sqlLib = new List<string>();
                            }
                            _plugIn.sqlLib.Add(textReader.GetAttribute("file"));
                            break;
                        case "Properties":
                            // Every attribute becomes a property; a repeated name overwrites the
                            // earlier value.
                            while (textReader.MoveToNextAttribute())
                            {
                                _plugIn.properties[textReader.LocalName] = textReader.Value;
                            }
                            // The reader must move back from the attributes to the element before
                            // IsEmptyElement can be checked.
                            textReader.MoveToElement();
                            if (!textReader.IsEmptyElement)
                            {
                                while (textReader.Read())
                                {
                                    if (textReader.NodeType == XmlNodeType.Whitespace)
                                        continue;
                                    if (textReader.NodeType == XmlNodeType.EndElement)
                                        break;
                                    // Child elements of Properties are read past and discarded.
                                    textReader.Read();
                                    System.Diagnostics.Debug.Assert(textReader.NodeType == XmlNodeType.EndElement);
                                }
                            }
                            break;
                        default:
                            // This Read steps onto the end tag of an unknown element, so the outer
                            // loop resumes at the next sibling.
                            if (textReader.NodeType == XmlNodeType.Element && !textReader.IsEmptyElement)
                            {
                                textReader.Read();
                                System.Diagnostics.Debug.Assert(textReader.NodeType == XmlNodeType.EndElement);
                            }
                            break;
                    }
                }
            }
        }

        private void LoadSQL(XmlTextReader reader)
        {
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Whitespace)
                    continue;
                if (reader.NodeType == XmlNodeType.EndElement)
                    break;
                // An element with an empty or missing id is logged and its node is not added.
                // SqlNode leaves the reader on the element's end tag.
                LoadSQLInfo(reader, reader.GetAttribute("id"));
            }
        }

        private void LoadSQLInfo(XmlTextReader reader, string id)
        {
            if (id != null && id != string.Empty)
            {
                SqlNode sqlNode = new SqlNode(reader, id);
                PlugInTree.GetTreeNode(PlugInPath.UserNodesPath).AddChild(sqlNode);
            }
            else
            {
                log.Warn("无法获取标识，标识为空");
            }
        }
        #endregion

    }
}
