/*
 * Encrypts and decrypts whole byte arrays in one call using Rijndael with a 128-bit block, which
 * is AES, in CBC mode with PKCS7 padding. Each method builds its own identically configured
 * cipher, so data encrypted with a given key and vector comes back through Decrypt with the same
 * pair.
 */
using System.Security.Cryptography;
namespace Alritec.FTaxBase.Crypt
{
    public class AES_Crypt
    {
        public static byte[] Encrypt(byte[] data, byte[] key, byte[] vector)
        {
            Rijndael rijndael;
            ICryptoTransform encryptor;
            rijndael = new RijndaelManaged();
            rijndael.BlockSize = 128;
            // The key that is passed in sets the real key size, so it must be 16, 24 or 32 bytes,
            // and the vector must be 16 bytes.
            rijndael.KeySize = 256;
            rijndael.Mode = CipherMode.CBC;
            rijndael.Padding = PaddingMode.PKCS7;
            encryptor = rijndael.CreateEncryptor(key, vector);
            return encryptor.TransformFinalBlock(data, 0, data.Length);
        }

        public static byte[] Decrypt(byte[] data, byte[] key, byte[] vector, byte[] flag = null)
        {
            Rijndael rijndael;
            ICryptoTransform decryptor;
            rijndael = new RijndaelManaged();
            rijndael.BlockSize = 128;
            rijndael.KeySize = 256;
            rijndael.Mode = CipherMode.CBC;
            rijndael.Padding = PaddingMode.PKCS7;
            decryptor = rijndael.CreateDecryptor(key, vector);
            return decryptor.TransformFinalBlock(data, 0, data.Length);
        }
    }
}
