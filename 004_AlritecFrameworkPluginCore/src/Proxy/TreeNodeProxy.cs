/*
 * Turns a Function into a TreeNodeCommand labelled from its "label" property, with the nodes
 * already built for its children attached beneath it.
 */
using System.Collections;
using System.Windows.Forms;
using Alritec.Framework.Plugin.Core.Tree;
using Alritec.Framework.Plugin.Core.Plugin;
using Alritec.Framework.Plugin.Core.Util;
using log4net;

namespace Alritec.Framework.Plugin.Core.Proxy
{
    internal sealed class TreeNodeProxy : IProxy
    {
        /// <summary>
        /// A TreeNodeCommand with the function's label and its sub-items as child nodes.
        /// </summary>
        public object BuildFunction(object caller, Function function, ArrayList subItems)
        {
            string label;
            // A missing "label" entry leaves label null, so the node's Text is set to null.
            function.Properties.TryGetValue("label", out label);
            // subItems goes both to the constructor and, below, into Nodes; a null list is passed
            // through as it is.
            TreeNodeCommand node = new TreeNodeCommand(function, caller, subItems);
            node.Text = label;
            if (subItems != null)
            {
                // Every element must be a TreeNode, or ToArray(typeof(TreeNode)) throws
                // InvalidCastException.
                node.Nodes.AddRange((TreeNode[])subItems.ToArray(typeof(TreeNode)));
            }
            return node;
        }
    }
}
