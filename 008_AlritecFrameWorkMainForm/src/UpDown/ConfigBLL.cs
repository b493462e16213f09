using System.Collections.Generic;
using Alritec.Framework.MainForm.UpDown;

namespace Alritec.Fwkp.Fpkj.BLL
{
    /// <summary>
    /// 企业配置
    /// </summary>
    public class ConfigBLL
    {
        /// <summary>
        /// SPBMBBH: the latest local version of the goods classification codes.
        /// </summary>
        public Dictionary<string, object> GetEnterpriseContent()
        {
            return new Dictionary<string, object> { { "SPBMBBH", new SPFLService().GetMaxBMBBBH() } };
        }
    }
}
