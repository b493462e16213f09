using Newtonsoft.Json.Linq;

namespace Alritec.Framework.MainForm.UpDown
{
    public partial class SystemOption
    {
        /// <summary>
        /// 服务器下发的系统配置
        /// </summary>
        public JObject WebInfo { get; set; }

        public bool LoadedWebInfo
        {
            get { return WebInfo != null; }
        }
    }
}
