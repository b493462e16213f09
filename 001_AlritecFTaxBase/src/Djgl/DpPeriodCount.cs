/*
 * Carries a last count and a now count as unparsed, unchecked strings.
 */
namespace Alritec.FTaxBase.Djgl
{
    /// <summary>
    /// 电子发票汇总类
    /// </summary>
    public class DpPeriodCount
    {
        public string LastCount { get; set; }
        public string NowCount { get; set; }
    }
}
