/*
 * Builds navigation controls from menu definitions. The three Load overloads fill a tree view, a
 * navigation page or an Outlook bar. Each first checks that a named XML file exists in the
 * application directory, then takes the ArrayList that ObjectSharing holds under that file name
 * and passes it to NodeFactory. Only the tree-view overload falls back to the system plugin
 * manager when its file is absent. The private helpers turn MenuGroup and MenuCommand hierarchies
 * into NavigateMenuNode or OutlookBarNode trees by recursion.
 */
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Alritec.Framework.Plugin.Core.Controls.OutlookBar;
using Alritec.Framework.Plugin.Core.Controls;
using Alritec.Framework.Plugin.Core.Plugin;
using Alritec.Framework.Plugin.Core.Command;
using Alritec.Framework.Plugin.Core.Tree;

namespace Alritec.Framework.Plugin.Core
{
	/// <summary>
	/// Summary description for TreeLoader.
	/// 主要功能是用 compositeMenu.xml 来构建树
	/// </summary>
	public sealed class TreeLoader
	{

		public static void Load(AlritecTVW treeView, object owner, string plugInTreePath, bool isAll)
		{
			// Only the file's existence is checked; the node data comes from the object shared
			// under the same name.
			if (File.Exists(PathUtil.GetAppPath() + @"\compositeMenu.xml"))
			{
				NodeFactory factory = new NodeFactory();

				ArrayList nodes = (ArrayList)ObjectSharing.Get("compositeMenu.xml");
				factory.CreateTreeNodes(treeView.Nodes, nodes, owner, plugInTreePath, isAll);//nodeFactory是tree结构工具类
				// Guarded because the tree may be empty after CreateTreeNodes.
				if (treeView.TopNode != null)
					treeView.SelectedNode = treeView.TopNode.FirstNode;
			}
			else//只有当没有找到compositeMenu.xml的路径的时候才会用这个。
			{
				// In the fallback, the selection is set before the plugin manager loads, so it
				// reflects only nodes already in the tree at this point.
				if (treeView.TopNode != null)
					treeView.SelectedNode = treeView.TopNode.FirstNode;

				// A null or empty plugin path skips the plugin manager entirely and leaves the
				// tree as it was.
				if (plugInTreePath != null && plugInTreePath.Length > 0)
				{
					// The as-cast means a missing manager, or one of another type, skips tree
					// loading without an error.
					FirmPlugInManager pm = ObjectSharing.Get(PlugInManager.SYS_PLUGIN_MANAGER) as FirmPlugInManager;
					if (pm != null)
						pm.LoadTree(plugInTreePath, treeView);
				}
			}
		}

		public static void Load(NavigatePage navigatePage, object owner, string plugInTreePath, bool isAll)
		{
            NodeFactory factory = new NodeFactory();
            ArrayList nodes;
            /*
             * 在editFunctions.xml文件中识别如下标记：
             * SortIndex="0"表示“默认菜单”
             * SortIndex="1"表示“快捷菜单”
             * SortIndex="2"表示“个性菜单”
             */
            if (File.Exists(PathUtil.GetAppPath() + @"\editFunctions.xml"))
            {
                nodes = (ArrayList)ObjectSharing.Get("editFunctions.xml");
            }
            else
            {
                // Without editFunctions.xml the navigation page is left untouched.
                return;
            }
            factory.CreateNavigateTreeNodes(navigatePage.Root.Nodes, nodes, owner);
            // Publishing the root collection lets other code reach the navigation menu nodes
            // through ObjectSharing.
            ObjectSharing.Set("NavTreeViewItemRootCollection", navigatePage.Root.Nodes);  //用于插件直接增删快捷菜单
            // Selects the first top-level navigation node; this is null when no nodes were
            // created.
            navigatePage.SelectedNode = navigatePage.Root.FirstNode;
		}


        #region
        /// <summary>
        /// Returns null for anything that is not a MenuGroup; otherwise it builds a node titled
        /// from the group's "Text" property and fills it with its subgroups.
        /// </summary>
        private static NavigateMenuNode CreateNavigateNodes(object buildItems)
        {
            if (buildItems is MenuGroup)
            {
                MenuGroup menuGroup = (MenuGroup)buildItems;
                NavigateMenuNode navNode = new NavigateMenuNode(menuGroup.Property["Text"]);
                CreateNavigateSubNodes(navNode, menuGroup);
                return navNode;
            }
            return null;
        }

        /// <summary>
        /// Only MenuGroup children become nodes and MenuCommand items are skipped, so a group
        /// holding two subgroups and three commands yields exactly two child nodes.
        /// </summary>
        private static void CreateNavigateSubNodes(object navNode, object cmdNode)
        {
            if (cmdNode is MenuGroup)
            {
                MenuGroup menuGroup = (MenuGroup)cmdNode;
                foreach (object subItem in menuGroup.SubItems)
                {
                    NavigateMenuNode tvNode = null;
                    if (subItem is MenuGroup)
                    {
                        tvNode = CreateNavigateNodes(subItem);
                    }
                    if (tvNode != null)
                    {
                        if (navNode is NavigateMenuNode)
                            (navNode as NavigateMenuNode).Nodes.Add(tvNode);
                    }
                }
            }
        }
        #endregion

		/// <summary>
		/// There is no fallback here: if menu.xml is missing, the Outlook bar is left unchanged.
		/// </summary>
		public static void Load(OutlookBar outlookbar, object owner, string plugInTreePath, bool isAll)
		{
			if (File.Exists(PathUtil.GetAppPath() + @"\menu.xml"))
			{
				NodeFactory factory = new NodeFactory();
				ArrayList nodes = (ArrayList)ObjectSharing.Get("menu.xml");
				factory.CreateOutlookNodes(outlookbar, nodes, owner, plugInTreePath, isAll);
			}
		}


		private static OutlookBarNodeCollection CreateNodes(object buildItems)
		{ 
			if (buildItems is MenuGroup)
			{
				MenuGroup menuGroup = (MenuGroup)buildItems;
 				OutlookBarNodeCollection olnc = new OutlookBarNodeCollection();
 				CreateItems(olnc, menuGroup); 
				return olnc;
			}
 
			return null;
		}

		/// <summary>
		/// rootBar is either the top-level OutlookBarNodeCollection or an OutlookBarNode, and the
		/// type check below picks how a new node is attached.
		/// </summary>
		private static void CreateItems(object rootBar, object rootNode)
		{
			if (rootNode is MenuGroup)
			{
				MenuGroup menuGroup = (MenuGroup)rootNode;
				foreach (object subItem in menuGroup.SubItems)
				{
					OutlookBarNode tvNode = null;
					if (subItem is MenuGroup)
					{
						tvNode = new OutlookBarNode();
						tvNode.Text = ((MenuGroup)subItem).Property["Text"];
                        tvNode.MenuGroup = ((MenuGroup)subItem);
						// Children are filled depth-first before the group node itself is attached
						// to its parent.
						CreateItems(tvNode, subItem);
					}
					else if (subItem is MenuCommand)
					{
						MenuCommand menuCommand = (MenuCommand)subItem;
                        MenuCommandNode cmdNode = new MenuCommandNode(menuCommand);
                        tvNode = cmdNode;
					}
					if (tvNode != null)
					{
						// Only top-level nodes get a Tag, set to whatever the collection's Add
						// returns; nested nodes are added to their parent's Nodes without a Tag.
						if (rootBar is OutlookBarNodeCollection)
                            tvNode.Tag = ((OutlookBarNodeCollection)rootBar).Add(tvNode);
						else
							((OutlookBarNode)rootBar).Nodes.Add(tvNode);
					}
				}
			}
		}
	}
}
