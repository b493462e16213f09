// Stand-in for the update service that AutoUpdate (003) asks for updates (ConstString.UpdateCheckApi, the
// UpdateCheckApi setting in AutoUpdate.exe.config) and for the host it downloads the setup file from. Loopback only.
//   UpdateServer.exe <port> <version> <setup file> [<version> <file>]...
// POST (any path): UpdateHelper.CheckUpdate's request {appid, zipCode, encryptCode, content = SM4(JSON RequestContentModel)}.
//   A request without tax number gets code "1". Otherwise code "0" and content = SM4(JSON UpdateInfoModel): the first
//   version/file is the update, each further file whose name is among the request's cAppName is an OtherClient;
//   download addresses and the description in base64 as UpdateHelper decodes them, MD5s of the served files.
// GET /files/<name>: the file, from the Range start (bytes=N-) for a resumed download.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using AutoUpdate.Model;
using AutoUpdate.Utils;

namespace UpdateServer
{
    public class Server
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string prefix;
        private readonly List<string[]> files = new List<string[]>(); // { version, full path }

        public Server(int port, IList<string> versionsAndFiles)
        {
            this.prefix = "http://127.0.0.1:" + port + "/";
            for (var i = 0; i + 1 < versionsAndFiles.Count; i += 2)
                this.files.Add(new[] { versionsAndFiles[i], Path.GetFullPath(versionsAndFiles[i + 1]) });
            this.listener.Prefixes.Add(this.prefix);
        }

        public string CheckUrl
        {
            get { return this.prefix + "update/check"; }
        }

        public static void Main(string[] args)
        {
            var server = new Server(int.Parse(args[0]), args.Skip(1).ToList());
            server.Start();
            Console.WriteLine("UpdateServer listening: UpdateCheckApi = {0}", server.CheckUrl);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            this.listener.Start();
            new Thread(() =>
            {
                while (this.listener.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = this.listener.GetContext(); }
                    catch (Exception) { return; }
                    this.Handle(ctx);
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            this.listener.Stop();
        }

        private void Handle(HttpListenerContext ctx)
        {
            try
            {
                if (ctx.Request.HttpMethod == "POST")
                    this.Answer(ctx);
                else
                    this.Serve(ctx);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("{0} {1}: {2}", ctx.Request.HttpMethod, ctx.Request.Url, ex.Message);
            }
            finally
            {
                try { ctx.Response.Close(); } catch (Exception) { }
            }
        }

        private void Answer(HttpListenerContext ctx)
        {
            string body;
            using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                body = reader.ReadToEnd();
            var request = JsonHelper.Deserialize<RequestModel>(body);
            var content = JsonHelper.Deserialize<RequestContentModel>(Sm4Helper.Decrypt(request.content, RequestModel.key));
            Console.WriteLine("check: tax number {0}, apps {1}", content.cTaxNo, string.Join(",", content.cAppName ?? new List<string>()));

            var response = new ResponseModel { zipCode = "0", encryptCode = "1" };
            if (string.IsNullOrEmpty(content.cTaxNo))
            {
                response.code = "1";
                response.message = "no tax number";
            }
            else
            {
                var info = new UpdateInfoModel
                {
                    LastestVersion = this.files[0][0],
                    DownloadAddress = this.Address(this.files[0][1]),
                    Md5 = Md5Helper.GetFileMd5Hash(this.files[0][1]),
                    Description = Base64(string.Format("Version {0} for {1}|{2}", this.files[0][0], content.cTaxNo, Path.GetFileName(this.files[0][1]))),
                    OtherClient = new List<UpdateInfoOtherClientModel>()
                };
                foreach (var file in this.files.Skip(1).Where(f => content.cAppName != null && content.cAppName.Contains(Path.GetFileName(f[1]))))
                {
                    var name = Path.GetFileName(file[1]);
                    info.OtherClient.Add(new UpdateInfoOtherClientModel
                    {
                        Appid = name, AppName = name, Version = file[0], DownloadAddress = this.Address(file[1]),
                        Md5 = Md5Helper.GetFileMd5Hash(file[1]), ProcessName = Path.GetFileNameWithoutExtension(name)
                    });
                }

                response.code = "0";
                response.message = "ok";
                response.content = Sm4Helper.Encrypt(JsonHelper.Serialize(info), RequestModel.key);
            }

            Write(ctx.Response, Encoding.UTF8.GetBytes(JsonHelper.Serialize(response)), 0, "application/json");
        }

        private void Serve(HttpListenerContext ctx)
        {
            var name = Path.GetFileName(Uri.UnescapeDataString(ctx.Request.Url.AbsolutePath));
            var file = this.files.FirstOrDefault(f => Path.GetFileName(f[1]) == name);
            if (file == null)
            {
                ctx.Response.StatusCode = 404;
                return;
            }

            var data = File.ReadAllBytes(file[1]);
            var start = 0;
            var range = ctx.Request.Headers["Range"];
            if (range != null && range.StartsWith("bytes="))
            {
                start = int.Parse(range.Substring(6).Split('-')[0]);
                ctx.Response.StatusCode = 206;
                ctx.Response.AddHeader("Content-Range", string.Format("bytes {0}-{1}/{2}", start, data.Length - 1, data.Length));
            }

            Write(ctx.Response, data, start, "application/octet-stream");
        }

        private string Address(string file)
        {
            return Base64(this.prefix + "files/" + Uri.EscapeDataString(Path.GetFileName(file)));
        }

        private static string Base64(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }

        private static void Write(HttpListenerResponse response, byte[] data, int start, string contentType)
        {
            response.ContentType = contentType;
            response.ContentLength64 = data.Length - start;
            response.OutputStream.Write(data, start, data.Length - start);
        }
    }
}
