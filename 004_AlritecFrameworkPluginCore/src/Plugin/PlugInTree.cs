using System;
using System.Collections.Generic;
using System.Collections;
using Alritec.Framework.Plugin.Core.Util;
using log4net;
using Alritec.Framework.Plugin.Core.Proxy;
using System.Windows.Forms;

namespace Alritec.Framework.Plugin.Core.Plugin
{
    /// <summary>
    /// PlugInTree 的摘要说明
    /// </summary>
    public sealed class PlugInTree
    {
        #region 变量定义

        /// <summary>
        /// 日志接口声明
        /// </summary>
        private static readonly ILog log = LogUtil.GetLogger<PlugInTree>();

        /// <summary>
        /// A single static root is shared by every plug-in and lives for the whole process.
        /// </summary>
        private static PlugInTreeNode rootNode = new PlugInTreeNode();

        /// <summary>
        /// This list only grows; calling RefreshLoad again adds new PlugIn objects without removing
        /// the old ones.
        /// </summary>
        private static List<PlugIn> plugIns = new List<PlugIn>();

        private static Dictionary<string, IProxy> proxys = new Dictionary<string, IProxy>();

        #endregion

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so each proxy key must be unique or the type
        /// initializer fails.
        /// </summary>
        static PlugInTree()
        {
            // Keys are the values of a function's "type" attribute in the .addin files.
            proxys.Add("class", new ClassProxy());
            proxys.Add("toolbarItem", new ToolbarItemProxy());
            proxys.Add("menuItem", new MenuItemProxy());
            proxys.Add("treeNode", new TreeNodeProxy());
            proxys.Add("treeNode_All", new TreeNodeProxy_All());
        }

        /// <summary>
        /// 刷新树
        /// </summary>
        public static void RefreshLoad()
        {
            // Re-parsing adds its nodes to the existing tree, so nodes from a previous load are
            // kept alongside the new ones.
            PlugInTree.Load(AssemblyParser.FindPlugIns());
        }

        #region 属性
        /// <summary>
        /// 插件列表
        /// </summary>
        internal static List<PlugIn> PlugIns
        {
            get { return plugIns; }
        }

        /// <summary>
        /// 代理列表
        /// </summary>
        internal static Dictionary<string, IProxy> Proxys
        {
            get { return proxys; }
            set { proxys = value; }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 加载插件
        /// </summary>
        /// <param name="plugInFiles"></param>
        internal static void Load(List<string> plugInFiles)
        {
            foreach (string fileName in plugInFiles)
            {
                // An exception from one file ends the loop, and the files after it are not loaded.
                InsertPlugIn(PlugIn.Load(fileName));
            }
        }

        /// <summary>
        /// 构造类型的所有子节点
        /// </summary>
        /// <param name="path">e.g. "/MainForm/MenuBar", "/MainForm/Toolbar", "/UserNodes/name"</param>
        /// <param name="caller">owner of the commands (the main window)</param>
        /// <returns>ToolStripMenuItem, ToolStripItem or TreeNodeCommand objects, by the functions' type</returns>
        public static ArrayList BuildChilds(object path, object caller)
        {
            string _path = path as string;
            return GetTreeNode(_path).BuildChilds(caller);
        }

        /// <summary>
        /// 返回指定路径的树节点
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        internal static PlugInTreeNode GetTreeNode(object path)
        {
            // A non-string argument becomes null here and makes the Split below throw.
            string _path = path as string;

            PlugInTreeNode tmp = rootNode;

            // Empty segments are skipped, so "/a//b/" and "a/b" reach the same node.
            string[] parts = _path.Split('/');

            //根据输入的路径生成相应的树形结构
            for (int i = 0; i < parts.Length; ++i)
            {
                string name = parts[i];

                if (name.Length == 0)
                {
                    continue;
                }

                // Missing nodes are created along the way, so this lookup never returns null.
                tmp = CreatePath(tmp, name);
            }

            return tmp;
        }

        /// <summary>
        /// SQL text of the SqlNode with the given id (read from the plugins' SQLLIB files), or null.
        /// </summary>
        internal static string GetSql(string id)
        {
            foreach (TreeNode node in GetTreeNode(PlugInPath.UserNodesPath).TreeNodes)
            {
                SqlNode sqlNode = node as SqlNode;
                if (sqlNode != null && sqlNode.Name == id)
                {
                    return sqlNode.Sql;
                }
            }
            return null;
        }

        /// <summary>
        /// 将插件插入到树中
        /// </summary>
        /// <param name="plugIn"></param>
        private static void InsertPlugIn(object plugIn)
        {
            PlugIn _plugIn = plugIn as PlugIn;

            if (null != _plugIn)
            {
                plugIns.Add(_plugIn);
            }
        }

        /// <summary>
        /// 生成指定路径的树节点。
        /// </summary>
        /// <param name="localRoot"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        private static PlugInTreeNode CreatePath(object localRoot, object path)
        {
            PlugInTreeNode ln = localRoot as PlugInTreeNode;
            string _path = path as string;

            PlugInTreeNode node;
            //查找其内的路径是否已经存在。
            if (ln.ChildNodes.ContainsKey(_path))
                node = ln.ChildNodes[_path];
            else
            {
                node = new PlugInTreeNode();
                ln.AddChild(_path, node);
            }
            return node;
        }

        #endregion
    }
}
