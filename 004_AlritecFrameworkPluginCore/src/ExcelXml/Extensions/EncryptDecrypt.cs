/*
 * Encrypts and decrypts strings, byte arrays and whole files with Rijndael from
 * System.Security.Cryptography. The password overloads build a 32-byte key from the password's
 * ASCII bytes and supply a 16-byte IV array, while the key/IV overloads use the caller's arrays as
 * given. The byte and file overloads hand the transform to PerformCryptography. The string
 * overloads run a CryptoStream themselves and carry the text as UTF-16 inside Base64. A round trip
 * matches only when Encrypt and Decrypt get the same password.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.IO; 


namespace Alritec.Framework.Plugin.Core.ExcelXml.Extensions
{
    public static partial class EncryptDecrypt
    {
        public static string Decrypt(string cipherText, string password)
        {
            byte[] bytes = Convert.FromBase64String(cipherText);
            byte[] rgbKey = new byte[0x20];
            byte[] rgbIV = new byte[0x10];
            // Only the first 32 password bytes are used, and a shorter password leaves the
            // remaining key bytes zero. For example, a 10-character password fills bytes 0 to 9.
            // Non-ASCII characters are encoded as '?' by ASCII encoding.
            Array.Copy(Encoding.ASCII.GetBytes(password), rgbKey, Math.Min(Encoding.ASCII.GetBytes(password).Length, 0x20));
            Rijndael rijndael = Rijndael.Create();
            rijndael.Key = rgbKey;
            rijndael.IV = rgbIV;
            ICryptoTransform transform = rijndael.CreateDecryptor();
            byte[] buffer = null;
            MemoryStream stream = new MemoryStream(bytes);
            CryptoStream stream2 = null;
            try
            {
                stream2 = new CryptoStream(stream, transform, CryptoStreamMode.Read);
                // The buffer is sized to the ciphertext length, which is at least the plaintext
                // length. Tail bytes the read does not fill stay zero and are trimmed below as NUL
                // characters.
                buffer = new byte[bytes.Length];
                stream2.Read(buffer, 0, bytes.Length);
            }
            finally
            {
                stream.Close();
                stream2.Close();
            }
            // Decodes as UTF-16 to match Encrypt(string, string), then removes the trailing NUL
            // characters left by the oversized buffer.
            return Encoding.Unicode.GetString(buffer).TrimEnd("\0".ToCharArray());
        }

        public static byte[] Decrypt(byte[] cipherData, string password)
        {
            byte[] rgbKey = new byte[0x20];
            byte[] rgbIV = new byte[0x10];
            Array.Copy(Encoding.ASCII.GetBytes(password), rgbKey, Math.Min(Encoding.ASCII.GetBytes(password).Length, 0x20));
            Rijndael rijndael = Rijndael.Create();
            rijndael.Key = rgbKey;
            rijndael.IV = rgbIV;
            return PerformCryptography(cipherData, rijndael.CreateDecryptor());
        }

        public static void Decrypt(string fileIn, string fileOut, string password)
        {
            // fileOut is created before fileIn is read, so a missing input file still leaves an
            // empty output file. The whole input is held in memory.
            FileStream outStream = new FileStream(fileOut, FileMode.Create);
            byte[] buffer = File.ReadAllBytes(fileIn);
            byte[] result = Decrypt(buffer, password);
            outStream.Write(result, 0, result.Length);
            outStream.Close();
        }

        /// <summary>
        /// Key and IV are used as given; lengths that Rijndael does not accept make the Key or IV
        /// setter throw.
        /// </summary>
        public static byte[] Decrypt(byte[] cipherData, byte[] key, byte[] IV)
        { 
            Rijndael rijndael = Rijndael.Create();
            rijndael.Key = key;
            rijndael.IV = IV;
            return PerformCryptography(cipherData, rijndael.CreateDecryptor());
        }

        public static string Encrypt(string clearText, string password)
        {
            byte[] bytes = Encoding.Unicode.GetBytes(clearText);
            byte[] rgbKey = new byte[0x20];
            byte[] rgbIV = new byte[0x10];
            Array.Copy(Encoding.ASCII.GetBytes(password), rgbKey, Math.Min(Encoding.ASCII.GetBytes(password).Length, 0x20));
            Rijndael rijndael = Rijndael.Create();
            rijndael.Key = rgbKey;
            rijndael.IV = rgbIV;
            byte[] buffer = null;
            ICryptoTransform transform = rijndael.CreateEncryptor();
             
            MemoryStream stream = new MemoryStream();
            CryptoStream stream2 = null;
            try
            {
                stream2 = new CryptoStream(stream, transform, CryptoStreamMode.Write);
                stream2.Write(bytes, 0, bytes.Length);
                // FlushFinalBlock writes the padded last block; without it, ToArray would lack the
                // final bytes.
                stream2.FlushFinalBlock();
                buffer = stream.ToArray();
            }
            finally
            {
                stream.Close();
                stream2.Close();
            }
            // Base64 lets the binary ciphertext travel as a string, and Decrypt(string, string)
            // reverses it.
            return Convert.ToBase64String(buffer);
        }

        public static byte[] Encrypt(byte[] clearData, string password)
        {
            byte[] rgbKey = new byte[0x20];
            byte[] rgbIV = new byte[0x10];
            Array.Copy(Encoding.ASCII.GetBytes(password), rgbKey, Math.Min(Encoding.ASCII.GetBytes(password).Length, 0x20));
            Rijndael rijndael = Rijndael.Create();
            rijndael.Key = rgbKey;
            rijndael.IV = rgbIV;
            return PerformCryptography(clearData, rijndael.CreateEncryptor());
        }

        public static void Encrypt(string fileIn, string fileOut, string password)
        {
            // Like the decrypt file overload, this creates or overwrites fileOut before fileIn is
            // read.
            FileStream outStream = new FileStream(fileOut, FileMode.Create);
            byte[] buffer = File.ReadAllBytes(fileIn);
            byte[] result = Encrypt(buffer, password);
            outStream.Write(result, 0, result.Length);
            outStream.Close();
        }

        public static byte[] Encrypt(byte[] clearData, byte[] key, byte[] IV)
        { 
 
            Rijndael rijndael = Rijndael.Create();
            rijndael.Key = key;
            rijndael.IV = IV;
            return PerformCryptography(clearData, rijndael.CreateEncryptor());
        }
    }
}
