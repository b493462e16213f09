/*
 * Queries a remote update service and keeps its answer for later downloads. CheckUpdate builds a
 * request from registry values and startup parameters, encrypts its JSON with Sm4Helper, and posts
 * it. It then decrypts and decodes the reply into an UpdateInfoModel, which it stores in the one
 * shared instance. That stored model is the state later calls share: UpdateInfo exposes it, and
 * the async and parameterless DownloadUpdate overloads fetch its DownloadAddress into
 * ConstString.SetupFileName, so a successful CheckUpdate must come first. GetCurrentVersion reads
 * the installed version from the local machine registry, and the two-argument DownloadUpdate
 * fetches any given file without using the stored model.
 */
namespace AutoUpdate.Core
{
    using AutoUpdate.Model;
    using AutoUpdate.Utils;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Net;
    using System.Net.Security;
    using System.Reflection;
    using System.Security.AccessControl;
    using System.Security.Cryptography.X509Certificates;
    using System.Security.Principal;
    using System.Text;
    using Microsoft.Win32;

    public class UpdateHelper
    {
        /// <summary>
        /// Created once when the type is initialised; the private constructor keeps it the only
        /// instance, so updateInfo is shared by all callers.
        /// </summary>
        private static UpdateHelper instance = new UpdateHelper();

        /// <summary>
        /// Result of the last CheckUpdate; null before the first check or after any failed one,
        /// which turns the handler-based DownloadUpdate into a no-op.
        /// </summary>
        private UpdateInfoModel updateInfo;

        private UpdateHelper()
        {
            Trace.TraceInformation("{0} {1}", this.GetType(), MethodInfo.GetCurrentMethod());
        }

        public static UpdateHelper Instance
        {
            get { return UpdateHelper.instance; }
        }

        /// <summary>
        /// Every exception here, whether from the network, decryption, JSON or base64 decoding, is
        /// caught and leaves updateInfo null instead of propagating, so callers test UpdateInfo
        /// afterwards.
        /// </summary>
        public void CheckUpdate(StartupParameters param)
        {
            try
            {
                Trace.TraceInformation("{0} {1}", this.GetType(), MethodInfo.GetCurrentMethod());
                using (var wc = new WebClient())
                {
                    wc.Proxy = DownloadHelper.Instance.GetProxy();
                    // ServicePointManager settings are process-wide, so this callback governs
                    // every later HTTPS request in the process: a server certificate is accepted
                    // only when no SslPolicyErrors are reported.
                    ServicePointManager.ServerCertificateValidationCallback = delegate(
                        object sender, 
                        X509Certificate certificate, 
                        X509Chain chain, 
                        SslPolicyErrors sslPolicyErrors)
                    { return sslPolicyErrors == SslPolicyErrors.None; };
                    // If assigning the protocol set throws, the failure is only logged and the
                    // check continues with whatever protocols were already in effect.
                    try
                    {
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                    }
                    catch (Exception)
                    {
                        Trace.TraceInformation("SecurityProtocolType error");
                    }


                    // The request is layered: the content model is serialized to JSON, that JSON
                    // is encrypted with RequestModel.key, and the ciphertext becomes the content
                    // field of an outer RequestModel that is serialized again.
                    var requestContent = this.GetRequestContent(param);
                    var requestJson = JsonHelper.Serialize(requestContent);

                    var request = new RequestModel();
                    request.content = Sm4Helper.Encrypt(requestJson, RequestModel.key);
                    Trace.TraceInformation("request.content = {0}", request.content);
                    var jsonString = JsonHelper.Serialize(request);
                    wc.Headers.Add("Content-Type", "application/json");
                    wc.Encoding = Encoding.UTF8;
                    var response = wc.UploadString(ConstString.UpdateCheckApi, "POST", jsonString);
                    var responseJson = JsonHelper.Deserialize<ResponseModel>(response);
                    // Success needs code "0" and non-blank content; otherwise the server message
                    // is logged and updateInfo is cleared.
                    if (responseJson.code != "0" || string.IsNullOrWhiteSpace(responseJson.content))
                    {
                        Trace.TraceError("未获取到更新信息,原因:{0}", responseJson.message);
                        this.updateInfo = null;
                        return;
                    }

                    // The reply content is decrypted with the same key used for the request.
                    var contentJson = Sm4Helper.Decrypt(responseJson.content, RequestModel.key);

                    this.updateInfo = JsonHelper.Deserialize<UpdateInfoModel>(contentJson);

                    // Download addresses arrive as base64-encoded UTF-8 text and are decoded in
                    // place, so after a successful check they hold plain addresses usable as a
                    // Uri.
                    this.updateInfo.DownloadAddress = Encoding.UTF8.GetString(Convert.FromBase64String(this.updateInfo.DownloadAddress));

                    if (this.updateInfo.OtherClient != null)
                    {
                        foreach (var client in this.updateInfo.OtherClient)
                        {
                            client.DownloadAddress = Encoding.UTF8.GetString(Convert.FromBase64String(client.DownloadAddress));
                        }
                    }
                    else
                    {
                        // A missing list is replaced by an empty one so callers can iterate
                        // OtherClient without a null check.
                        this.updateInfo.OtherClient = new System.Collections.Generic.List<UpdateInfoOtherClientModel>();
                    }

                    // The description is base64 too; a null Description makes this decode throw,
                    // which the outer catch turns into a cleared result.
                    var desRaw = Encoding.UTF8.GetString(Convert.FromBase64String(this.updateInfo.Description));

                    // The '|' separators become line breaks: "a|b" is rebuilt as "a" and "b" on
                    // separate lines, each followed by a newline.
                    var desList = desRaw.Split('|');
                    var sb = new StringBuilder();
                    foreach (var desItem in desList)
                    {
                        sb.AppendLine(desItem);
                    }

                    this.updateInfo.Description = sb.ToString();

                    // The decoded summary is logged only when the check runs without startup
                    // parameters.
                    if (param == null)
                    {
                        Trace.TraceInformation("updateInfo={0}|{1}|{2}", this.updateInfo.LastestVersion, this.updateInfo.DownloadAddress, this.updateInfo.Md5);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.TraceError("CheckUpdate Error,Message:{0}", ex.Message);
                Trace.TraceError("CheckUpdate Error,StackTrace:{0}", ex.StackTrace);
                this.updateInfo = null;
            }
        }

        /// <summary>
        /// Returns an empty string, never null, when the registry key or its version value is
        /// missing.
        /// </summary>
        public string GetCurrentVersion()
        {
            Trace.TraceInformation("{0} {1}", this.GetType(), MethodInfo.GetCurrentMethod());

            var currentMachine = Microsoft.Win32.Registry.LocalMachine;
            var programKey = currentMachine.OpenSubKey(ConstString.TaxCloudRegistryKey);
            if (programKey == null)
            {
                return string.Empty;
            }

            var currentVersion = (string)programKey.GetValue(ConstString.VersionKey);
            Trace.TraceInformation("currentVersion = {0}", currentVersion);

          
            return currentVersion ?? string.Empty;
        }

        /// <summary>
        /// Tax number and area code come from the registry key when it exists, and a non-null
        /// param.TaxNo then overrides the tax number; iMachineNo is always 0.
        /// </summary>
        private RequestContentModel GetRequestContent(StartupParameters param)
        {
            var result = new RequestContentModel();

            var fwkpRegistryKey = Registry.LocalMachine.OpenSubKey(ConstString.FwkpRegistryKey);
            if (fwkpRegistryKey != null)
            {
                result.cTaxNo = (string)fwkpRegistryKey.GetValue(ConstString.FwkpCodeKey);
                result.cAreaCode = (string)fwkpRegistryKey.GetValue(ConstString.FwkpOrgcodeKey);
            }

            if (param != null &&  param.TaxNo != null)
            {
                result.cTaxNo = param.TaxNo;
            }

            result.iMachineNo = 0;

            result.cAppName = new System.Collections.Generic.List<string>();
            // A given Appid becomes the sole entry. Without one but with param, each top-level
            // .exe name in the update folder is listed, and the folder is created first so the
            // scan cannot fail on a missing path. With a null param the list stays empty.
            if (param != null && param.Appid!=null)
            {
                result.cAppName.Add(param.Appid);
            }
            else
            {
                if (param != null)
                {
                    if (!Directory.Exists(ConstString.UpdatePath))
                    {
                        Directory.CreateDirectory(ConstString.UpdatePath);
                    }

                    var updateDir = new DirectoryInfo(ConstString.UpdatePath);
                    var appList = updateDir.GetFiles("*.exe", SearchOption.TopDirectoryOnly);
                    foreach (var file in appList)
                    {
                        result.cAppName.Add(file.Name);
                    }
                }
            }

            return result;
        }

        public UpdateInfoModel UpdateInfo
        {
            get { return this.updateInfo; }
        }

        /// <summary>
        /// Returns silently when no update info is stored; progress and completion are reported
        /// only through the supplied handlers, and exceptions raised while starting the download
        /// are logged and rethrown.
        /// </summary>
        public void DownloadUpdate(
            DownloadProgressChangedEventHandler progressHandler,
            AsyncCompletedEventHandler completedHandler)
        {
            Trace.TraceInformation("{0} {1}", this.GetType(), MethodInfo.GetCurrentMethod());

            if (this.updateInfo == null)
            {
                return;
            }

            try
            {
                if (!Directory.Exists(ConstString.UpdatePath))
                {
                    Directory.CreateDirectory(ConstString.UpdatePath);
                }

                using (var client = new WebClient())
                {
                    client.Proxy = DownloadHelper.Instance.GetProxy();

                    client.DownloadProgressChanged += progressHandler;
                    client.DownloadFileCompleted += completedHandler;
                    // DownloadFileAsync returns at once, so this method ends before the file is
                    // written to ConstString.SetupFileName.
                    client.DownloadFileAsync(new Uri(this.updateInfo.DownloadAddress), ConstString.SetupFileName);
                }
            }
            catch (Exception ex)
            {
                Trace.TraceError("DownloadUpdate Error,Message:{0}", ex.Message);
                Trace.TraceError("DownloadUpdate Error,StackTrace:{0}", ex.StackTrace);
                throw;
            }
        }

        /// <summary>
        /// Synchronous variant using the stored DownloadAddress; failures, including a null
        /// updateInfo when no successful check ran, are logged and reported as false rather than
        /// thrown.
        /// </summary>
        public bool DownloadUpdate()
        {
            try
            {
                var result = DownloadHelper.Instance.HttpDownload(Instance.updateInfo.DownloadAddress, ConstString.SetupFileName);
                if (!result)
                {
                    Trace.TraceInformation("DownloadUpdate失败");
                }

                return result;
            }
            catch (Exception e)
            {
                Trace.TraceError("DownloadUpdate Error,Message:{0}", e.Message);
                Trace.TraceError("DownloadUpdate Error,StackTrace:{0}", e.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Same contract for an arbitrary remote and local path, independent of the stored update
        /// info.
        /// </summary>
        public bool DownloadUpdate(string remoteFile,string localFile)
        {
            try
            {
                var result = DownloadHelper.Instance.HttpDownload(remoteFile, localFile);
                if (!result)
                {
                    Trace.TraceInformation("DownloadUpdate失败");
                }

                return result;
            }
            catch (Exception e)
            {
                Trace.TraceError("DownloadUpdate Error,Message:{0}", e.Message);
                Trace.TraceError("DownloadUpdate Error,StackTrace:{0}", e.StackTrace);
                return false;
            }
        }
    }
}
