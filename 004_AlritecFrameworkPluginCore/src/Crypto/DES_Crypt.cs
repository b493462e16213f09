/*
 * Encrypts and decrypts strings or byte arrays with single DES and a 64-bit key, returning the
 * bytes collected in an in-memory stream. Each of the four methods builds its own provider. It
 * takes the key and IV from the ASCII bytes of the given strings, so each must come to exactly 8
 * bytes. The cipher mode defaults to ECB, where the IV plays no part. The string overloads read
 * their text as ASCII, so characters outside ASCII become '?' bytes before processing.
 */
using System.Text;
using System.Security.Cryptography;
using System.IO;
namespace Alritec.Framework.Plugin.Core.Crypto
{
    /// <summary>
    /// DES加密解密
    /// </summary>
    public class DES_Crypt
    {
        public static byte[] Encrypt3Des(string aStrString, string aStrKey, CipherMode mode = CipherMode.ECB, string iv = "12345678")
        {
            MemoryStream mStream = new MemoryStream();
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            des.KeySize = 64;
            des.Key = ASCIIEncoding.ASCII.GetBytes(aStrKey);
            des.Mode = mode;
            byte[] iv_byte = ASCIIEncoding.ASCII.GetBytes(iv);
            des.IV = iv_byte;

            byte[] buffer = ASCIIEncoding.ASCII.GetBytes(aStrString);
            CryptoStream cStream = new CryptoStream(mStream, des.CreateEncryptor(), CryptoStreamMode.Write);
            cStream.Write(buffer, 0, buffer.Length);
            // FlushFinalBlock writes the padded last block with the provider's default padding; 5
            // input bytes give 8 output bytes, and 8 give 16.
            cStream.FlushFinalBlock();
            return mStream.ToArray();
        }

        public static byte[] Encrypt3Des(byte[] buffer, string aStrKey, CipherMode mode = CipherMode.ECB, string iv = "12345678")
        {
            MemoryStream mStream = new MemoryStream();
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            des.KeySize = 64;
            des.Key = ASCIIEncoding.ASCII.GetBytes(aStrKey);
            des.Mode = mode;
            byte[] iv_byte = ASCIIEncoding.ASCII.GetBytes(iv);
            des.IV = iv_byte;

            CryptoStream cStream = new CryptoStream(mStream, des.CreateEncryptor(), CryptoStreamMode.Write);
            cStream.Write(buffer, 0, buffer.Length);
            cStream.FlushFinalBlock();
            return mStream.ToArray();
        }

        public static byte[] Decrypt3Des(string aStrString, string aStrKey, CipherMode mode = CipherMode.ECB, string iv = "12345678")
        {
            MemoryStream mStream = new MemoryStream();
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            des.KeySize = 64;
            des.Key = ASCIIEncoding.ASCII.GetBytes(aStrKey);
            des.Mode = mode;
            byte[] iv_byte = ASCIIEncoding.ASCII.GetBytes(iv);
            des.IV = iv_byte;
            // The string's ASCII bytes are fed straight to the decryptor as ciphertext, so their
            // count must be a multiple of 8 and end in valid padding, or FlushFinalBlock throws.
            byte[] buffer = ASCIIEncoding.ASCII.GetBytes(aStrString);

            CryptoStream cStream = new CryptoStream(mStream, des.CreateDecryptor(), CryptoStreamMode.Write);

            cStream.Write(buffer, 0, buffer.Length);
            cStream.FlushFinalBlock();
            return mStream.ToArray();
        }

        public static byte[] Decrypt3Des(byte[] buffer, string aStrKey, CipherMode mode = CipherMode.ECB, string iv = "12345678")
        {
            MemoryStream mStream = new MemoryStream();
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            des.KeySize = 64;
            des.Key = ASCIIEncoding.ASCII.GetBytes(aStrKey);
            des.Mode = mode;
            byte[] iv_byte = ASCIIEncoding.ASCII.GetBytes(iv);
            des.IV = iv_byte;
            CryptoStream cStream = new CryptoStream(mStream, des.CreateDecryptor(), CryptoStreamMode.Write);
            cStream.Write(buffer, 0, buffer.Length);
            cStream.FlushFinalBlock();
            return mStream.ToArray();
        }

    }
}
