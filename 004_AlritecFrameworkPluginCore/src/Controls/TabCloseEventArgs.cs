using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Alritec.Framework.Plugin.Core.Controls
{
    public delegate void TabCloseEventHandler(object sender, CancelEventArgs e);

    /// <summary>
    /// The tab page the user closed.
    /// </summary>
    public class TabCloseEventArgs : CancelEventArgs
    {
        public TabCloseEventArgs(TabPage tabPage)
        {
            TabPage = tabPage;
        }

        public TabPage TabPage { get; private set; }
    }

    /// <summary>
    /// Closes the open child window shown under a tab caption.
    /// </summary>
    internal sealed class LoaderManager
    {
        internal static readonly LoaderManager Instance = new LoaderManager();

        internal void RemoveChildForm(string text)
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.IsMdiChild && form.Text == text)
                {
                    form.Close();
                    return;
                }
            }
        }
    }
}
