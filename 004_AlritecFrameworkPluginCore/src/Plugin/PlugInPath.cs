using Alritec.Framework.Plugin.Core.Util;
using System.Collections.Generic;
using System.Xml;

namespace Alritec.Framework.Plugin.Core.Plugin
{
    /// <summary>
    /// Groups the functions of one plug-in under a single named path. The constructor takes exactly
    /// one owning plug-in.
    /// </summary>
    internal sealed class PlugInPath
    {
        /// <summary>
        /// Shared by all paths and created once, when the type is first used.
        /// </summary>
        private static readonly object log;

        private object name;
        private object plugIn;
        private List<Function> functions = new List<Function>();

        /// <summary>Tree path of the main menu bar.</summary>
        internal static readonly string MenuBarPath = "/MainForm/MenuBar";

        /// <summary>Tree path of the main tool bar (sic).</summary>
        internal static readonly string ToolonairiBarPath = "/MainForm/Toolbar";

        /// <summary>Tree path under which user nodes, extensions and SQL nodes go; ends with "/".</summary>
        internal static readonly string UserNodesPath = "/UserNodes/";

        static PlugInPath()
        {
            log = LogUtil.GetLogger<PlugInPath>();
        }

        internal PlugInPath(string name, PlugIn plugIn)
        {
            this.name = name;
            this.plugIn = plugIn;
        }

        /// <summary>
        /// Reads the child elements up to the end tag endElement: each becomes a Function (its
        /// attributes are its properties) under this path in PlugInTree; the children of a
        /// non-empty element go under this path + "/" + its name.
        /// </summary>
        internal static void LoadPath(object plugInPath, object reader, object endElement)
        {
            PlugInPath path = (PlugInPath)plugInPath;
            XmlTextReader textReader = (XmlTextReader)reader;
            while (textReader.Read())
            {
                if (textReader.NodeType == XmlNodeType.EndElement && textReader.LocalName == (string)endElement)
                {
                    return;
                }
                if (textReader.NodeType != XmlNodeType.Element)
                {
                    continue;
                }
                string elementName = textReader.LocalName;
                bool empty = textReader.IsEmptyElement;
                Function function = new Function(path.PlugIn, textReader.GetAttribute("name"), PropertyUtil.ReadAttribute(textReader), true);
                path.Functions.Add(function);
                PlugInTree.GetTreeNode(path.Name).Functions.Add(function);
                if (!empty)
                {
                    LoadPath(new PlugInPath(path.Name + "/" + function.Id, path.PlugIn), textReader, elementName);
                }
            }
        }

        internal PlugIn PlugIn
        {
            get { return (PlugIn)plugIn; }
        }

        internal string Name
        {
            get { return (string)name; }
        }

        internal List<Function> Functions
        {
            get
            {
                return functions;
            }
        }
    }
}
