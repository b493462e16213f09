using System;

namespace Alritec.Framework.Plugin.Core.Controls
{
    /// <summary>The data of the menu that was clicked.</summary>
    public class MenuClickEventArgs : EventArgs
    {
        public MenuClickEventArgs(string menuText, string page, string pageDisplayMode, string dataKey, string menuActKey, string runStatus, bool checkRight)
        {
            MenuText = menuText;
            Page = page;
            PageDisplayMode = pageDisplayMode;
            DataKey = dataKey;
            MenuActKey = menuActKey;
            RunStatus = runStatus;
            CheckRight = checkRight;
        }

        public string MenuText { get; private set; }
        public string Page { get; private set; }
        public string PageDisplayMode { get; private set; }
        public string DataKey { get; private set; }
        public string MenuActKey { get; private set; }
        public string RunStatus { get; private set; }
        public bool CheckRight { get; private set; }
    }

    public class MenuHideClickEventArgs : EventArgs { }

    /// <summary>Hide is the bar's state before the click; the tool bar then shows all its tools when it was not hidden.</summary>
    public class HideClickEventArgs : EventArgs
    {
        public HideClickEventArgs(bool hide) { Hide = hide; }

        public bool Hide { get; private set; }
        public bool IsShowAll { get { return !Hide; } }
    }

    public enum NavigateToolScripImageType { HideToolBar, ShowToolBar, ShowToolBarBK, GlideBarStyle, BtnV10 }

    public enum NavigateToolScripStyle { UFIDAD, V70_Blue, V70_Silver, V70_Blue3D, V70_Black }
}
