/*
 * Sends HTTP GET and POST requests through HttpWebRequest and returns the response bodies as bytes
 * or as text decoded with the instance encoding. Each call reports its outcome through an out
 * result that is 0 on success and the negated ErrorCode.E_FAIL on failure. Every public call
 * builds its request in CreateRequest, optionally streams a body through PostData, then reads the
 * response in GetData, which also records the response headers. The proxy and the cookie container
 * are static, so all instances share them and cookies set by one response are sent with later
 * requests from any instance. Upload and download progress events are raised synchronously inside
 * the write and read loops.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Net.Security;
using System.Diagnostics;

using e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr;
namespace Alritec.FTaxBase
{
	public class WEBClient
	{
		/// <summary>
		/// Backing delegates for the explicit events below; they are invoked directly from PostData
		/// and GetData, and only when at least one handler is attached.
		/// </summary>
		private EventHandler<UploadEventArgs> uploadProgressChanged;
		private EventHandler<DownloadEventArgs> downloadProgressChanged;
		private Encoding encoding;
		private string respHtml;
		/// <summary>
		/// Static fields are shared by every instance; a value assigned through any instance's
		/// property affects all later requests.
		/// </summary>
		private static WebProxy proxy;
		private static CredentialCache credentialCache;
		/// <summary>
		/// Created lazily by the first CreateRequest when nothing has been assigned, then reused,
		/// so cookies persist across requests and instances.
		/// </summary>
		private static CookieContainer cc;
		private WebHeaderCollection requestHeaders;
		/// <summary>
		/// Null until the first GetData call gets a response, then replaced on each later success.
		/// </summary>
		private WebHeaderCollection responseHeaders;
		private int bufferSize;
		public event EventHandler<UploadEventArgs> UploadProgressChanged
		{
			add
			{
				this.uploadProgressChanged += value;
			}
			remove
			{
				this.uploadProgressChanged -= value;
			}
		}
		public event EventHandler<DownloadEventArgs> DownloadProgressChanged
		{
			add
			{
				this.downloadProgressChanged += value;
			}
			remove
			{
				this.downloadProgressChanged -= value;
			}
		}
		/// <summary>
		/// Runs once per process and changes global ServicePointManager settings, which also
		/// affects other HTTP code in the same process.
		/// </summary>
		static WEBClient()
		{
			ServicePointManager.SecurityProtocol = ((SecurityProtocolType)3072 | (SecurityProtocolType)12288);
			ServicePointManager.DefaultConnectionLimit = int.MaxValue;
			WEBClient.proxy = null;
			WEBClient.credentialCache = null;
		}
		public WEBClient()
		{
			this.requestHeaders = new WebHeaderCollection();
			// The default encoding is used both to encode string POST bodies and to decode
			// responses, unless the caller replaces it.
			this.encoding = Encoding.Default;
			this.bufferSize = 2048;
		}
		public WEBClient(string encoding) : this()
		{
			// A null or empty name keeps the default; an unknown name makes Encoding.GetEncoding
			// throw from the constructor.
			if (!string.IsNullOrEmpty(encoding))
			{
				this.encoding = Encoding.GetEncoding(encoding);
			}
		}
		public string GetHtml(string url, out int result)
		{
			try
			{
				HttpWebRequest httpWebRequest = this.CreateRequest(url, "GET");
				byte[] data = this.GetData(httpWebRequest, out result);
				// On failure respHtml is not updated, so the method returns whatever text the
				// previous successful call stored.
				if (result >= 0)
				{
					this.respHtml = this.Encoding.GetString(data);
				}
			}
			catch (WebException ex)
			{
				result = (int)(-(int)ErrorCode.E_FAIL);
			}
			return this.respHtml;
		}
		public void DownloadFile(string url, string filename, out int result)
		{
			try
			{
				// The download is sent as a POST with no body.
				HttpWebRequest httpWebRequest = this.CreateRequest(url, "POST");
				// Resets any BufferSize the caller set, so every later request on this instance
				// also reads in 2048-byte chunks.
				this.bufferSize = 2048;
				byte[] array = this.GetData(httpWebRequest, out result);
				// The bytes are written whatever result holds; an existing file is appended to
				// rather than overwritten, and a failed request adds an empty array.
				bool num = !File.Exists(filename);
				if (num)
				{
					FileStream fileStream = File.Create(filename);
					fileStream.Write(array, 0, array.Length);
					fileStream.Close();
				}
				else
				{
					FileStream fileStream = new FileStream(filename, FileMode.Append);
					fileStream.Write(array, 0, array.Length);
					fileStream.Close();
				}
			}
			catch (WebException ex)
			{
				result = (int)(-(int)ErrorCode.E_FAIL);
			}
		}
		public byte[] GetData(string url, out int result)
		{
			HttpWebRequest httpWebRequest = this.CreateRequest(url, "GET");
			return this.GetData(httpWebRequest, out result);
		}
		public string Post(string url, string postData, out int result)
		{
			result = 0;
			// Encoding here is the instance property, so the body is encoded the same way the
			// response is decoded.
			return this.Post(url, Encoding.GetBytes(postData), out result);
		}
		public string Post(string url, byte[] postData, out int result)
		{
			byte[] value = this.Post_Byte(url, postData, out result);
			// A null or empty response, including the empty array returned on failure, becomes ""
			// rather than null.
			if (value != null && value.Length != 0)
			{
				return Encoding.GetString(value);
			}
			return "";
		}
		public byte[] Post_Byte(string url, byte[] postData, out int result)
		{
			// Returned on any failure, so callers get an empty array instead of null and must
			// check result.
			byte[] result2 = new byte[]
			{
			};
			byte[] result3;
			try
			{
				LogUtil.Debug("WEBClient--Post_Byte--Before CreateRequest--Url--:" + url);
				HttpWebRequest httpWebRequest = this.CreateRequest(url, "POST");
				if (postData != null)
				{
					this.PostData(httpWebRequest, postData);
				}
				byte[] data = this.GetData(httpWebRequest, out result);
				// GetData catches its own exceptions and sets result, so failures here usually end
				// in the fallback return rather than in the catch blocks.
				if (result >= 0)
				{
					result3 = data;
					return result3;
				}
			}
			catch (WebException ex)
			{
				LogUtil.Error("WEBClient--Post_Byte--execption--" + ex.Message);
				LogUtil.Error("WEBClient--Post_Byte--execption--StackTrace--" + ex.StackTrace);
				result = (int)(-(int)ErrorCode.E_FAIL);
			}
			catch (Exception ex2)
			{
				result = (int)(-(int)ErrorCode.E_FAIL);
			}
			result3 = result2;
			return result3;
		}
		public byte[] Post_KPS(string url, byte[] postData, out int result)
		{
			// Unlike Post_Byte, only WebException is caught; other exceptions propagate to the
			// caller.
			byte[] result2 = new byte[]
			{
			};
			byte[] result3;
			try
			{
				LogUtil.Debug("WEBClient--Post_KPS--Before CreateRequest--Url--:" + url);
				HttpWebRequest httpWebRequest = this.CreateRequest(url, "POST");
				if (postData != null)
				{
					Trace.WriteLine(T.YIT8Co9KP9WlGtiN227(1643));
					Trace.WriteLine(string.Concat(new object[]
					{
						T.YIT8Co9KP9WlGtiN227(1694),
						postData.Length,
						T.YIT8Co9KP9WlGtiN227(1839)
					}));
					this.PostData(httpWebRequest, postData);
				}
				byte[] array = this.GetData(httpWebRequest, out result);
				if (result >= 0)
				{
					// On success an empty body yields null, while a failure yields the empty
					// array, so callers can tell the two apart.
					result2 = ((array != null && array.Length != 0) ? array : null);
					result3 = result2;
					return result3;
				}
			}
			catch (WebException ex)
			{
				result = (int)(-(int)ErrorCode.E_FAIL);
			}
			result3 = result2;
			return result3;
		}
		public string Post(string url, MultipartForm mulitpartForm, out int result)
		{
			// The response is taken to be Base64 text and decoded as UTF-8, regardless of the
			// instance Encoding.
			string s = HttpUtil.PostForm(url, (CredentialCache)null, mulitpartForm.ToByteArray(), out result);
			return Encoding.UTF8.GetString(Convert.FromBase64String(s));
		}
		public int BufferSize
		{
			get
			{
				return this.bufferSize;
			}
			set
			{
				this.bufferSize = value;
			}
		}
		public WebHeaderCollection ResponseHeaders
		{
			get
			{
				return this.responseHeaders;
			}
		}
		public WebHeaderCollection RequestHeaders
		{
			get
			{
				return this.requestHeaders;
			}
		}
		public static WebProxy Proxy
		{
			get
			{
				return WEBClient.proxy;
			}
			set
			{
				WEBClient.proxy = value;
			}
		}
		public static CredentialCache ProxyCredentialCache
		{
			get
			{
				return WEBClient.credentialCache;
			}
			set
			{
				WEBClient.credentialCache = value;
			}
		}
		public Encoding Encoding
		{
			get
			{
				return this.encoding;
			}
			set
			{
				this.encoding = value;
			}
		}
		public string RespHtml
		{
			get
			{
				return this.respHtml;
			}
			set
			{
				this.respHtml = value;
			}
		}
		public CookieContainer CookieContainer
		{
			get
			{
				return WEBClient.cc;
			}
			set
			{
				WEBClient.cc = value;
			}
		}
		private byte[] GetData(HttpWebRequest request, out int result)
		{
			byte[] array = new byte[]
			{
			};
			byte[] result2;
			try
			{
				Stopwatch stopwatch = new Stopwatch();
				stopwatch.Start();
				long contentLength;
				using (HttpWebResponse httpWebResponse = (HttpWebResponse)request.GetResponse())
				{
					this.responseHeaders = httpWebResponse.Headers;
					contentLength = httpWebResponse.ContentLength;
					// The buffer is sized from bufferSize at call time; the read loops pass
					// bufferSize as the count, so the two must match.
					byte[] array2 = new byte[this.bufferSize];
					MemoryStream memoryStream = new MemoryStream();
					string contentEncoding = httpWebResponse.ContentEncoding;
					// A case-insensitive substring check, so any Content-Encoding value containing
					// "gzip" selects the decompressing branch.
					bool flag2 = contentEncoding != null && contentEncoding.ToLower().IndexOf("gzip") != -1;
					if (flag2)
					{
						using (GZipStream gZipStream = new GZipStream(httpWebResponse.GetResponseStream(), CompressionMode.Decompress))
						{
							int num;
							// The gzip branch reads until the stream reports 0 bytes;
							// ContentLength is the compressed size here, so it only scales the
							// progress value.
							while ((num = gZipStream.Read(array2, 0, this.bufferSize)) > 0)
							{
								memoryStream.Write(array2, 0, num);
								bool flag3 = this.downloadProgressChanged != null;
								if (flag3)
								{
									// Progress uses integer division before the cast, so the value
									// is a whole percentage.
									this.downloadProgressChanged(this, new DownloadEventArgs(memoryStream.Length, "", 0, (double)(memoryStream.Length * 100L / contentLength)));
								}
							}
						}
					}
					else
					{
						Stream responseStream = httpWebResponse.GetResponseStream();
						// With a known length the loop stops once that many bytes are buffered,
						// and with -1 (unknown) it stops only at end of stream. For example,
						// ContentLength 5000 with a 2048 buffer gives reads of 2048, 2048 and 904
						// and then stops, reporting progress 40, 81 and 100.
						while (contentLength < 0 || memoryStream.Length < contentLength)
						{
							int num = responseStream.Read(array2, 0, this.bufferSize);
							memoryStream.Write(array2, 0, num);
							bool flag4 = this.downloadProgressChanged != null;
							if (flag4)
							{
								this.downloadProgressChanged(this, new DownloadEventArgs(memoryStream.Length, "", 0, (double)(memoryStream.Length * 100L / contentLength)));
							}
							// The break comes after the write and the event, so the final
							// zero-byte read still raises one progress event.
							bool flag5 = num < 1;
							if (flag5)
							{
								break;
							}
						}
					}
					array = memoryStream.ToArray();
					memoryStream.Close();
				}
				stopwatch.Stop();
				result = 0;
				result2 = array;
			}
			catch (WebException ex)
			{
				result = (int)(-(int)ErrorCode.E_FAIL);
				LogUtil.Error("WEBClient--WebException--ex.Message" + ex.Message);
				LogUtil.Error("WEBClient--WebException--ex.StackTrace" + ex.StackTrace);
				result2 = array;
			}
			catch (Exception ex2)
			{
				result = (int)(-(int)ErrorCode.E_FAIL);
				LogUtil.Error("WEBClient--Exception--ex2.Message" + ex2.Message);
				LogUtil.Error("WEBClient--Exception--ex2.StackTrace" + ex2.StackTrace);
				result2 = array;
			}
			return result2;
		}
		private void PostData(HttpWebRequest request, byte[] postData)
		{
			// ContentLength must be set before GetRequestStream is called, because HttpWebRequest
			// fixes the header when the stream opens.
			request.ContentLength = (long)postData.Length;
			Stream requestStream = request.GetRequestStream();
			MemoryStream memoryStream = new MemoryStream(postData);
			byte[] array = new byte[this.bufferSize];
			// For example, 5000 bytes with a 2048 buffer write 2048, 2048, 904 and then 0 bytes,
			// raising four upload events that all report the total 5000 and a percentage of 0.
			while (true)
			{
				int num = memoryStream.Read(array, 0, this.bufferSize);
				requestStream.Write(array, 0, num);
				bool flag = this.uploadProgressChanged != null;
				if (flag)
				{
					this.uploadProgressChanged(this, new UploadEventArgs(memoryStream.Length, "", 0, 0.0));
				}
				bool flag2 = num < 1;
				if (flag2)
				{
					break;
				}
			}
			// Closing the request stream completes the body; GetData then sends the request and
			// waits for the response.
			requestStream.Close();
		}
		private HttpWebRequest CreateRequest(string url, string method)
		{
			// Sets the process-wide callback on every request, replacing any callback set
			// elsewhere; it points at this instance's CheckValidationResult.
			ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(this.CheckValidationResult);
			HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
			httpWebRequest.Method = method;
			httpWebRequest.AllowAutoRedirect = true;
			// Timeout is in milliseconds: 1800000 ms is 30 minutes.
			httpWebRequest.Timeout = 1800000;
			httpWebRequest.KeepAlive = true;
			httpWebRequest.PreAuthenticate = true;
			httpWebRequest.ContentType = T.YIT8Co9KP9WlGtiN227(1848);
			CookieContainer container;
			if (WEBClient.cc == null)
			{
				CookieContainer cookieContainer = new CookieContainer();
				WEBClient.cc = cookieContainer;
				container = cookieContainer;
			}
			else
			{
				container = WEBClient.cc;
			}
			httpWebRequest.CookieContainer = container;
			httpWebRequest.UserAgent = T.YIT8Co9KP9WlGtiN227(1881);
			bool flag = WEBClient.proxy != null;
			if (flag)
			{
				httpWebRequest.Proxy = WEBClient.proxy;
				// The proxy's own credentials are also used as the request credentials, and
				// PreAuthenticate sends them with subsequent requests.
				httpWebRequest.Credentials = WEBClient.proxy.Credentials;
			}
			// Caller-supplied RequestHeaders are copied onto each new request, so they persist for
			// every call made with this instance.
			string[] allKeys = this.requestHeaders.AllKeys;
			for (int i = 0; i < allKeys.Length; i++)
			{
				string text = allKeys[i];
				httpWebRequest.Headers.Add(text, this.requestHeaders[text]);
			}
			return httpWebRequest;
		}
		private bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
		{
			// A certificate passes only when the platform reported no name, chain or availability
			// errors.
			return errors == SslPolicyErrors.None;
		}
		private static void SaveCookiesToDisk()
		{
		}
		private static void LoadCookiesFromDisk()
		{
		}
	}
}
