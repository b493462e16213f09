namespace Alritec.Framework.Plugin.Core.ExcelXml.Extensions
{
    using System.IO;

    public static class FolderExtensions
    {
        // Methods
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static string[] GetFileList(string rootPath)
        {
            // Like the overload below with a match-all pattern: this folder and every subfolder.
            return Directory.GetFiles(rootPath, "*", SearchOption.AllDirectories);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static string[] GetFileList(string rootPath, string pattern)
        {
            // Searches this folder and every subfolder.
            return Directory.GetFiles(rootPath, pattern, SearchOption.AllDirectories);
        }
    }
}
