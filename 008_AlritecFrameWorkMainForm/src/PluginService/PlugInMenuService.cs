using System.Collections.Generic;

namespace Alritec.Framework.Plugin.Core.PluginService
{
    public class MenuItemStruct
    {
        public string Id;
    }

    /// <summary>
    /// The menu ids granted to the user, all and by page. No plugin of this build grants menus of
    /// the collaborative edition, so both lists are empty.
    /// </summary>
    public class PlugInMenuService
    {
        public static readonly PlugInMenuService Instance = new PlugInMenuService();

        public List<string> FindMenusByPageId(string pageId)
        {
            return new List<string>();
        }

        public List<string> GetSystemAllMenu()
        {
            return new List<string>();
        }
    }
}
