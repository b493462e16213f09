/*
 * Computes MD5 digests as 32-character upper-case hex strings for text, byte arrays and files. It
 * also checks text or bytes against an expected digest. Both Verify overloads hash with the
 * matching GetMd5Hash and compare without regard to case, and each call logs an "Enter:" trace
 * line.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

namespace AutoUpdate.Utils
{
    /// <summary>
    /// MD5工具类
    /// </summary>
    public class Md5Helper
    {
        /// <summary>
        /// 加密字符串
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string GetMd5Hash(string str)
        {
            Trace.TraceInformation("Enter: {0}", MethodBase.GetCurrentMethod());
            // An empty string is rejected with ArgumentNullException as well, not only null.
            if (string.IsNullOrEmpty(str))
                throw new ArgumentNullException("str");

            using (var md5 = MD5.Create())
            {
                // Text becomes bytes through Encoding.Default, the system code page, so non-ASCII
                // text can hash differently on machines with different code pages. BitConverter
                // produces "AB-CD-..." and the dashes are removed.
                return BitConverter.ToString(md5.ComputeHash(Encoding.Default.GetBytes(str))).Replace("-", "").ToUpper();
            }
        }

        /// <summary>
        /// 获取字节数组的hash值
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string GetMd5Hash(byte[] data)
        {
            Trace.TraceInformation("Enter: {0}", MethodBase.GetCurrentMethod());
            // Unlike the string overload, an empty array is accepted and hashed.
            if (data == null)
                throw new ArgumentNullException("data");

            using (var md5 = MD5.Create())
            {
                return BitConverter.ToString(md5.ComputeHash(data)).Replace("-", "").ToUpper();
            }
        }

        /// <summary>
        /// 获取文件的hash值
        /// </summary>
        /// <param name="fileName">文件路径</param>
        /// <returns>hash值</returns>
        public static string GetFileMd5Hash(string fileName)
        {
            Trace.TraceInformation("Enter: {0}", MethodBase.GetCurrentMethod());
            if (string.IsNullOrEmpty(fileName))
                throw new ArgumentException("fileName");
            try
            {
                using (var md5 = MD5.Create())
                {
                    // FileShare.ReadWrite lets the file be read while another process still has it
                    // open for writing.
                    using (var file = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        var result = BitConverter.ToString(md5.ComputeHash(file)).Replace("-", "").ToUpper();
                        Trace.TraceInformation("FileMd5Hash: {0}", result);
                        return result;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.TraceError("{0}", ex.Message);
                Trace.TraceError("{0}", ex.StackTrace);
            }
            // Any open or read failure is logged and returns string.Empty instead of throwing, so
            // callers must treat that as failure.
            return string.Empty;
        }

        /// <summary>
        /// 校验hash
        /// </summary>
        /// <param name="input"></param>
        /// <param name="hash"></param>
        /// <returns></returns>
        public static bool Verify(byte[] input, string hash)
        {
            Trace.TraceInformation("Enter: {0}", MethodBase.GetCurrentMethod());
            // Empty input is also rejected, so an empty byte array can be hashed but not verified.
            if (input == null || input.Length <= 0)
                throw new ArgumentNullException("input");

            if (string.IsNullOrEmpty(hash))
                throw new ArgumentNullException("hash");

            var hashOfInput = GetMd5Hash(input);
            var comparer = StringComparer.OrdinalIgnoreCase;

            // The ordinal ignore-case comparison lets a lower-case expected digest such as
            // "ab12..." match the upper-case computed one.
            return 0 == comparer.Compare(hashOfInput, hash);
        }

        /// <summary>
        /// 校验hash
        /// </summary>
        /// <param name="input"></param>
        /// <param name="hash"></param>
        /// <returns></returns>
        public static bool Verify(string input, string hash)
        {
            Trace.TraceInformation("Enter: {0}", MethodBase.GetCurrentMethod());
            // Follows the same rules as the byte overload, with the text hashed through the
            // default encoding as in GetMd5Hash(string).
            if (string.IsNullOrEmpty(input))
                throw new ArgumentNullException("input");

            if (string.IsNullOrEmpty(hash))
                throw new ArgumentNullException("hash");

            var hashOfInput = GetMd5Hash(input);
            var comparer = StringComparer.OrdinalIgnoreCase;

            return 0 == comparer.Compare(hashOfInput, hash);
        }
    }
}
