/*
 * Wraps Rijndael with its default CBC mode and PKCS7 padding to encrypt or decrypt a whole buffer
 * in one TransformFinalBlock call, and disposes the transform and clears the provider even when
 * that call throws.
 */
using System.Security.Cryptography;

namespace Alritec.FTaxBase
{
	public class AES_CRYPT
	{
		public static byte[] Encrypt(byte[] data, byte[] key, byte[] vector)
		{
			RijndaelManaged provider = new RijndaelManaged();
			ICryptoTransform encryptor = provider.CreateEncryptor(key, vector);
			byte[] result;
			try
			{
				result = encryptor.TransformFinalBlock(data, 0, data.Length);
			}
			finally
			{
				encryptor.Dispose();
				provider.Clear();
			}
			return result;
		}

		public static byte[] Decrypt(byte[] data, byte[] key, byte[] vector, byte[] flag = null)
		{
			RijndaelManaged provider = new RijndaelManaged();
			ICryptoTransform decryptor = provider.CreateDecryptor(key, vector);
			byte[] result;
			try
			{
				result = decryptor.TransformFinalBlock(data, 0, data.Length);
			}
			catch (CryptographicException)
			{
				// With a non-empty flag array, a bad key or bad padding is reported as flag[0] = 0
				// and a null result instead of the exception being rethrown.
				if (flag == null || flag.Length == 0)
				{
					throw;
				}
				flag[0] = 0;
				result = null;
			}
			finally
			{
				decryptor.Dispose();
				provider.Clear();
			}
			return result;
		}

		public AES_CRYPT()
		{
		}
	}
}
