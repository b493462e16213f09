/*
 * Declares native entry points from ClientLib.dll for choosing client and server certificates,
 * building business requests, unpacking answers and reading certificate, tax-number and version
 * data, alongside static connect, disconnect, encrypt and version methods built on the UKEYClient
 * base. As the bodies stand, no public method calls any native function: each connect variant and
 * DisConnect return true, while CertEncryt and GetClientVersion return null.
 */
using Alritec.FTaxBase.ClientCerts;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Alritec.FTaxBase
{
	public class KPSUKeyClient : UKEYClient
	{
		[DllImport("ClientLib.dll")]
		private static extern uint client_Init();

		[DllImport("ClientLib.dll")]
		private static extern uint client_SelectCer(byte[] clientSerial, byte[] serverSerial);

		[DllImport("ClientLib.dll")]
		private static extern uint client_SetClientCer(string clientSerial);

		[DllImport("ClientLib.dll")]
		private static extern uint client_SetServerCer(string serverSerial);

		[DllImport("ClientLib.dll")]
		private static extern uint client_Finalize();

		/// <summary>
		/// The caller supplies the output buffer; outputLen is passed by ref, so it carries a value
		/// in and the native side can write a different one back.
		/// </summary>
		[DllImport("ClientLib.dll")]
		private static extern uint client_GenerateBusinessRequest(byte[] inputBuf, uint inputLen, byte[] outputBuf, ref uint outputLen);

		[DllImport("ClientLib.dll")]
		private static extern uint client_DecompositBusinessAnswer(byte[] inputBuf, uint inputLen, byte[] outputBuf, ref uint outputLen);

		/// <summary>
		/// All three arguments are caller-allocated buffers that the native side can fill in place.
		/// </summary>
		[DllImport("ClientLib.dll")]
		private static extern uint client_CertSerNum(byte[] clientSerNum, byte[] clientCerType, byte[] clientUserID);

		/// <summary>
		/// pdwTaxNumberLen is an out parameter, so the native side must set it, while pbyTaxNumber
		/// is a buffer the caller allocates.
		/// </summary>
		[DllImport("ClientLib.dll")]
		private static extern uint client_TaxNumber(byte[] pbyTaxNumber, out uint pdwTaxNumberLen);

		[DllImport("ClientLib.dll")]
		private static extern uint client_IfPrivateKey();

		[DllImport("ClientLib.dll")]
		private static extern uint client_ClientVersion(byte[] clientVersion);

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool Connect(string[] nsr)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool ConnectSoftCert(string[] nsr)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool ConnectSoftCert()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool ConnectHardCert()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool DisConnect()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static byte[] CertEncryt(byte[] data)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool SetCert(object clientCerSerial, object serverCerSerial)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetClientVersion()
		{
			return null;
		}
	}
}
