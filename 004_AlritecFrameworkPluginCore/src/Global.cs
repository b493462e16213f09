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
