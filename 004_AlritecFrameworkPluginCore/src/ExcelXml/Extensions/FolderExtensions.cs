namespace Alritec.Framework.Plugin.Core.ExcelXml.Extensions
{
    using System.IO;

    public static class FolderExtensions
    {
        // Methods
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static string[] GetFileList(string rootPath)
        {
            // Searches only this folder, not its subfolders.
            return Directory.GetFiles(rootPath, "*", SearchOption.TopDirectoryOnly);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static string[] GetFileList(string rootPath, string pattern)
        {
            // Unlike the overload above, this also searches every subfolder.
            return Directory.GetFiles(rootPath, pattern, SearchOption.AllDirectories);
        }
    }
}
