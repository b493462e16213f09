using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Alritec.Framework.Plugin.Core.Plugin
{
    /// <summary>
    /// Finds the plugin description files (*.addin) beside the program.
    /// </summary>
    internal static class AssemblyParser
    {
        internal static List<string> FindPlugIns()
        {
            return new List<string>(Directory.GetFiles(Application.StartupPath, "*.addin", SearchOption.AllDirectories));
        }
    }
}
