/*
 * Carries a last count and a now count as unparsed, unchecked strings.
 */
namespace Alritec.FTaxBase.Djgl
{
    public class JsPeriodCount
    {
        public string LastCount { get; set; }
        public string NowCount { get; set; }
    }
}
