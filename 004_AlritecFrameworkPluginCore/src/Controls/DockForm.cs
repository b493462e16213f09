using System.Windows.Forms;

namespace Alritec.Framework.Plugin.Core.Controls
{
    public enum DockState
    {
        Unknown,
        Float,
        Document,
        DockTop,
        DockLeft,
        DockBottom,
        DockRight,
        Hidden
    }

    /// <summary>
    /// A window that the main form shows as a tab or a side panel. A plain Form: TabText is its tab
    /// caption, ShowHint where it would dock, and with HideOnClose closing it only hides it.
    /// </summary>
    public class DockForm : Form
    {
        private string tabText;

        public string TabText
        {
            get { return tabText ?? Text; }
            set { tabText = value; }
        }

        public bool HideOnClose { get; set; }

        public DockState ShowHint { get; set; }

        public DockStyle DockStyle
        {
            get { return Dock; }
            set { Dock = value; }
        }

        public BorderStyle BorderStyle { get; set; }

        /// <summary>True while the window is open and showing.</summary>
        public bool HasShow()
        {
            return !IsDisposed && Visible;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (HideOnClose && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }
    }
}
