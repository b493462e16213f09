using System.Windows.Forms;

namespace Alritec.Framework.Plugin.Core
{
    /// <summary>
    /// Base of the program's ordinary windows; it adds nothing to Form.
    /// </summary>
    public class BaseForm : Form
    {
    }

    /// <summary>
    /// Base of the message, splash and small dialog windows.
    /// </summary>
    public class MessageBaseForm : Form
    {
        /// <summary>The button the user chose.</summary>
        public DialogResult ResultCode { get; set; }

        /// <summary>Sets the window caption.</summary>
        protected void SetFormText(string text)
        {
            Text = text;
        }
    }
}
