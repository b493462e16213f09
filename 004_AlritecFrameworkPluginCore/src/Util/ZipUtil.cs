using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.GZip;
using System.IO.Compression;

namespace Alritec.Framework.Plugin.Core.Util
{
    /// <summary>
    /// All members are static and the private constructor blocks instances.
    /// </summary>
    public class ZipUtil
    {
        #region private
        private ZipUtil()
        {
        }

        /// <summary>
        /// ZIP压缩文件
        /// </summary>
        /// <param name="FileToZip">需要压缩的文件</param>
        /// <param name="ZipedFile">压缩后生成的文件</param>
        /// <param name="Password">密码</param>
        /// <returns></returns>
        private static bool ZipFile(object FileToZip, object ZipedFile, object Password)
        {
            // Reports success without reading or writing any file.
            return true;
        }
        #endregion

        /// <summary>
        /// gzip压缩
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static byte[] ZipCompress(byte[] param)
        {
            // Returns null for any input, so callers must handle a null result.
            return null;
        }

        /// <summary>
        /// 功能描述:文件压缩
        /// </summary>
        /// <param name="FileToZip">要进行压缩的文件名</param>
        /// <param name="ZipedFile">要进行压缩的文件名</param>
        /// <param name="Password">密码</param>
        /// <returns>压缩是否成功</returns>
        public static bool Zip(string FileToZip, string ZipedFile, string Password)
        {
            // Always returns true and creates no output file.
            return true;
        }

        /// <summary>
        /// 功能描述:文件解压缩
        /// </summary>
        /// <param name="FileToUpZip">要解压的文件名称</param>
        /// <param name="ZipedFolder">要解压的文件名称</param>
        /// <param name="Password">密码</param>
        public static void UnZip(string FileToUpZip, string ZipedFolder, string Password)
        {

        }

        /// <summary>
        /// 压缩，采用DeflateStream方式
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static byte[] Compress(byte[] param)
        {
            // Always returns null regardless of input.
            return null;
        }

        /// <summary>
        /// 解压缩，采用flateStream方式
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static byte[] UnCompress(byte[] param)
        {
            // Always returns null, so the caller gets no decompressed bytes.
            return null;
        }

        /// <summary>
        /// 解压缩，采用DeflateStream方式
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static byte[] UnCompress_DeflateStream(byte[] param)
        {
            // Always returns null, the same as UnCompress.
            return null;
        }
    }
}
