using System.Collections.Generic;
using System.Reflection;
using Alritec.Framework.Plugin.Core.Util;
using log4net;

namespace Alritec.Framework.Plugin.Core
{
    public sealed class CoreStartup
    {
        private static string APP_NAME;
        private static string ROOT_NAME;
        private static readonly ILog log;
        private List<string> plugInFiles;

        public static void LoadProperty()
        {
        }

        public static void LoadPlugins(Assembly asm)
        {
        }

        private void AddPlugInsFromDirectory(string plugInDir)
        {
        }

        private void RunInitialization()
        {
        }

        static CoreStartup()
        {
            CoreStartup.NotifyInitializing();
            CoreStartup.NotifyInitialized();
            APP_NAME = "Alritec.FT.Begin.JSE";
            // ROOT_NAME gets the default only when no root name is preset; otherwise it keeps its
            // prior value.
            if (!CoreStartup.IsRootNamePreset())
            {
                ROOT_NAME = "EAIS";
            }
            // Assigned last in the static constructor, so the calls above run while log is still
            // null and must not write through it.
            log = LogUtil.GetLogger<CoreStartup>();
        }

        internal static bool IsRootNamePreset()
        {
            return true;
        }

        internal static void NotifyInitialized()
        {
        }

        internal static void NotifyInitializing()
        {
        }
    }
}
