namespace Alritec.Framework.Plugin.Core.Util
{
    /// <summary>
    /// Lets the starting program hand the login user's data to the plugins that ask for it.
    /// </summary>
    public class ToolUtil
    {
        public delegate object[] GetLoginUserInfoDelegate();

        public static event GetLoginUserInfoDelegate GetLoginUserInfoEvent;
    }
}
