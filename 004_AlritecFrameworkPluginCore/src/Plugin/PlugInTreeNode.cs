using System.Collections;
using System.Collections.Generic;

namespace Alritec.Framework.Plugin.Core.Plugin
{
    /// <summary>
    /// Node in the plug-in tree. It holds the functions placed at this node, and child nodes keyed
    /// by name.
    /// </summary>
    internal sealed class PlugInTreeNode
    {
        /// <summary>
        /// Dictionary keys are unique, so two children of one node can never share a name.
        /// </summary>
        private Dictionary<string, PlugInTreeNode> childNodes;
        private List<Function> functions;
        private bool isSorted;

        public PlugInTreeNode()
        {
        }

        internal Dictionary<string, PlugInTreeNode> ChildNodes
        {
            get
            {
                return null;
            }
        }

        internal List<Function> Functions
        {
            get
            {
                return null;
            }
        }

        internal ArrayList BuildChilds(object caller, bool isAll)
        {
            return null;
        }
    }
}
