/*
 * Stores one node of the plugin tree: child nodes keyed by name, the functions registered at this
 * path, and WinForms tree nodes read from plugin files. BuildChilds sorts the function list once,
 * on its first call, and then builds each function's UI object through its proxy. Before that, it
 * recursively builds sub-items from the child node whose key equals the function's Id. Items that
 * come back null are dropped.
 */
using System.Collections;
using System.Collections.Generic;

namespace Alritec.Framework.Plugin.Core.Plugin
{
    internal sealed class PlugInTreeNode
    {
        private Dictionary<string, PlugInTreeNode> childNodes = new Dictionary<string, PlugInTreeNode>();
        private List<Function> functions = new List<Function>();
        /// <summary>
        /// Set after the first sort; later calls reuse the sorted list, and functions added after
        /// that stay in insertion order.
        /// </summary>
        private bool isSorted;

        public PlugInTreeNode()
        {
        }

        internal Dictionary<string, PlugInTreeNode> ChildNodes
        {
            get
            {
                return childNodes;
            }
        }

        internal List<Function> Functions
        {
            get
            {
                return functions;
            }
        }

        internal void AddChild(string name, PlugInTreeNode node)
        {
            // Dictionary.Add throws ArgumentException if a child with this name already exists.
            childNodes.Add(name, node);
        }

        /// <summary>Node read from a plugin file (an XmlTreeNode or a SqlNode).</summary>
        internal void AddChild(System.Windows.Forms.TreeNode node)
        {
            treeNodes.Add(node);
        }

        internal List<System.Windows.Forms.TreeNode> TreeNodes
        {
            get { return treeNodes; }
        }

        private List<System.Windows.Forms.TreeNode> treeNodes = new List<System.Windows.Forms.TreeNode>();

        internal ArrayList BuildChilds(object caller)
        {
            return BuildChilds(caller, false);
        }

        /// <summary>
        /// Builds the UI objects of this node's functions in InsertAfter/InsertBefore order; the
        /// functions of the child node named by a function's Id become its sub-items.
        /// </summary>
        internal ArrayList BuildChilds(object caller, bool isAll)
        {
            if (!isSorted)
            {
                foreach (Function function in functions)
                {
                    // Every function gets the unsorted list it sits in, before Sort replaces that
                    // list.
                    function.Siblings = functions;
                }
                // Replaces the list reference, so Functions returns the sorted list from now on.
                functions = new SortFunctions(functions).Sort();
                isSorted = true;
            }
            ArrayList items = new ArrayList();
            foreach (Function function in functions)
            {
                ArrayList subItems = null;
                // The null check is needed because ContainsKey throws on a null key. Without a
                // matching child, subItems stays null.
                if (function.Id != null && childNodes.ContainsKey(function.Id))
                {
                    // The recursion passes isAll through, so a whole subtree is built with the
                    // same proxy choice.
                    subItems = childNodes[function.Id].BuildChilds(caller, isAll);
                }
                object item = isAll ? function.BuildFunction_All(caller, subItems) : function.BuildFunction(caller, subItems);
                if (item != null)
                {
                    items.Add(item);
                }
            }
            return items;
        }
    }
}
