namespace Alritec.Framework.Plugin.Core.Plugin
{
    /// <summary>Writes the user's operations to the log.</summary>
    public class UserOperateLogManager
    {
        private static readonly UserOperateLogManager instance = new UserOperateLogManager();
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(UserOperateLogManager));

        public static UserOperateLogManager getInstance()
        {
            return instance;
        }

        public void postOperate(string module, object data, string operate)
        {
            log.Info(module + ": " + operate + (data == null ? string.Empty : " " + data));
        }
    }
}
