using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace Alritec.Framework.Plugin.Core.Plugin
{
    /// <summary>
    /// One element of a plugin file with its attributes and child elements. It reads the element the
    /// reader stands on and leaves the reader on its end tag (on the element itself when it is empty).
    /// </summary>
    internal class XmlTreeNode : TreeNode
    {
        private Dictionary<string, string> attributes = new Dictionary<string, string>();
        private string hintPath;

        internal XmlTreeNode(XmlTextReader reader, string hintPath)
        {
            this.hintPath = hintPath;
            this.Name = reader.LocalName;
            bool empty = reader.IsEmptyElement;
            while (reader.MoveToNextAttribute())
            {
                attributes[reader.LocalName] = reader.Value;
            }
            reader.MoveToElement();
            this.Text = attributes.ContainsKey("name") ? attributes["name"] : Name;
            if (empty)
            {
                return;
            }
            while (reader.Read() && reader.NodeType != XmlNodeType.EndElement)
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    Nodes.Add(new XmlTreeNode(reader, hintPath));
                }
            }
        }

        internal Dictionary<string, string> Attributes
        {
            get { return attributes; }
        }

        internal string HintPath
        {
            get { return hintPath; }
        }
    }

    /// <summary>
    /// One SQL statement of a SQLLIB file, named by its id. Leaves the reader on the element's end tag.
    /// </summary>
    internal class SqlNode : TreeNode
    {
        private string sql = string.Empty;

        internal SqlNode(XmlTextReader reader, string id)
        {
            this.Name = id;
            this.Text = id;
            if (!reader.IsEmptyElement)
            {
                sql = reader.ReadString();
            }
        }

        internal string Sql
        {
            get { return sql; }
        }
    }
}
