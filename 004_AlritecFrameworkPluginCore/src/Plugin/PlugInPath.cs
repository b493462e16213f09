using Alritec.Framework.Plugin.Core.Util;
using System.Collections.Generic;

namespace Alritec.Framework.Plugin.Core.Plugin
{
    /// <summary>
    /// Groups the functions of one plug-in under a single named path. The constructor takes exactly
    /// one owning plug-in.
    /// </summary>
    internal sealed class PlugInPath
    {
        /// <summary>
        /// Shared by all paths and created once, when the type is first used.
        /// </summary>
        private static readonly object log;

        private object name;
        private object plugIn;
        private List<Function> functions;

        static PlugInPath()
        {
            log = LogUtil.GetLogger<PlugInPath>();
        }

        internal PlugInPath(string name, PlugIn plugIn)
        {
        }

        internal static void LoadPath(object plugInPath, object reader, object endElement)
        {
        }

        internal PlugIn PlugIn
        {
            get { return null; }
        }

        internal string Name
        {
            get { return null; }
        }

        internal List<Function> Functions
        {
            get
            {
                return null;
            }
        }
    }
}
