/*
 * Holds proxy settings as public static fields shared by every caller in the process: a usage
 * flag, strings for type, URL, auth type, user and PWD, plus a CredentialCache and a WebProxy.
 */
using System.Net;

namespace Alritec.Framework.Plugin.Core.Http
{
	public class TaxBaseProxy
	{
		public static bool usingProxyFlag = false;

		public static string proxyTYPE;

		public static string proxyURL = "";

		public static string proxyAuthType = "";

		public static string proxyUSER = "";

		public static string proxyPWD = "";

		public static CredentialCache proxyCredentialCache = null;

		public static WebProxy webProxy = null;

		private static WebProxy getWebProxy()
		{
			return null;
		}

		public static string getSecuring()
		{
			return null;
		}

		public static CredentialCache getCredentialCache()
		{
			return null;
		}

		public static WebProxy loadWebProxy()
		{
			return null;
		}
	}
}
