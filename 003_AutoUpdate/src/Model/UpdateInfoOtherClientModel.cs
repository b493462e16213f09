/*
 * Describes one additional client from the update reply; CheckUpdate base64-decodes its
 * DownloadAddress in place.
 */
namespace AutoUpdate.Model
{
    public class UpdateInfoOtherClientModel
    {
        public string Appid { get; set; }
        public string AppName { get; set; }
        public string Version { get; set; }
        public string DownloadAddress { get; set; }
        public string Md5 { get; set; }
        public string InitParam { get; set; }
        public string ProcessName { get; set; }
    }
}
