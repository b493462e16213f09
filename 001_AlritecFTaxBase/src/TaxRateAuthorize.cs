using System.Collections.Generic;

namespace Alritec.FTaxBase
{
    /// <summary>
    /// 获取当前企业可用的税率
    /// </summary>
    public class TaxRateAuthorize
    {
        //未税税率区域的可用税率值集合
        /// <summary>
        /// 未税税率区域的可用税率值集合
        /// </summary>
        public List<double> TaxRateNoTax = null;
        //含税税率区域的可用税率值集合
        /// <summary>
        /// 含税税率区域的可用税率值集合
        /// </summary>
        public List<double> TaxRateTax = null;
    }
}
