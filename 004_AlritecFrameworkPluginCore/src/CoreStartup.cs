/*
 * Reads the settings file and loads plugins at startup. LoadPlugins builds a short-lived instance
 * whose list collects the .addin files that FileUtil.SearchDirectory finds in the folder of the
 * given assembly. It hands that list to PlugInTree.Load, then loads every runtime of each plugin.
 * The static constructor sets the root name that LoadProperty passes to PropertyUtil, so that name
 * is in place before either public method runs.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Alritec.Framework.Plugin.Core.Plugin;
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

        /// <summary>
        /// Loads the settings file (settings.xml) of the given folder into PropertyUtil.
        /// </summary>
        public static void LoadProperty(string dir)
        {
            // ROOT_NAME is read here after the static constructor has run, so it holds the value
            // set there.
            PropertyUtil.Initialize(dir, "settings.xml", ROOT_NAME);
        }

        /// <summary>
        /// Loads the .addin files beside the given assembly into PlugInTree, then their assemblies.
        /// </summary>
        public static void LoadPlugins(Assembly asm)
        {
            CoreStartup startup = new CoreStartup();
            startup.plugInFiles = new List<string>();
            // Plugins are searched for in the folder holding the assembly file, not in the working
            // directory.
            startup.AddPlugInsFromDirectory(Path.GetDirectoryName(asm.Location));
            PlugInTree.Load(startup.plugInFiles);
            // This must follow PlugInTree.Load, because it walks PlugInTree.PlugIns, which that
            // load fills.
            startup.RunInitialization();
        }

        private void AddPlugInsFromDirectory(string plugInDir)
        {
            plugInFiles.AddRange(FileUtil.SearchDirectory(plugInDir, ".addin"));
        }

        private void RunInitialization()
        {
            foreach (PlugIn plugIn in PlugInTree.PlugIns)
            {
                foreach (Runtime runtime in plugIn.Runtimes)
                {
                    // Each runtime gets the folder of its own .addin file rather than the assembly
                    // folder.
                    runtime.Load(Path.GetDirectoryName(plugIn.PlugInFileName));
                }
            }
        }

        static CoreStartup()
        {
            CoreStartup.NotifyInitializing();
            CoreStartup.NotifyInitialized();
            APP_NAME = "Alritec.FT.Begin.JSE";
            // ROOT_NAME gets the default only when no root name is preset.
            if (!CoreStartup.IsRootNamePreset())
            {
                ROOT_NAME = "EAIS";
            }
            log = LogUtil.GetLogger<CoreStartup>();
        }

        internal static bool IsRootNamePreset()
        {
            // The field has no initializer, so it is null until assigned.
            return ROOT_NAME != null;
        }

        internal static void NotifyInitialized()
        {
        }

        internal static void NotifyInitializing()
        {
        }
    }
}
