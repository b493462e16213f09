/*
 * Downloads one HTTP resource to a local file and can resume a partial download. HttpDownload
 * first asks GetHttpLength for the remote size. It then writes into a temporary file whose name
 * carries that size, continuing a partial file with a range request. The temporary file is renamed
 * to the target only when its length matches the remote size. Both requests get their proxy from
 * GetProxy, which reads the current user's Windows proxy settings, and nothing persists between
 * calls except the temporary file on disk.
 */
using System;
using System.IO;
using System.Net;
using Microsoft.Win32;
// ReSharper disable AssignNullToNotNullAttribute

namespace AutoUpdate.Utils
{
    /// <summary>
    /// 下载工具类
    /// </summary>
    public class DownloadHelper
    {
        /// <summary>
        /// Created when the type is initialised. The instance methods keep no state between calls,
        /// so the single instance is only a shared entry point.
        /// </summary>
        private static DownloadHelper instance = new DownloadHelper();

        public static DownloadHelper Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Returns true only when the full remote length was written and renamed to localFile. A
        /// failed or short transfer returns false and leaves the temporary file in place, so a
        /// later call with the same remote size resumes it.
        /// </summary>
        public bool HttpDownload(string remoteFile, string localFile)
        {
            long totalBytes = -1;
            totalBytes = GetHttpLength(remoteFile);
            // A negative length means the size request threw, did not return OK, or carried no
            // Content-Length, so nothing on disk is touched.
            if (totalBytes < 0)
                return false;

            // 存在则删除文件
            if (File.Exists(localFile))
            {
                try
                {
                    // An existing target is removed first so the final File.Move does not find a
                    // file already there. If it cannot be deleted, the download is abandoned.
                    File.Delete(localFile);
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else
            {
                // 创建文件夹
                var dir = Path.GetDirectoryName(localFile);
                if (!Directory.Exists(dir))
                    Directory.CreateDirectory(dir);
            }
            FileStream stream = null;
            long startPos = 0;
            // Putting the size in the name ties a partial file to one remote size. For "pkg.zip"
            // at 10240 bytes the name is "pkg.zip.td10240", so a different remote size gives a new
            // name instead of resuming old data.
            string tempFile = localFile + ".td" + totalBytes;
            try
            {
                if (File.Exists(tempFile))
                {
                    stream = File.OpenWrite(tempFile);
                    startPos = stream.Length;
                    // Moves to the end of the file so new bytes are appended after the part
                    // already on disk.
                    stream.Seek(startPos, SeekOrigin.Current);
                    // A temp file that is already as long as the remote resource cannot be resumed
                    // with a range, so it is truncated and the download starts again from zero.
                    if (startPos >= totalBytes)
                    {
                        startPos = 0;
                        stream.Close();
                        stream = new FileStream(tempFile, FileMode.Create);
                    }
                }
                else
                {
                    //需要先删除匹配该模式的文件 不然可能发生特定情况下下载2个文件 解压出错的问题
                    var dicpath = Path.GetDirectoryName(localFile);
                    var searchpatern = Path.GetFileName(localFile);
                    var dic = new DirectoryInfo(dicpath);
                    // Removes every leftover "pkg.zip.td*" file from earlier sizes, so only the
                    // current temp file sits next to the target. Files that cannot be deleted are
                    // skipped.
                    var files = dic.GetFiles(searchpatern + ".td" + "*", SearchOption.TopDirectoryOnly);
                    foreach (var file in files)
                    {
                        try
                        {
                            File.Delete(file.FullName);
                        }
                        catch (Exception) { }
                    }
                    stream = new FileStream(tempFile, FileMode.Create);
                }

                // create a http request object for the url
                var request = (HttpWebRequest)WebRequest.Create(remoteFile);
                request.Proxy = GetProxy();
                // 续传位置
                if (startPos > 0)
                    request.AddRange((int)startPos);
                // request the file
                Stream myStreamReceived = request.GetResponse().GetResponseStream();
                // Each read waits at most 10 seconds. A stall throws and ends in the catch below.
                myStreamReceived.ReadTimeout = 10000;
                // 写入临时文件
                var buffers = new byte[512];
                int size;
                size = myStreamReceived.Read(buffers, 0, buffers.Length);
                while (size > 0)
                {
                    stream.Write(buffers, 0, size);
                    size = myStreamReceived.Read(buffers, 0, buffers.Length);
                }
                // The check against the remote size uses the file's total length, not the bytes
                // read in this call.
                startPos = stream.Length;
                stream.Close();
                myStreamReceived.Close();
            }
            catch (Exception)
            {
                if (stream != null)
                    stream.Close();

                // Network and I/O errors return false and keep the partial temp file for resuming.
                return false;
            }
            // For example, 4096 resumed bytes plus 6144 new bytes gives 10240 and passes. Any
            // other length leaves the temp file unrenamed.
            if (startPos != totalBytes)
                return false;
            // 改正式文件
            File.Move(tempFile, localFile);
            return true;
        }

        /// <summary>
        /// 获取Http下载资源的大小
        /// </summary>
        /// <param name="remoteFile">远程资源地址</param>
        /// <returns>远程资源大小</returns>
        private long GetHttpLength(string remoteFile)
        {
            long totalBytes = -1;
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(remoteFile);
                request.Proxy = GetProxy();
                // The response is used only for its status and Content-Length, and it is closed
                // without reading the body.
                var response = (HttpWebResponse)request.GetResponse();
                if (response.StatusCode == HttpStatusCode.OK)
                    totalBytes = response.ContentLength;
                response.Close();
            }
            catch (Exception)
            {
            }
            // Stays -1 on any exception or non-OK status, which HttpDownload treats as failure.
            return totalBytes;
        }

        /// <summary>
        /// 获取代理
        /// </summary>
        /// <returns></returns>
        public WebProxy GetProxy()
        {
            // Returns a proxy only when the current user's Internet Settings give ProxyEnable as
            // the string "1" and a non-empty ProxyServer. Otherwise, including on registry errors,
            // it returns null, and a null Proxy makes the request go out without a proxy.
            WebProxy webProxy = null;
            try
            {
                var registryKey = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Internet Settings");
                if (registryKey != null)
                {
                    if ("1".Equals((string)registryKey.GetValue("ProxyEnable")))
                    {
                        var url = (string)registryKey.GetValue("ProxyServer");
                        // The false argument to WebProxy sends local addresses through the proxy
                        // as well.
                        if (!string.IsNullOrEmpty(url))
                            webProxy = new WebProxy(url, false);
                    }
                }
            }
            catch (Exception)
            {
            }
            return webProxy;
        }
    }
}
