/*
 * Carries a last count and a now count as unparsed, unchecked strings.
 */
namespace Alritec.FTaxBase.Djgl
{
    /// <summary>
    /// 机动车汇总上期数据保存
    /// </summary>
    public class JdcPeriodCount
    {
        public string LastCount { get; set; }
        public string NowCount { get; set; }
    }
}
