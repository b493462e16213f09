namespace Alritec.FTaxBase
{
    /// <summary>
    /// 税率类型
    /// </summary>
    public class TaxRateType
    {
        /// <summary>
        /// This stays null until set, so code that prints it must allow for null.
        /// </summary>
        public string Description = null;    //税率描述 如6%

        public double Rate = 0.0D; //税率
    }
}
