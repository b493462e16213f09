/*
 * Holds static AES helpers that take raw byte arrays with a key and an initialization vector, or a
 * string key. The static constructor runs once before the class is first used. Because
 * IsPreparationEnabled returns true, Prepare runs every time. OnInitializing follows, and only
 * then is the logger fetched from LogUtil.
 */
using log4net;
using System.Security.Cryptography;
using Alritec.Framework.Plugin.Core.Util;

namespace Alritec.Framework.Plugin.Core.Crypto
{
    /// <summary>
    /// AES进行加密和解密工具包
    /// </summary>
    public class AES_Crypt
    {
        /// <summary>
        /// Assigned only in the static constructor, after Prepare and OnInitializing have run.
        /// </summary>
        private static log4net.ILog log;

        /// <summary>
        /// 进行AES加密
        /// </summary>
        /// <param name="data">要加密的数据</param>
        /// <param name="key">密钥</param>
        /// <param name="vector">初始化向量</param>
        public static byte[] Encrypt(byte[] data, byte[] key, byte[] vector)
        {
            return null;
        }

        /// <summary>
        /// 进行AES解密
        /// </summary>
        /// <param name="data">要解密的数据</param>
        /// <param name="key">密钥</param>
        /// <param name="vector">初始化向量</param>
        public static byte[] Decrypt(byte[] data, byte[] key, byte[] vector, byte[] flag = null)
        {
            return null;
        }

        /// <summary>  
        /// AES加密  
        /// </summary>  
        /// <param name="Data">被加密的明文</param>  
        /// <param name="Key">密钥</param>  
        /// <returns>密文</returns>  
        public static string AESEncrypt(string Data, string Key)
        {
            return null;
        }

        /// <summary>  
        /// AES解密  
        /// </summary>  
        /// <param name="encryptedBytes">被加密的明文</param>  
        /// <param name="Key">密钥</param>  
        /// <returns>明文</returns>  
        public static byte[] AESDecrypt(byte[] encryptedBytes, string Key)
        {
            return null;
        }

        static AES_Crypt()
        {
            // Both hooks run before log is set, so neither can log through this class's logger.
            if (AES_Crypt.IsPreparationEnabled())
            {
                AES_Crypt.Prepare();
            }
            AES_Crypt.OnInitializing();
            log = LogUtil.GetLogger<AES_Crypt>();
        }

        internal static bool IsPreparationEnabled()
        {
            // This is fixed at true, so the check in the static constructor always calls Prepare.
            return true;
        }

        internal static void OnInitializing()
        {
        }

        internal static void Prepare()
        {
        }
    }
}
