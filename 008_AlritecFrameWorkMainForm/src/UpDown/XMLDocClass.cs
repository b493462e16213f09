using System.Windows.Forms;
using System.Xml;

namespace Alritec.Framework.MainForm.UpDown
{
    /// <summary>
    /// An XML document of the server exchange.
    /// </summary>
    internal class XMLDocClass
    {
        private XmlDocument doc = new XmlDocument();

        internal void LoadXml(string xml)
        {
            doc.LoadXml(xml);
        }

        internal XmlNode selectSingleNode(string xpath)
        {
            return doc.SelectSingleNode(xpath);
        }

        /// <summary>
        /// Starts a new document holding the elements of the path, e.g. "/Service/Request".
        /// </summary>
        internal void loadNamedXml(string path)
        {
            doc = new XmlDocument();
            XmlNode parent = doc;
            foreach (string name in path.Trim('/').Split('/'))
            {
                parent = parent.AppendChild(doc.CreateElement(name));
            }
        }

        internal XmlNode appendNode(string name, string value, XmlNode parent)
        {
            XmlElement node = doc.CreateElement(name);
            if (value != null)
            {
                node.InnerText = value;
            }
            return parent.AppendChild(node);
        }
    }

    internal static class MessageBoxExt
    {
        internal static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }

        internal static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}
