using System.Runtime.InteropServices;
using System.Text;

namespace AutoUpdate.Utils
{
    /// <summary>
    /// Sm4工具类
    /// </summary>
    public class Sm4Helper
    {
        [DllImport("GM_x86.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern void SM4_encrypt_ecb(byte[] key, int mode, byte[] plaintext, int plaintext_len, byte[] enc_output);

        [DllImport("GM_x86.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern void SM4_decrypt_ecb(byte[] key, int mode, byte[] ciphertext, int ciphertext_len, byte[] dec_output);

        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="str">输入字符串</param>
        /// <param name="key">密钥</param>
        /// <returns></returns>
        public static string Encrypt(string str, string key)
        {
            var resultLength = str.Length / 3 * 4 + 128;
            var result = new byte[resultLength];
            SM4_encrypt_ecb(Encoding.UTF8.GetBytes(key), 1, Encoding.UTF8.GetBytes(str), str.Length, result);
            var strResult = Encoding.UTF8.GetString(result);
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
            var resultLength = inputLength * 3 / 4 + 128;
            var result = new byte[resultLength];
            SM4_decrypt_ecb(Encoding.UTF8.GetBytes(key), 1, Encoding.UTF8.GetBytes(str), str.Length, result);
            var strResult = Encoding.UTF8.GetString(result);
            strResult = strResult.Remove(strResult.IndexOf('\0'));
            return strResult;
        }
    }
}
