/*
 * Encrypts and decrypts text with the native SM4 ECB functions. It passes UTF-8 bytes of the text
 * and key, and reads the native output back as UTF-8 text up to the first zero byte.
 */
using System.Runtime.InteropServices;
using System.Text;
using static GM_x86; // SM4_encrypt_ecb/SM4_decrypt_ecb of GM_x86.dll (stand-in: stubs/GM_x86)

namespace AutoUpdate.Utils
{
    /// <summary>
    /// Sm4工具类
    /// </summary>
    public class Sm4Helper
    {
        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="str">输入字符串</param>
        /// <param name="key">密钥</param>
        /// <returns></returns>
        public static string Encrypt(string str, string key)
        {
            var input = Encoding.UTF8.GetBytes(str);
            // The output buffer allows four bytes per three input bytes plus 128, so 30 input
            // bytes give 40 + 128 = 168.
            var resultLength = input.Length / 3 * 4 + 128;
            var result = new byte[resultLength];
            SM4_encrypt_ecb(Encoding.UTF8.GetBytes(key), 1, input, input.Length, result);
            var strResult = Encoding.UTF8.GetString(result);
            // The text ends at the first zero byte in the buffer. If the native output leaves no
            // zero byte, IndexOf returns -1 and Remove throws.
            strResult = strResult.Remove(strResult.IndexOf('\0'));
            return strResult;
        }

        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="str">输入字符串</param>
        /// <param name="key">密钥</param>
        /// <returns></returns>
        public static string Decrypt(string str, string key)
        {
            var inputLength = str.Length;
            // For example, 168 characters give 126 + 128 = 254 bytes. The character count is
            // passed as the byte length, which is equal only when every character is one UTF-8
            // byte.
            var resultLength = inputLength * 3 / 4 + 128;
            var result = new byte[resultLength];
            SM4_decrypt_ecb(Encoding.UTF8.GetBytes(key), 1, Encoding.UTF8.GetBytes(str), str.Length, result);
            var strResult = Encoding.UTF8.GetString(result);
            strResult = strResult.Remove(strResult.IndexOf('\0'));
            return strResult;
        }
    }
}
