using Alritec.Fwkp.BusinessObject;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using log4net;
using log4net.Config;
using log4net.Appender;
using Alritec.Framework.Plugin.Core.Util;

namespace TaxChange
{
    /// <summary>
    /// This is a struct, so every copy is separate. By default every string field is null and
    /// FullSymmAlgID is 0.
    /// </summary>
    public struct TCCertInfo
    {
        /// <summary>
        /// 纳税人 ClientID
        /// </summary>
        public string ClientID;
        /// <summary>
        /// 纳税人 ClientSecret
        /// </summary>
        public string ClientSecret;
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName;
        /// <summary>
        /// 用户有效期开始时间，格式为YYYY-MM-DD
        /// </summary>
        public string StartDate;
        /// <summary>
        /// 用户有效期截止时间，格式为YYYY-MM-DD
        /// </summary>
        public string EndDate;
        /// <summary>
        /// 税务机关代码
        /// </summary>
        public string SwCode;
        /// <summary>
        /// 税务机关名称
        /// </summary>
        public string SwName;
        /// <summary>
        /// 用户id
        /// </summary>
        public string UserID;
        /// <summary>
        /// 纳税人识别号
        /// </summary>
        public string Nsrsbh;
        /// <summary>
        /// 序列号
        /// </summary>
        public string SN;
        /// <summary>
        /// WebSocket客户端公钥
        /// </summary>
        public string PK;
        /// <summary>
        /// 设备号
        /// </summary>
        public string DeviceID;
        /// <summary>
        /// fullSymmAlgID
        /// </summary>
        public uint FullSymmAlgID;
    }
}
