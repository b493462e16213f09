using System.Drawing;

namespace Alritec.Framework.Plugin.Core
{
    /// <summary>
    /// Program-wide values the plugins read.
    /// </summary>
    public static class Global
    {
        /// <summary>Name of the system log, handed to the handler classes of layout files.</summary>
        public static string SysLogName = "SysLog";

        /// <summary>Version number of the program; "-2" selects the second PDF417 encoder in print.</summary>
        public static string ver_no;
    }
}

namespace Com.Alritec
{
    public static class Util
    {
        /// <summary>Default back colour of the program's panels.</summary>
        public static readonly Color USColor = Color.FromArgb(212, 208, 200);
    }
}
