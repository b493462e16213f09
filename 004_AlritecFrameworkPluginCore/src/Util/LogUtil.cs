using System;
using log4net;

namespace Alritec.Framework.Plugin.Core.Util
{
    /// <summary>
    /// log4net wrapper: a logger per class, plus static shortcuts that write through the LogUtil logger.
    /// </summary>
    public class LogUtil
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(LogUtil));

        public static ILog GetLogger<T>()
        {
            return LogManager.GetLogger(typeof(T));
        }

        public static void Debug(object message)
        {
            log.Debug(message);
        }

        public static void Warn(object message)
        {
            log.Warn(message);
        }

        public static void Error(object message)
        {
            log.Error(message);
        }

        public static void error(object message)
        {
            log.Error(message);
        }

        public void Info(object message)
        {
            log.Info(message);
        }
    }
}
