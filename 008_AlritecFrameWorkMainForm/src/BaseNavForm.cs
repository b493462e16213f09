using Alritec.Framework.Plugin.Core;

namespace Alritec.Framework.MainForm
{
    /// <summary>
    /// Base of the navigation pages; ParentPageId names the page whose menus the page shows.
    /// </summary>
    public class BaseNavForm : BaseForm
    {
        public string ParentPageId { get; set; }
    }
}
