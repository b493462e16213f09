/*
 * Pairs an encrypt and a decrypt call over byte data; as written, both accept any object and
 * return null.
 */
using System.Security.Cryptography;
using System.Runtime.CompilerServices;

namespace Alritec.FTaxBase
{
	internal class DESTool
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static byte[] EncryptDES(object inputByteArray)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static byte[] DecryptDES(object inputByteArray)
		{
			return null;
		}
	}
}
