/*
 * Holds proxy settings in static fields and turns them into one shared WebProxy. Callers fill the
 * fields, then call loadWebProxy to build and cache the proxy. After that they read getSecuring
 * and getCredentialCache, which both depend on the cached proxy. A failure while building is
 * logged and leaves no proxy.
 */
using System;
using System.Net;

namespace Alritec.FTaxBase
{
	public class TaxBaseProxy
	{
		public static bool usingProxyFlag = false;

		public static string proxyTYPE = "";

		public static string proxyURL = "";

		public static string proxyAuthType = "";

		public static string proxyUSER = "";

		public static string proxyPWD = "";

		public static CredentialCache proxyCredentialCache = null;

		public static WebProxy webProxy = null;

		private static WebProxy getWebProxy()
		{
			// No proxy is built unless the flag is set and a URL is given. Credentials are
			// attached only when a user name is present.
			if (!TaxBaseProxy.usingProxyFlag || string.IsNullOrEmpty(TaxBaseProxy.proxyURL))
			{
				return null;
			}
			WebProxy proxy = new WebProxy(TaxBaseProxy.proxyURL);
			if (!string.IsNullOrEmpty(TaxBaseProxy.proxyUSER))
			{
				NetworkCredential credential = new NetworkCredential(TaxBaseProxy.proxyUSER, TaxBaseProxy.proxyPWD);
				if (string.IsNullOrEmpty(TaxBaseProxy.proxyAuthType))
				{
					proxy.Credentials = credential;
				}
				else
				{
					// With an auth type, the credential is registered in a cache keyed by the
					// proxy address and that scheme. The cache is kept in the static field so that
					// getCredentialCache can return it.
					TaxBaseProxy.proxyCredentialCache = new CredentialCache();
					TaxBaseProxy.proxyCredentialCache.Add(proxy.Address, TaxBaseProxy.proxyAuthType, credential);
					proxy.Credentials = TaxBaseProxy.proxyCredentialCache;
				}
			}
			return proxy;
		}

		public static string getSecuring()
		{
			string result;
			if (TaxBaseProxy.usingProxyFlag)
			{
				// With the proxy enabled, the label is returned only if loadWebProxy produced a
				// proxy. An empty string marks an enabled proxy that is missing.
				result = ((TaxBaseProxy.webProxy != null) ? "BasicBackSecurity" : string.Empty);
			}
			else
			{
				result = "BasicBackSecurity";
			}
			return result;
		}

		public static CredentialCache getCredentialCache()
		{
			CredentialCache result;
			if (TaxBaseProxy.webProxy != null)
			{
				result = TaxBaseProxy.proxyCredentialCache;
			}
			else
			{
				result = null;
			}
			return result;
		}

		public static WebProxy loadWebProxy()
		{
			WebProxy result;
			try
			{
				TaxBaseProxy.webProxy = TaxBaseProxy.getWebProxy();
				result = TaxBaseProxy.webProxy;
			}
			catch (Exception ex)
			{
				TaxBaseProxy.webProxy = null;
				BaseStaticObject.WriteLog(ex);
				result = null;
			}
			return result;
		}

		public TaxBaseProxy()
		{
		}
	}
}
