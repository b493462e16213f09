namespace AutoUpdate.Model
{
    using System.Collections.Generic;

    public class UpdateInfoModel
    {
        public string LastestVersion { get; set; }
        public string DownloadAddress { get; set; }
        public string Md5 { get; set; }
        public string Description { get; set; }
        public List<UpdateInfoOtherClientModel> OtherClient { get; set; }
    }
}
