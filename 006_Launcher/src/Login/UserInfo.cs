namespace Alritec.Framework.Startup.Login
{
    /// <summary>
    /// The logged-in user, as handed over in the login JSON.
    /// </summary>
    public static class UserInfo
    {
        /// <summary>是否管理员</summary>
        public static bool IsAdmin;

        /// <summary>用户名称</summary>
        public static string Yhmc;
    }
}
