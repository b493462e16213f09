namespace Alritec.Framework.Plugin.Core.Util
{
    /// <summary>
    /// Product version given by the starting program.
    /// </summary>
    public class ProductName
    {
        public static string innerVersion;
    }
}
