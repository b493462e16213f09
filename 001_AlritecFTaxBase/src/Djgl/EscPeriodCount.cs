/*
 * Carries a last count and a now count as unparsed, unchecked strings.
 */
namespace Alritec.FTaxBase.Djgl
{
    /// <summary>
    /// 二手车发票
    /// </summary>
    public class EscPeriodCount
    {
        public string LastCount { get; set; }
        public string NowCount { get; set; }
    }
}
