/*
 * Builds a WinForms control tree at runtime from an XML layout file and attaches handler methods
 * listed in a companion method file. Setting XMLPath fixes both file paths. When the panel's
 * parent changes and the layout file exists, LoadComponent parses it, snapshots each element's
 * attributes keyed by its XmlNode, clears the previous tree and lets LoadControlTree walk the
 * elements recursively. Each element becomes an object created by reflection from its type and
 * assmbly attributes. It is placed in its parent or in a split-container panel, receives its other
 * attributes as properties and, once named, is registered in the shared _controls table. Tool
 * strips and status strips build their items through LoadToolStripItem, strip and grid children
 * that match method-file entries are recorded in _dynamicMethods, and BindMethods runs last
 * because it resolves those entries through _controls, which only the finished tree has filled.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Drawing;
using System.Collections;
using Alritec.Framework.Plugin.Core.Util;

using System.Linq;
using System.ComponentModel;

namespace Alritec.Framework.Plugin.Core.Controls
{
    // Core.Control (ExceptionBox) is a namespace too, so the WinForms type is named here.
    using Control = System.Windows.Forms.Control;

    /// <summary>
    /// 从xml文件加载控件类
    /// </summary>
    public sealed class XmlComponentLoader : AlritecPNL
    {
        #region "定义软件的前景色和背后色"

        /// <summary>
        /// 背景色
        /// </summary>
        private Color _readBackColor;

        /// <summary>
        /// 前景色
        /// </summary>
        private Color _readForeColor;

        #endregion

        /// <summary>
        /// 存储所有定义控件
        /// </summary>
        private Hashtable _controls;

        /// <summary>
        /// 菜单项列表
        /// </summary>
        private IList menuItems;
        
        /// <summary>
        /// xml文件路径
        /// </summary>
        private string xmlPath;
        /// <summary>
        /// 窗体xml
        /// </summary>
        private string layoutPath;
        /// <summary>
        /// 方法xml
        /// </summary>
        private string methodPath;

        /// <summary>
        /// 动态方法
        /// </summary>
        private Hashtable _dynamicMethods;

        /// <summary>
        /// xml文件路径
        /// </summary>
        public string XMLPath
        {
            // Returns the path exactly as the setter stored it, so a relative value read back is
            // already joined to the program folder; it stays null until the setter has run.
            get
            {
                return xmlPath;
            }
            set
            {
                // A relative path (..\Config\...) is taken from the program's folder.
                if (!Path.IsPathRooted(value))
                    value = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, value);
                // The method file name is the full layout path with "_method.xml" appended after
                // its extension, so a layout named Main.xml pairs with Main.xml_method.xml in the
                // same folder.
                xmlPath = value;
                // xmlPath and layoutPath always hold the same value: ParseConfig loads layoutPath
                // and the item lookup through GetAttributes reads xmlPath, so both read the one
                // layout file.
                layoutPath = value;
                methodPath = value + "_method.xml";
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public XmlComponentLoader()
        {
            // 必须调用此成员
            InitializeComponent();
            // The tables are created before the ParentChanged subscription because the handler
            // clears and fills them as soon as the panel is given a parent.
            _controls = new Hashtable();
            _dynamicMethods = new Hashtable();
            menuItems = new ArrayList();
            // Nothing is built when XMLPath is set. The layout is read on each parent change,
            // including removal from a container, so XMLPath must be assigned before the panel is
            // first added to a container for that load to find the file.
            this.ParentChanged += XmlComponentLoader_ParentChanged;

        }
        /// <summary>
        /// 加载控件
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">参数</param>
        private void XmlComponentLoader_ParentChanged(object sender, EventArgs e)
        {
            // File.Exists returns false rather than throwing for a null, empty or unreadable path,
            // so a panel without XMLPath, or with a missing file, keeps whatever controls it
            // already holds; a present file rebuilds the whole tree on every parent change.
            if (IsExistXmlFile(layoutPath))
            {
                LoadComponent();
            }
        }

        /// <summary>
        /// 判断xml文件是否存在
        /// </summary>
        /// <param name="path">地址</param>
        /// <returns>是否存在</returns>
        private bool IsExistXmlFile(string path)
        {
            return File.Exists(path);
        }

        /// <summary>
        /// 加载根节点触发事件
        /// </summary>
        private void LoadComponent()
        {
            // ParseConfig swallows every load error and returns null, so a malformed layout ends
            // the load here, before ClearControl, and the previous tree stays on screen.
            XmlNode xn = ParseConfig(layoutPath);
            if (xn == null)
            {
                return;
            }

            // The snapshot is keyed by node reference, so LoadControlTree and LoadToolStripItem
            // find entries only for nodes of this same parsed document, never for nodes of another
            // parse of the file.
            Hashtable _attributes = new Hashtable();
            AddLayoutAttributes(xn, _attributes);
            // Clearing happens only after the parse succeeded; without it a second load would fail
            // in _controls.Add, because the names from the first load would still be keys.
            ClearControl();

            // 解析xml文件流构建控件树
            LoadControlTree(this, xn, _attributes);

            // Binding must follow the tree build, because GetControlByName reads _controls, which
            // LoadControlTree fills as it creates each named control.
            BindMethods();

        }

        /// <summary>
        /// Each element of the layout with its own attributes (type, assmbly, name, ...), keyed by the node.
        /// </summary>
        private void AddLayoutAttributes(XmlNode node, Hashtable attributes)
        {
            // Text and comment nodes have null Attributes and get no entry, which is how
            // LoadControlTree and LoadToolStripItem later recognise and skip them; an element with
            // no attributes still gets an empty table.
            if (node.Attributes == null)
                return;
            Hashtable att = new Hashtable();
            foreach (XmlAttribute attribute in node.Attributes)
                att[attribute.Name] = attribute.Value;
            // The key is the node object itself, so two elements with identical attributes stay
            // separate entries; each value maps attribute name to value text, for example type,
            // assmbly and name.
            attributes[node] = att;
            // The walk covers the whole document, including the children of strip elements, whose
            // entries LoadToolStripItem needs later.
            foreach (XmlNode child in node.ChildNodes)
                AddLayoutAttributes(child, attributes);
        }

        /// <summary>
        /// 加载事件
        /// </summary>
        private void BindMethods()
        {
            // _dynamicMethods is filled only by LoadToolStrip, LoadStatusStrip and LoadDataGrid
            // while the tree is built; each key is a child layout node and each value the matching
            // method-file entry.
            foreach (DictionaryEntry entry in this._dynamicMethods)
            {
                // key XMLNode value Hashtable
                string key = ((XmlNode)entry.Key).Attributes[0].Value;

                // The child's first attribute is read as the control name, so this lookup works
                // only when name is the first attribute written on the element; an unknown name
                // gives null from the Hashtable indexer.
                Control temp = GetControlByName(key) as Control;
                // Tool-strip items stored in _controls are not Controls, so the "as" cast yields
                // null and they are skipped here just like names that were never registered.
                if (temp == null)
                {
                    continue;
                }
                // BindControlMethods looks the name up in the method file afresh; the entry held
                // as this table's value is not passed on.
                BindControlMethods(temp);

            }
        }

        /// <summary>
        /// 加载控件
        /// </summary>
        /// <param name="ctrl">父控件</param>
        /// <param name="root">控件节点</param>
        /// <param name="attributes">属性字典</param>
        private void LoadControlTree(Control ctrl,
        XmlNode root, Hashtable attributes)
        {
            //////////////////////////////////////////////////////
            ////               splitContainer的处理           ////
            //////////////////////////////////////////////////////
            //splitContainer节点isSplitContenerNode
            if (IsSplitContenerNode(root))
            {
                //探测该节点对应的属性表
                if (null == attributes ||
                    false == attributes.Contains(root))
                {
                    return;
                }

                //获取节点对应的属性信息.
                Hashtable Atrb = (Hashtable)(attributes[root]);

                //1. 建立控件
                Type type = Type.GetType(Atrb["type"].ToString() + "," + Atrb["assmbly"].ToString());
                // The type string is the type attribute, a comma and the assmbly attribute. A
                // missing attribute makes ToString throw, and an unresolvable name makes
                // Type.GetType return null and Activator.CreateInstance throw; either way the
                // whole load stops.
                Object splitContainer = Activator.CreateInstance(type);

                //2.添加控件
                if (ctrl is SplitContainer)
                {
                    ((SplitContainer)ctrl).Panel2.Controls.Add((Control)splitContainer);
                }
                else
                {
                    // A split container nested inside another goes into the outer one's Panel2;
                    // under any other parent it is added to Controls directly, and the cast throws
                    // if the created type is not a Control.
                    ctrl.Controls.Add((Control)splitContainer);
                }

                //3.设置属性
                SetProperty(root.Attributes, (Control)splitContainer);

                //4.绑定时间
                BindControlMethods((Control)splitContainer);

                ////////////////////
                // 向控件列表添加控件 一定得是已经添加属性后的名称才是正确的名称
                if (((Control)splitContainer).Name.Length > 0)
                {
                    // Names must be unique across the whole layout, tool-strip items included:
                    // Hashtable.Add throws ArgumentException on a repeated name and aborts the
                    // load, while unnamed objects are kept out of the table.
                    this._controls.Add(((Control)splitContainer).Name.ToString(),
                    splitContainer);
                }
                ////////////////////

                //遍历子节点.
                foreach (XmlNode node in root.ChildNodes)
                {
                    // Children are built with the split container as parent, so the m_panel1 and
                    // m_panel2 tests in the general path find this element as their ParentNode.
                    LoadControlTree((Control)splitContainer, node, attributes);
                }

                // Returning here keeps the split element from being created a second time by the
                // general path below.
                return;
            }


            //探测该节点对应的属性表
            if (null == attributes ||
                false == attributes.Contains(root))
            {
                // Text and comment children end here, having no snapshot entry.
                return;
            }

            //获取节点对应的属性信息.
            Hashtable attribs = (Hashtable)(attributes[root]);

            //1. 建立控件
            Type type1 = Type.GetType(attribs["type"].ToString() + "," + attribs["assmbly"].ToString());
            // Same construction as for split containers: type="System.Windows.Forms.Button" with
            // assmbly="System.Windows.Forms" resolves
            // "System.Windows.Forms.Button,System.Windows.Forms".
            Object objctrl = Activator.CreateInstance(type1);

            //2.添加控件

            //2.1 检查该节点是否是splitcontenter的panel1节点,如果是则添加至其panel1中.
            if (IsSplitContenerPanel1Node(root, attribs["name"].ToString()))
            {

                //向SplitContainer的Panel1添加控件
                Type type = Type.GetType("Alritec.Framework.Plugin.FastInvoke120TaxPlugin.Controls.AlritecSPC,FastInvoke120TaxPlugin,Version=1.0.0.0");
                // The split type is resolved by a fixed assembly-qualified name, and its public
                // isPanel1 field is written on the parent before Controls.Add, so the value is in
                // place while that Add runs. Every panel child writes the field again, so it
                // always refers to the child being added; a missing name attribute already made
                // the test above throw.
                FieldInfo fieldInfo = type.GetField("isPanel1");
                fieldInfo.SetValue(ctrl, true);
                ctrl.Controls.Add((Control)objctrl);
            }

            //2.2 检查该节点是否是splitcontenter的panel2节点,如果是则添加至其panel2中.
            else if (IsSplitContenerPanel2Node(root, attribs["name"].ToString()))
            {
                //向SplitContainer的Panel2添加控件
                Type type = Type.GetType("Alritec.Framework.Plugin.FastInvoke120TaxPlugin.Controls.AlritecSPC,FastInvoke120TaxPlugin,Version=1.0.0.0");
                FieldInfo fieldInfo = type.GetField("isPanel1");
                // As for Panel1, but false marks the child for Panel2; if m_panel1 and m_panel2
                // name the same child, the Panel1 test runs first and wins.
                fieldInfo.SetValue(ctrl, false);
                ctrl.Controls.Add((Control)objctrl);
            }

            else
            {
                // Children of a split container that neither m_ attribute names also land here, in
                // the container's own Controls.
                ctrl.Controls.Add((Control)objctrl);
            }

            //4.设置属性
            SetProperty(root.Attributes, (Control)objctrl);

            //5.绑定时间
            BindControlMethods((Control)objctrl);


            ////////////////////
            // 向控件列表添加控件 一定得是已经添加属性后的名称才是正确的名称
            if (((Control)objctrl).Name.Length > 0)
            {
                // Controls and tool-strip items share this table, so a name used by both throws
                // here or in LoadToolStripItem, whichever is registered second.
                this._controls.Add(((Control)objctrl).Name.ToString(),
                objctrl);
            }
            ////////////////////

            //6.如果控件类型为相关类型，则添加其子控件.
            if (IsToolStripNode(root))
            {
                // Strip and grid elements take over their children: the recursion in the final
                // branch is skipped, so their child elements never become Controls.
                LoadToolStrip(root, (Control)objctrl, attributes);
            }
            else if (IsStatusStripNode(root))
            {
                // Checked after the ToolStrip test; the type comparisons are exact, so each
                // element takes at most one of these branches.
                LoadStatusStrip(root, (Control)objctrl, attributes);
            }
            else if (IsDataGridView(root))
            {
                // Grid children are only matched against method-file entries; no control or column
                // is created from them.
                LoadDataGrid(root, (Control)objctrl);
            }
            else
            {
                //7.遍历子节点.
                foreach (XmlNode node in root.ChildNodes)
                {
                    // Recursing with the new control as parent turns XML nesting into Controls
                    // nesting.
                    LoadControlTree((Control)objctrl, node, attributes);

                }
            }
        }

        /// <summary>
        /// 通过节点名称返回节点
        /// </summary>
        /// <param name="name">节点名称</param>
        /// <param name="type">类型</param>
        /// <param name="assmbly">程序集</param>
        /// <returns>节点</returns>
        private object GetControlByParas(string name, string type, string assmbly)
        {
            Hashtable xmlControls = GetAttributes(xmlPath);

            if (xmlControls != null)
            {
                IDictionaryEnumerator iterator = xmlControls.GetEnumerator();
                while (iterator.MoveNext())
                {
                    XmlNode m = (XmlNode)iterator.Key;
                    Hashtable set = (Hashtable)xmlControls[m];

                    if (set["name"] != null &&
                        ((string)set["name"]).ToUpper().Equals(name.ToUpper()) &&
                       set["type"] != null &&
                        ((string)set["type"]).ToUpper().Equals(type.ToUpper()) &&
                        set["assmbly"] != null &&
                        ((string)set["assmbly"]).ToUpper().Equals(assmbly.ToUpper()))
                    {
                        return m;

                    }
                }
            }

            return null;
        }

        /// <summary>
        /// 通过节点名称返回ToolStripItem
        /// </summary>
        /// <param name="name">节点名称</param>
        /// <param name="type">类型</param>
        /// <param name="assmbly">程序集</param>
        /// <returns>节点</returns>
        private ToolStripItem GetToolStripItemByParas(string name, string type, string assmbly)
        {
            Hashtable xmlControls = GetAttributes(xmlPath);

            if (xmlControls != null)
            {
                IDictionaryEnumerator iterator = xmlControls.GetEnumerator();
                while (iterator.MoveNext())
                {
                    XmlNode m = (XmlNode)iterator.Key;
                    Hashtable set = (Hashtable)xmlControls[m];

                    if (set["name"] != null &&
                        ((string)set["name"]).ToUpper().Equals(name.ToUpper()) &&
                       set["type"] != null &&
                        ((string)set["type"]).ToUpper().Equals(type.ToUpper()) &&
                        set["assmbly"] != null &&
                        ((string)set["assmbly"]).ToUpper().Equals(assmbly.ToUpper()))
                    {
                        continue;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// 设置属性
        /// </summary>
        /// <param name="attributes">属性内容</param>
        /// <param name="ctrl">控件</param>
        private void SetProperty(XmlAttributeCollection attributes, Control ctrl)
        {
            // Only non-element nodes have a null collection, and for them nothing is set.
            if (attributes != null)
            {
                // Attributes are applied in document order; SetValueToTag filters out the keys
                // that drive the layout itself.
                for (int i = 0; i < attributes.Count; i++)
                {
                    XmlAttribute attribute = (XmlAttribute)attributes.Item(i);
                    SetValueToTag(ctrl, attribute);
                }
            }
        }

        /// <summary>
        /// 设置属性值
        /// </summary>
        /// <param name="ctrl">控件</param>
        /// <param name="attribute">属性</param>
        private void SetValueToTag(Control ctrl, XmlAttribute attribute)
        {
            // type and assmbly were already used to create the control, and m_ attributes such as
            // m_panel1 address split-container children; these, tag and on never reach the
            // property setter. The comparison is case-sensitive, so an attribute written "Type"
            // would be passed on.
            if (attribute.Name.Equals("tag") ||
                attribute.Name.Equals("type") ||
                attribute.Name.Equals("assmbly") ||
                attribute.Name.StartsWith("m_") ||
                attribute.Name.Equals("on"))
            {
                return;
            }
            // A "$" value names a colour: for BackColor or ForeColor, compared ignoring case, the
            // text after "$" is kept in the colour fields, so "$Red" gives Color.FromName("Red"),
            // and an unknown name gives a colour whose ARGB components are all 0.
            if (attribute.Value.StartsWith("$"))
            {
                if (attribute.Name.ToUpper().Equals("BackColor".ToUpper()))
                {
                    _readBackColor = Color.FromName(attribute.Value.Substring(1));
                }

                if (attribute.Name.ToUpper().Equals("ForeColor".ToUpper()))
                {
                    _readForeColor = Color.FromName(attribute.Value.Substring(1));
                }
            }
            // Every attribute that passed the filter, "$" ones included, goes whole to
            // ReflectionUtil.SetPropertyValue, whose own conversion decides the property value.
            ReflectionUtil.SetPropertyValue(ctrl, attribute);

        }

        /// <summary>
        /// 获取xml
        /// </summary>
        /// <param name="configFile">地址</param>
        /// <returns>控件节点</returns>
        private XmlNode ParseConfig(string configFile)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // Clearing XmlResolver keeps the parser from resolving external resources, such as
                // DTDs, referenced by the file.
                doc.XmlResolver = null;
                doc.Load(configFile);

                // The root element itself is returned, so LoadComponent creates it as the single
                // direct child of this panel and builds everything else beneath it; the root
                // therefore needs type and assmbly attributes like any other element.
                return doc.DocumentElement;
            }
            catch
            {
                // Any failure, such as a missing file, bad XML or an access error, returns null,
                // which LoadComponent treats as having no layout.
                return null;
            }
        }

        /// <summary>
        /// 获取swf/ssf/lyt属性
        /// </summary>
        /// <param name="xmlSource">节点</param>
        /// <param name="nodename">节点名称</param>
        /// <returns>属性</returns>
        private Hashtable GetMethodAttributes(string xmlSource, string nodename)
        {
            // Stays null when the file is missing or no child qualifies, and every caller tests
            // for null. The Load below is not wrapped, so a malformed method file throws out of
            // the calling strip or grid loader and ends the load.
            Hashtable attributes = null;

            if (File.Exists(xmlSource))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(xmlSource);

                XmlElement root = xmlDoc.DocumentElement;

                // Only direct children of the root are read; deeper elements never become entries.
                foreach (XmlNode node in root.ChildNodes)
                {
                    // With an empty nodename each child first gains a name attribute holding its
                    // element name. The table then comes from the "name" branch, which loads the
                    // file again from disk and so keys entries by the name attributes stored in
                    // the file; with no children the result stays null.
                    if (nodename.Equals(""))
                    {
                        XmlAttribute attribute
                        = xmlDoc.CreateAttribute("name");
                        attribute.Value = node.Name;
                        node.Attributes.Append(attribute);

                        attributes = GetMethodAttributes(xmlSource, "name");
                    }
                    else if (node.Attributes[nodename] != null)
                    {
                        // The table is created lazily, so a result without matches stays null.
                        if (attributes == null)
                        {
                            attributes = new Hashtable();
                        }
                        Hashtable att = new Hashtable();

                        for (int i = 0; i < node.Attributes.Count; ++i)
                        {
                            // Every attribute of the child is copied by name; attribute names
                            // within one element are unique, so Add cannot collide.
                            att.Add(node.Attributes[i].Name, node.Attributes[i].Value);
                        }
                        // The key is the XmlAttribute object named by nodename, not the element or
                        // its text, and XmlAttribute derives from XmlNode, which is why callers
                        // cast these keys to XmlNode. For example, an entry with name="btnSave"
                        // on="Click" is keyed by its name attribute node and mapped to a table
                        // holding name and on.
                        attributes.Add(node.Attributes[nodename], att);
                    }
                }
            }

            return attributes;
        }

        /// <summary>
        /// 获取属性
        /// </summary>
        /// <param name="xmlSource">节点</param>
        /// <returns>属性</returns>
        private Hashtable GetAttributes(string xmlSource)
        {
            // Stays null unless a SubControl child is found, because only that branch assigns the
            // table.
            Hashtable attributes = null;
            if (File.Exists(xmlSource))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(xmlSource);

                XmlElement root = xmlDoc.DocumentElement;

                // Each recognised child of the root is folded into an attribute on the root
                // element of this in-memory copy; the file on disk is not changed.
                foreach (XmlNode node in root.ChildNodes)
                {
                    //只有swf/ssf/lyt三种类型的节点的属性才会被解析。
                    //根节点只会有一个子节点
                    if (node.Name.Equals("Name"))
                    {
                        XmlAttribute attribute
                        = xmlDoc.CreateAttribute("name");
                        // For example, a Name child with text mnuFile becomes name="mnuFile" on
                        // the root; Append replaces an attribute of the same name already on the
                        // root, so a later child wins.
                        attribute.Value = node.InnerText;
                        root.Attributes.Append(attribute);
                        continue;
                    }

                    if (node.Name.Equals("type"))
                    {
                        XmlAttribute attribute
                        = xmlDoc.CreateAttribute("type");
                        attribute.Value = node.InnerText;
                        root.Attributes.Append(attribute);
                        continue;
                    }

                    if (node.Name.Equals("assmbly"))
                    {
                        XmlAttribute attribute
                        = xmlDoc.CreateAttribute("assmbly");
                        attribute.Value = node.InnerText;
                        root.Attributes.Append(attribute);
                        continue;
                    }

                    if (node.Name.Equals("Properties"))
                    {
                        foreach (XmlNode inNode in node.ChildNodes)
                        {
                            // ImportNode into the same document clones the attribute, so the copy
                            // goes to the root and the original stays on its Properties child;
                            // only each child's first attribute is used.
                            XmlAttribute attribute
                            = (XmlAttribute)xmlDoc.ImportNode(inNode.Attributes.Item(0), true);
                            root.Attributes.Append(attribute);
                        }
                        continue;
                    }

                    if (node.Name.Equals("Event"))
                    {
                        XmlAttribute attributeOnce
                        = xmlDoc.CreateAttribute("on");
                        // The Event element needs at least two children: the first one's text must
                        // be exactly "MOUSECLICK", otherwise an exception is thrown, and the
                        // second one's text becomes the show attribute.
                        attributeOnce.Value = node.ChildNodes[0].InnerText;
                        if (attributeOnce.Value != "MOUSECLICK")
                            throw new System.Exception("xml file contains invalid 'event' property");
                        root.Attributes.Append(attributeOnce);
                        XmlAttribute attributeShow
                        = xmlDoc.CreateAttribute("show");
                        attributeShow.Value = node.ChildNodes[1].InnerText;
                        root.Attributes.Append(attributeShow);
                        continue;
                    }

                    if (node.Name.Equals("SubControl"))
                    {
                        // The root's source attribute must already be set, either in the file or
                        // by an earlier Properties child, and it names the file whose children are
                        // read keyed by their id attribute. If that file is missing or no child
                        // has an id, the table is null and the Add below throws
                        // NullReferenceException.
                        attributes = GetMethodAttributes(root.Attributes.GetNamedItem("source").Value, "id");
                        // The root itself is added with a null value, and returning here leaves
                        // any later children of the root unread.
                        attributes.Add(root, null);
                        return attributes;
                    }
                }
            }
            return attributes;
        }

        /// <summary>
        /// 判断菜单节点
        /// </summary>
        /// <param name="node">节点</param>
        /// <returns>菜单节点</returns>
        private bool IsMenuNode(XmlNode node)
        {
            if (node.Attributes == null)
            {
                return false;
            }
            XmlNode attribute = node.Attributes.GetNamedItem("type");
            if (attribute == null)
            {
                return false;
            }
            string typename = attribute.Value;
            return typename.Equals("System.Windows.Forms.MenuItem");
        }

        /// <summary>
        /// 加载菜单
        /// </summary>
        /// <param name="node">节点</param>
        /// <param name="pmi">菜单</param>
        private void LoadMenuItem(XmlNode node,
             ToolStripMenuItem pmi)
        {
            ToolStripMenuItem ctrl = (ToolStripMenuItem)this.GetControlByParas(node.Attributes.GetNamedItem("name").Value,
                node.Attributes.GetNamedItem("type").Value,
                node.Attributes.GetNamedItem("assmbly").Value);

            if (ctrl != null && pmi != null)
            {
                pmi.DropDownItems.Add(ctrl);
                foreach (XmlNode m in node.ChildNodes)
                {
                    LoadMenuItem(m, ctrl);
                }
                return;
            }

            ctrl = (ToolStripMenuItem)this.GetToolStripItemByParas(node.Attributes.GetNamedItem("name").Value,
                node.Attributes.GetNamedItem("type").Value,
                node.Attributes.GetNamedItem("assmbly").Value);
            if (ctrl != null)
            {
                return;
            }

            if (pmi != null)
            {

                ToolStripMenuItem cmi = new ToolStripMenuItem();
                //1.添加子菜单项
                pmi.DropDownItems.Add(cmi);

                //2.设置属性
                SetToolStripItemProperty(node.Attributes, cmi);

                string tag = (string)cmi.Tag;
                if (tag != null)
                {
                    menuItems.Add(cmi);
                }
                foreach (XmlNode m in node.ChildNodes)
                {
                    LoadMenuItem(m, cmi);
                }
            }
            else
            {
                if (this.MainMenuStrip == null)
                {
                    MenuStrip ms = new MenuStrip();
                    this.MainMenuStrip = ms;
                    this.Controls.Add(ms);
                }

                ToolStripMenuItem cmi = new ToolStripMenuItem();

                //1.添加子菜单项
                this.MainMenuStrip.Items.Insert(0, cmi);

                //2.设置属性
                SetToolStripItemProperty(node.Attributes, cmi);

                string tag = (string)cmi.Tag;
                if (tag != null)
                {
                    menuItems.Add(cmi);
                }
                foreach (XmlNode m in node.ChildNodes)
                {
                    LoadMenuItem(m, cmi);
                }
            }

        }

        /// <summary>
        /// 判断是否SplitContainer的Panel1节点
        /// </summary>
        /// <param name="node">节点</param>
        /// <param name="controlName">控件名称</param>
        /// <returns>是否Panel1节点</returns>
        private bool IsSplitContenerPanel1Node(XmlNode node, string controlName)
        {
            // A detached node has no parent. The document element's parent is the XmlDocument,
            // whose Attributes is null, so IsSplitContenerNode rejects it.
            if (node.ParentNode == null)
            {
                return false;
            }
            XmlNode parent = node.ParentNode;

            // True when the parent is a split-container element whose m_panel1 equals this child's
            // name exactly, case included; for example m_panel1="pnlLeft" on the parent matches
            // name="pnlLeft" on the child.
            return IsSplitContenerNode(parent) &&
                parent.Attributes.GetNamedItem("m_panel1") != null &&
                parent.Attributes.GetNamedItem("m_panel1").Value.Equals(controlName);
        }

        /// <summary>
        /// 判断是否SplitContainer的Panel2节点
        /// </summary>
        /// <param name="node">节点</param>
        /// <param name="controlName">控件名称</param>
        /// <returns>是否Panel2节点</returns>
        private bool IsSplitContenerPanel2Node(XmlNode node, string controlName)
        {
            if (node.ParentNode == null)
            {
                return false;
            }
            XmlNode parent = node.ParentNode;

            // The same rule applies to m_panel2.
            return IsSplitContenerNode(parent) &&
                parent.Attributes.GetNamedItem("m_panel2") != null &&
                parent.Attributes.GetNamedItem("m_panel2").Value.Equals(controlName);
        }

        /// <summary>
        /// 判断分割线控件
        /// </summary>
        /// <param name="node">节点</param>
        /// <returns>分割线</returns>
        private bool IsSplitContenerNode(XmlNode node)
        {
            if (node.Attributes == null)
            {
                return false;
            }
            XmlNode attribute = node.Attributes.GetNamedItem("type");
            if (attribute == null)
            {
                return false;
            }
            string typename = attribute.Value;
            // Only an exact, case-sensitive match of the full type name, written without an
            // assembly part, selects the split-container path; any other spelling goes through the
            // general path as an ordinary control.
            return typename.Equals("Alritec.Framework.Plugin.FastInvoke120TaxPlugin.Controls.AlritecSPC");
        }

        /// <summary>
        /// 判断ToolStrip控件
        /// </summary>
        /// <param name="node">节点</param>
        /// <returns>是否ToolStrip节点</returns>
        private bool IsToolStripNode(XmlNode node)
        {
            if (node.Attributes == null)
            {
                return false;
            }
            XmlNode attribute = node.Attributes.GetNamedItem("type");
            if (attribute == null)
            {
                return false;
            }
            string typename = attribute.Value;
            // The type name must match exactly, so a ToolStrip subclass written under its own name
            // is not recognised and its children go through the general recursion instead of
            // LoadToolStripItem.
            return typename.Equals("System.Windows.Forms.ToolStrip");
        }

        /// <summary>
        /// 判断StatusStrip控件
        /// </summary>
        /// <param name="node">节点</param>
        /// <returns>是否StatusStrip节点</returns>
        private bool IsStatusStripNode(XmlNode node)
        {
            if (node.Attributes == null)
            {
                return false;
            }
            XmlNode attribute = node.Attributes.GetNamedItem("type");
            if (attribute == null)
            {
                return false;
            }
            string typename = attribute.Value;
            // As with ToolStrip, the type must be written exactly as
            // System.Windows.Forms.StatusStrip.
            return typename.Equals("System.Windows.Forms.StatusStrip");
        }

        /// <summary>
        /// 判断DataGridView控件
        /// </summary>
        /// <param name="node">节点</param>
        /// <returns>是否DataGridView节点</returns>
        private bool IsDataGridView(XmlNode node)
        {
            if (node.Attributes == null)
            {
                return false;
            }
            XmlNode attribute = node.Attributes.GetNamedItem("type");
            if (attribute == null)
            {
                return false;
            }
            string typename = attribute.Value;
            // An exact match is needed again: a grid subclass written under its own type name does
            // not take the LoadDataGrid path.
            return typename.Equals("System.Windows.Forms.DataGridView");
        }

        /// <summary>
        /// 加载ToolStrip控件
        /// </summary>
        /// <param name="node">节点</param>
        /// <param name="ctrl">控件</param>
        /// <param name="attributes">属性字典</param>
        private void LoadToolStrip(XmlNode node, Control ctrl,
            Hashtable attributes)
        {
            //得到tag.
            Hashtable temp_method = GetMethodAttributes(methodPath, "");

            // Null when the method file is missing or has no entries; the items below are still
            // built, but none is recorded for binding.
            if (temp_method != null)
            {

                //Hash中存储的key是XMLNode value是属性
                foreach (DictionaryEntry item in temp_method)
                {
                    // key XMLNode value Hashtable
                    XmlNode key = (XmlNode)item.Key;

                    // Every method entry is compared with every child: a child matches when its
                    // first attribute's value equals the entry's name, so an entry with
                    // name="btnSave" matches a child whose first attribute is name="btnSave".
                    foreach (XmlNode node1 in node.ChildNodes)
                    {

                        //找到onClick匹配的方法
                        if (((Hashtable)temp_method[key])["name"].ToString().Equals(node1.Attributes[0].Value.ToString()))
                        {
                            // The child node is the key, so two method entries with the same name
                            // that match one child make Add throw ArgumentException.
                            _dynamicMethods.Add(node1, ((Hashtable)temp_method[key]));
                        }
                    }
                }

            }

            // Each child goes through LoadToolStripItem, which returns null for nodes without a
            // snapshot entry; these are left out.
            foreach (XmlNode n in node.ChildNodes)
            {
                ToolStripItem item = LoadToolStripItem(n, attributes);

                // ImageScalingSize is set inside the loop, so it becomes 32×32 only once an item
                // has been added; a strip without items keeps its default.
                if (item != null)
                {
                    ((ToolStrip)ctrl).Items.Add(item);
                    ((ToolStrip)ctrl).ImageScalingSize = new System.Drawing.Size(32, 32);
                }
            }
        }

        /// <summary>
        /// 加载StatusStrip控件
        /// </summary>
        /// <param name="node">节点</param>
        /// <param name="ctrl">控件</param>
        /// <param name="attributes">属性字典</param>
        private void LoadStatusStrip(XmlNode node, Control ctrl,
            Hashtable attributes)
        {
            //得到tag.
            Hashtable temp_method = GetMethodAttributes(methodPath, "");

            // Matching and recording work as in LoadToolStrip, but the strip's image scaling is
            // left as it is.
            if (temp_method != null)
            {

                //Hash中存储的key是XMLNode value是属性
                foreach (DictionaryEntry item in temp_method)
                {
                    // key XMLNode value Hashtable
                    XmlNode key = (XmlNode)item.Key;

                    foreach (XmlNode node1 in node.ChildNodes)
                    {

                        //找到onClick匹配的方法
                        if (((Hashtable)temp_method[key])["name"].ToString().Equals(node1.Attributes[0].Value.ToString()))
                        {
                            _dynamicMethods.Add(node1, ((Hashtable)temp_method[key]));
                        }
                    }
                }

            }
            foreach (XmlNode n in node.ChildNodes)
            {
                ToolStripItem item = LoadToolStripItem(n, attributes);
                // Items are appended in document order.
                if (item != null)
                {
                    ((StatusStrip)ctrl).Items.Add(item);
                }
            }
        }

        /// <summary>
        /// 加载DataGridView控件
        /// </summary>
        /// <param name="node">节点</param>
        /// <param name="ctrl">控件</param>
        private void LoadDataGrid(XmlNode node, Control ctrl)
        {
            //得到tag.
            Hashtable temp_method = GetMethodAttributes(methodPath, "");

            // Without a method file nothing is recorded for the grid's children.
            if (temp_method != null)
            {
                //Hash中存储的key是XMLNode value是属性
                foreach (DictionaryEntry item in temp_method)
                {
                    // key XMLNode value Hashtable
                    XmlNode key = (XmlNode)item.Key;

                    foreach (XmlNode node1 in node.ChildNodes)
                    {

                        //找到onClick匹配的方法
                        if (((Hashtable)temp_method[key])["name"].ToString().Equals(node1.Attributes[0].Value.ToString()))
                        {
                            // Each matching child becomes a key in _dynamicMethods. Because grid
                            // children are never created, BindMethods finds such a key as a
                            // Control only if a control of that name was registered elsewhere in
                            // the tree.
                            _dynamicMethods.Add(node1, ((Hashtable)temp_method[key]));
                        }
                    }
                }

                XmlNode m = node;
                Hashtable set = (Hashtable)temp_method[m];
                if (set != null && set["type"] != null &&
                    ((string)set["type"]).ToUpper().Contains("Alritec.Framework.Plugin.Core.Controls.AlritecDataGrid".ToUpper()))
                {
                    ((Alritec.Framework.Plugin.Core.Controls.AlritecDataGrid)ctrl).TaxInvoiceType = (string)set["taxInvoieType"];
                    ((Alritec.Framework.Plugin.Core.Controls.AlritecDataGrid)ctrl).DataGridCellEndEditEvent += new EventHandler<DataGridRowEventArgs>(AlritecDataGrid_DataGridCellEndEditEvent);
                    ((Alritec.Framework.Plugin.Core.Controls.AlritecDataGrid)ctrl).DataGridRowDbClickEvent += new EventHandler<DataGridRowEventArgs>(AlritecDataGrid_DataGridRowDbClickEvent);
                    ((Alritec.Framework.Plugin.Core.Controls.AlritecDataGrid)ctrl).DataGridRowClickEvent += new EventHandler<DataGridRowEventArgs>(AlritecDataGrid_DataGridRowClickEvent);
                    ((Alritec.Framework.Plugin.Core.Controls.AlritecDataGrid)ctrl).GoToPageEvent += new EventHandler<GoToPageEventArgs>(AlritecDataGrid_GoToPageEvent);
                }
                //Alritec MultiCombox控件数据项改变时的动态事件处理
                Hashtable set1 = (Hashtable)temp_method[m];
                if (set1 != null && set1["type"] != null &&
                    ((string)set1["type"]).ToUpper().Contains("Alritec.Framework.Plugin.Core.Controls.AlritecMultiCombox".ToUpper()))
                {

                    ((Alritec.Framework.Plugin.Core.Controls.AlritecMultiCombox)(ctrl)).OnSelectValue += new EventHandler(AlritecMultiCombox_AlritecDataChange);
                }
            }
        }

        /// <summary>
        /// 加载ToolStripItem
        /// </summary>
        /// <param name="node">节点</param>
        /// <param name="attributes">属性字典</param>
        /// <returns>控件</returns>
        private ToolStripItem LoadToolStripItem(XmlNode node,
                                                Hashtable attributes)
        {
            // Nodes without a snapshot entry, such as text or comments, return null, and the
            // callers skip them.
            if (!attributes.Contains(node))
            {
                return null;
            }

            Hashtable Atrb = (Hashtable)(attributes[node]);
            // The name, type and assmbly attributes are read from the live node, so an item
            // element missing any of them makes the Value access throw NullReferenceException.
            ToolStripItem ctrl
                = this.GetToolStripItemByParas(node.Attributes.GetNamedItem("name").Value,
                node.Attributes.GetNamedItem("type").Value,
                node.Attributes.GetNamedItem("assmbly").Value);
            //如果该控件已经存在，则不再创建新的控件
            if (ctrl != null)
            {
                return ctrl;
            }

            //1. 建立控件
            Type type = Type.GetType(Atrb["type"].ToString() + "," + Atrb["assmbly"].ToString());
            // The created type must derive from ToolStripItem, as with
            // type="System.Windows.Forms.ToolStripButton" and assmbly="System.Windows.Forms"; any
            // other type makes the cast throw InvalidCastException.
            ctrl = (ToolStripItem)Activator.CreateInstance(type);

            // 添加子节点
            foreach (XmlNode m in node.ChildNodes)
            {
                ToolStripItem item = LoadToolStripItem(m, attributes);
                // Sub-items are built before this item's properties are set, so they enter
                // _controls first. Any such child requires this item to be a
                // ToolStripDropDownItem, such as ToolStripMenuItem or ToolStripDropDownButton, or
                // the cast throws.
                if (item != null)
                {
                    ((ToolStripDropDownItem)ctrl).DropDownItems.Add(item);
                }
            }

            // 设置属性
            SetToolStripItemProperty(node.Attributes, ctrl);
            // The name comes from the name attribute applied just above; a name repeated across
            // items and controls throws ArgumentException.
            if (ctrl.Name.Length > 0)
            {
                this._controls.Add(ctrl.Name, ctrl);
            }

            return ctrl;
        }

        /// <summary>
        /// 设置属性
        /// </summary>
        /// <param name="attributes">属性内容</param>
        /// <param name="ctrl">控件</param>
        private void SetToolStripItemProperty(XmlAttributeCollection attributes,
                                              ToolStripItem ctrl)
        {
            if (attributes != null)
            {
                // Attributes are applied in document order; the filter sits in
                // SetValueToToolStripItemTag.
                for (int i = 0; i < attributes.Count; i++)
                {
                    XmlAttribute attribute = (XmlAttribute)attributes.Item(i);

                    SetValueToToolStripItemTag(ctrl, attribute);
                }
            }
        }

        /// <summary>
        /// 设置属性值
        /// </summary>
        /// <param name="ctrl">控件</param>
        /// <param name="attribute">属性</param>
        private void SetValueToToolStripItemTag(ToolStripItem ctrl,
                                                XmlAttribute attribute)
        {
            // The exclusions match SetValueToTag, but a "$" colour value is not captured into the
            // colour fields here.
            if (attribute.Name.Equals("tag") ||
            attribute.Name.Equals("type") ||
            attribute.Name.Equals("assmbly") ||
            attribute.Name.StartsWith("m_") ||
            attribute.Name.Equals("on"))
            {
                return;
            }

            // An attribute carries no attributes of its own: its text is converted like a control's.
            ReflectionUtil.SetPropertyValue(ctrl, attribute);
        }

        /// <summary>
        /// 转换属性值
        /// </summary>
        /// <param name="ctrl">控件</param>
        /// <param name="dataType">类型</param>
        /// <param name="dataValue">属性</param>
        /// <returns>属性值</returns>
        private object GetToToolStripItemValue(ToolStripItem ctrl,
                                        string dataType,
                                        string dataValue)
        {
            if (dataType.ToUpper().Equals("string".ToUpper()))
            {
                return dataValue;
            }

            string[] rdb;
            PropertyInfo pi;
            switch (dataType.ToUpper())
            {
                case "INT":
                    return Int32.Parse(dataValue);

                case "DOUBLE":
                    return Double.Parse(dataValue);

                case "ENU":
                    rdb = dataValue.Split('.');
                    pi = ctrl.GetType().GetProperty(rdb[0]);

                    return Enum.Parse(pi.PropertyType, dataValue.Substring(dataValue.IndexOf(".") + 1));
            }
            return null;
        }

        /// <summary>
        /// 加载事件
        /// </summary>
        /// <param name="control">节点</param>
        private void BindControlMethods(Control control)
        {
            // Re-reads the method file for this name. An unnamed control has Name "", which
            // matches the first entry lacking a name attribute, because GetAttribute returns an
            // empty string for a missing attribute.
            XmlAttributeCollection attr = this.GetDynamicMethodAttris(control.Name);

            // A matched entry without a type attribute makes this Value access throw; entries
            // whose type is exactly the data-grid type skip the subscriptions below but still get
            // their dynamic method.
            if (attr != null && !attr.GetNamedItem("type").Value.Equals("Alritec.Framework.Plugin.Core.Controls.AlritecDataGrid"))
            {
                // These subscriptions are made only for controls with a matching method entry, and
                // each handler forwards its event to Call under a key named after the event.
                control.HelpRequested += control_HelpRequested;
                // ComboBox and its subclasses also forward selection changes.
                if (control is ComboBox)
                {
                    ((ComboBox)control).SelectedValueChanged += ComboBox_SelectedValueChanged;
                    ((ComboBox)control).SelectedIndexChanged += ComboBox_SelectedIndexChanged;
                }
                control.FontChanged += control_FontChanged;
                control.ForeColorChanged += control_ForeColorChanged;
                control.BackColorChanged += control_BackColorChanged;
                control.TextChanged += control_TextChanged;
                control.GotFocus += control_GotFocus;
                control.LostFocus += control_LostFocus;
                control.Paint += control_Paint;
                control.PreviewKeyDown += control_PreviewKeyDown;
                control.Resize += control_Resize;
                control.TabStopChanged += control_TabStopChanged;
                control.VisibleChanged += control_VisibleChanged;
                control.TabIndexChanged += control_TabIndexChanged;
                control.SizeChanged += control_SizeChanged;
                control.Enter += control_Enter;
                control.Leave += control_Leave;
                control.KeyUp += control_KeyUp;
                control.KeyPress += control_KeyPress;
                control.KeyDown += control_KeyDown;
                control.MouseWheel += control_MouseWheel;
                control.MouseUp += control_MouseUp;
                control.MouseMove += control_MouseMove;
                control.MouseLeave += control_MouseLeave;
                control.MouseHover += control_MouseHover;
                control.MouseEnter += control_MouseEnter;
                control.MouseDown += control_MouseDown;
                control.MouseDoubleClick += control_MouseDoubleClick;
                control.MouseClick += control_MouseClick;
                control.Move += control_Move;
                control.DoubleClick += control_DoubleClick;
                control.Click += control_Click;
            }
            if (attr != null)
            {
                Hashtable att = new Hashtable();
                for (int i = 0; i < attr.Count; ++i)
                {
                    // The entry's attributes are copied by name; names within one element are
                    // unique, so Add cannot collide, and an absent key later reads as null.
                    att.Add(attr[i].Name, attr[i].Value);
                }

                // The control is the sender and no EventArgs are passed. dllname, on, method and
                // domain give the assembly, event, method and type, for example
                // dllname="Handlers", domain="Handlers.Save", method="OnSave", on="Click".
                DynamicCallMethod(control, null,
                 (string)att["dllname"],
                 (string)att["on"],
                 (string)att["method"],
                 (string)att["domain"]);
            }
        }

        /// <summary>
        /// 获取xml
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns>属性</returns>
        private XmlAttributeCollection GetDynamicMethodAttris(string name)
        {
            // Stays null when the file cannot be loaded or no entry matches.
            XmlAttributeCollection attri = null;
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            try
            {
                // The method file is parsed again on every call, once per created control and
                // again for each BindMethods entry; any load error returns null, meaning no
                // method.
                xmlDoc.Load(methodPath);
            }
            catch
            {
                return attri;
            }
            XmlElement root = xmlDoc.DocumentElement;
            IEnumerator enumt = root.ChildNodes.GetEnumerator();
            while (enumt.MoveNext())
            {
                // Every child of the root is cast to XmlElement, so a comment or text node there
                // throws InvalidCastException.
                XmlElement methods = (XmlElement)enumt.Current;
                // The first entry with an equal name wins; later entries with the same name are
                // ignored.
                if (name.CompareTo(methods.GetAttribute("name")) == 0)
                {

                    attri = methods.Attributes;
                    break;
                }
            }
            return attri;
        }

        /// <summary>
        /// 事件加载
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        /// <param name="dllPath">地址</param>
        /// <param name="eventName">事件名</param>
        /// <param name="methodName">方法名</param>
        /// <param name="domainName">类名</param>
        private void DynamicCallMethod(object sender, EventArgs e, string dllPath, string eventName, string methodName, string domainName)
        {
            // The handler class is constructed with Global.SysLogName as its only argument, so it
            // needs a public constructor taking that one value.
            object[] args = new object[] { Global.SysLogName };
            Assembly assembly = Assembly.Load(dllPath);
            //实例化domainName对应的类，找到methodName参数对应的方法并执行
            Type type = assembly.GetType(domainName);
            // An unknown domain makes assembly.GetType return null and CreateInstance throw
            // ArgumentNullException.
            object calc = Activator.CreateInstance(type, args);

            // The method runs once right here, at load time and with no arguments, before it is
            // attached to the event; an unknown or non-public method name makes GetMethod return
            // null and this line throw.
            type.GetMethod(methodName, BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance).Invoke(calc, null);

            // With ignoreCase true the method name is matched regardless of case, and with
            // throwOnBindFailure false a method whose signature does not fit the event's delegate
            // gives null instead of an exception. An event name the control's type does not expose
            // publicly makes GetEvent return null and this line throw.
            Delegate temp = Delegate.CreateDelegate(sender.GetType().GetEvent(eventName).EventHandlerType, calc, methodName, true, false);
            EventInfo evt = sender.GetType().GetEvent(eventName);
            // For example, on="Click" on a Button yields an EventHandler delegate, attached as a
            // normal += subscription would be.
            evt.AddEventHandler(sender, temp);

        }

        /// <summary>
        /// 获取控件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <returns>控件</returns>
        private string GetControlName(object sender)
        {
            XmlNode node = (XmlNode)this._dynamicMethods[sender];
            if (node == null)
            {
                return "";
            }
            if (node.ChildNodes.Count == 0)
            {
                return "";
            }
            XmlNode temp = node.ChildNodes.Item(0);
            if (temp == null)
            {
                return "";
            }
            return temp.InnerText.ToString();
        }

        /// <summary>
        /// 事件处理函数
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AlritecDataGrid_DataGridCellEndEditEvent(object sender, DataGridRowEventArgs e)
        {
            MessageBox.Show("从xml加载触发");
        }

        /// <summary>
        /// 事件处理函数
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AlritecDataGrid_DataGridRowDbClickEvent(object sender, DataGridRowEventArgs e)
        {
        }

        /// <summary>
        /// 事件处理函数
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AlritecDataGrid_DataGridRowClickEvent(object sender, DataGridRowEventArgs e)
        {
        }

        /// <summary>
        /// 事件处理函数
        /// 跳页时,显示数据的函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AlritecDataGrid_GoToPageEvent(object sender, GoToPageEventArgs e)
        {
        }


        /// <summary>
        /// Alritec MultiCombox的数据改变后的事件回调方法
        /// MultiCombox数据改变之后需要修改CommoditySelect界面的Tag值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AlritecMultiCombox_AlritecDataChange(object sender, EventArgs e)
        {
            MessageBox.Show("123");
        }

        /// <summary>
        /// 控件帮助
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="hlpevent">参数</param>
        private void control_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // A new HelpRequestedEventArgs is built from the mouse position alone.
            // hlpevent.Handled stays false, so WinForms passes the help request on to the parent
            // control.
            Call("_helpRequested",
             new HelpRequestedEventArgs(hlpevent.MousePos),
             sender);
        }

        /// <summary>
        /// 选择值改变
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void ComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            Call("_selectValueChanged", e, sender);
        }

        /// <summary>
        ///  索引改变
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Call("_selectIndexChanged", e, sender);
        }


        /// <summary>
        /// 字体改变
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void control_FontChanged(object sender, EventArgs e)
        {
            Call("_fontChanged", e, sender);
        }
        /// <summary>
        /// 前景色改变
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void control_ForeColorChanged(object sender, EventArgs e)
        {
            Call("_foreColorChanged", e, sender);
        }

        /// <summary>
        /// 背景色改变
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void control_BackColorChanged(object sender, EventArgs e)
        {
            Call("_backColorChanged", e, sender);
        }

        /// <summary>
        /// 文本改变
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void control_TextChanged(object sender, EventArgs e)
        {
            Call("_textChanged", e, sender);
        }

        /// <summary>
        /// 获取焦点
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void control_GotFocus(object sender, EventArgs e)
        {
            Call("_gotFocus", e, sender);

        }

        /// <summary>
        /// 失去焦点
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void control_LostFocus(object sender, EventArgs e)
        {
            Call("_lostFocus", e, sender);
        }

        /// <summary>
        /// 绘制
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void control_Paint(object sender, PaintEventArgs e)
        {
            if (Call("_paint",
            new PaintEventArgs(e.Graphics, e.ClipRectangle), sender) as
            Type[] != null)
            {
                Color c2;
                if (sender.GetType().GetProperty("BackColor") != null)
                {
                    c2 = (Color)(sender.GetType().GetProperty("BackColor").GetValue(sender, null));
                }
                else
                {
                    c2 = Com.Alritec.Util.USColor;
                }
                int c3;
                int c4;
                int c5;
                Color cmp = c2;
                c3 = cmp.R;
                c4 = cmp.G;
                c5 = cmp.B;
                if (c3 == 212 && c4 == 208 && c5 == 200)
                    return;
                else
                {
                    e.Graphics.FillRectangle(new SolidBrush(c2), this.ClientRectangle);
                }
            }

            // After each paint of a bound control the colour fields are reset to White and Black,
            // replacing values captured from "$" attributes.
            _readBackColor = Color.White;
            _readForeColor = Color.Black;

        }

        /// <summary>
        /// 预览按下
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void control_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            Call("_previewKeyDown", e, sender);
        }

        /// <summary>
        /// 改变大小
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void control_Resize(object sender, EventArgs e)
        {
            // Resize and SizeChanged are both bound, and a size change raises both, so it reaches
            // Call under _resize and under _sizeChanged.
            Call("_resize", e, sender);
        }


        /// <summary>
        /// tab改变
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void control_TabStopChanged(object sender, EventArgs e)
        {
            Call("_tabStopChanged", e, sender);
        }


        /// <summary>
        /// 显示状态改变
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void control_VisibleChanged(object sender, EventArgs e)
        {
            Call("_visibleChanged", e, sender);
        }

        /// <summary>
        /// 索引修改
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void control_TabIndexChanged(object sender, EventArgs e)
        {
            Call("_tabIndexChanged", e, sender);
        }

        /// <summary>
        /// 大小改变
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void control_SizeChanged(object sender, EventArgs e)
        {
            Call("_sizeChanged", e, sender);
        }

        /// <summary>
        /// 进入
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void control_Enter(object sender, EventArgs e)
        {
            Call("_enter", e, sender);
        }

        /// <summary>
        /// 离开
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void control_Leave(object sender, EventArgs e)
        {
            Call("_leave", e, sender);
        }

        /// <summary>
        /// 键弹起
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void control_KeyUp(object sender, KeyEventArgs e)
        {
            Call("_keyUp", e, sender);
        }

        /// <summary>
        /// 按键输入
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void control_KeyPress(object sender, KeyPressEventArgs e)
        {
            Call("_keyPress", e, sender);
        }

        /// <summary>
        /// 按键按下
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void control_KeyDown(object sender, KeyEventArgs e)
        {
            Call("_keyDown", e, sender);
        }

        /// <summary>
        /// 鼠标滚动
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void control_MouseWheel(object sender, MouseEventArgs e)
        {
            Call("_mouseWheel", e, sender);
        }

        /// <summary>
        /// 鼠标取消
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void control_MouseUp(object sender, MouseEventArgs e)
        {
            Call("_mouseUp", e, sender);
        }

        /// <summary>
        /// 鼠标移动
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void control_MouseMove(object sender, MouseEventArgs e)
        {
            Call("_mouseMove", e, sender);
        }

        /// <summary>
        /// 鼠标离开
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void control_MouseLeave(object sender, EventArgs e)
        {
            Call("_mouseLeave", e, sender);
        }

        /// <summary>
        /// 鼠标悬停
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void control_MouseHover(object sender, EventArgs e)
        {
            Call("_mouseHover", e, sender);
        }

        /// <summary>
        /// 鼠标进入
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void control_MouseEnter(object sender, EventArgs e)
        {
            Call("_mouseEnter", e, sender);
        }

        /// <summary>
        /// 鼠标按下
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void control_MouseDown(object sender, MouseEventArgs e)
        {
            Call("_mouseDown", e, sender);
        }

        /// <summary>
        /// 鼠标双击
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void control_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Call("_mouseDoubleClick", e, sender);
        }

        /// <summary>
        /// 鼠标点击
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void control_MouseClick(object sender, MouseEventArgs e)
        {
            // Click is bound as well, so on most controls a mouse click reaches Call under both
            // _mouseClick and _click.
            Call("_mouseClick", e, sender);
        }

        /// <summary>
        /// 移动控件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void control_Move(object sender, EventArgs e)
        {
            Call("_move", e, sender);
        }

        /// <summary>
        /// 双击
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void control_DoubleClick(object sender, EventArgs e)
        {
            // MouseDoubleClick is bound too, so on most controls a double click reaches Call under
            // both _mouseDoubleClick and _doubleClick.
            Call("_doubleClick", e, sender);
        }

        /// <summary>
        /// 点击
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void control_Click(object sender, EventArgs e)
        {
            Call("_click", e, sender);
        }


        /// <summary>
        /// 通过名称查找控件
        /// </summary>
        /// <param name="name">控件名称</param>
        /// <returns>控件对象</returns>
        public object GetControlByName(string name)
        {
            // Names are matched exactly and case-sensitively: an unknown name returns null, a null
            // name throws ArgumentNullException, and the result may be a Control or a
            // ToolStripItem.
            return _controls[name];
        }

        /// <summary>
        /// 通过名称查找控件
        /// </summary>
        /// <param name="name">控件名称</param>
        /// <typeparam name="T">类型</typeparam>
        /// <returns>控件对象</returns>
        public T GetControlByName<T>(string name)
        {
            // Contains guards the cast, so an unknown name gives default(T), which is null for a
            // reference type. A known name under the wrong T throws InvalidCastException, as in
            // GetControlByName<Button>("txtName") when txtName is a TextBox.
            if (_controls.Contains(name))
            {
                return (T)(_controls[name]);
            }
            return default(T);
        }

        /// <summary>
        /// 释放
        /// </summary>
        /// <param name="disposing">参数</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // base.Dispose also disposes the child controls still in Controls, including those
            // built from the layout.
            base.Dispose(disposing);

        }
        /// <summary>
        /// Menu strip made for the layout's top-level menu items.
        /// </summary>
        private MenuStrip MainMenuStrip { get; set; }

        /// <summary>
        /// Removes the controls of an earlier load before the layout is built again.
        /// </summary>
        private void ClearControl()
        {
            _controls.Clear();
            MainMenuStrip = null;
            // Controls.Clear removes the old controls from this panel without disposing them.
            this.Controls.Clear();
        }

        /// <summary>
        /// Hook of the forwarded control events, keyed like "_click". Layout handlers are bound
        /// directly by DynamicCallMethod, so no handler is kept under these keys and none runs.
        /// </summary>
        private object Call(string eventKey, EventArgs e, object sender)
        {
            return null;
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }

        /// <summary>
        /// 设计器所需的组件容器
        /// </summary>
        private IContainer components = null;

        #endregion // end region "Component Designer generated code"

    }
}
