namespace Alritec.FTaxBase
{
    /// <summary>
    /// 发票的金额，税额
    /// </summary>
    public class AmountTax
    {
        /// <summary>
        /// 销项作废金额
        /// </summary>
        public double OutputVoidAmount;
        /// <summary>
        /// 销项正数金额
        /// </summary>
        public double OutputPositiveAmount;
        /// <summary>
        /// 销项红冲作废金额
        /// </summary>
        public double OutputReversedAmount;
        /// <summary>
        /// 销项开具金额
        /// </summary>
        public double OutputIssuedAmount;
        /// <summary>
        /// 实际销售金额
        /// </summary>
        public double ActualSalesAmount;

        /// <summary>
        /// 销项作废税额
        /// </summary>
        public double OutputVoidTax;
        /// <summary>
        /// 销项正数税额
        /// </summary>
        public double OutputPositiveTax;
        /// <summary>
        /// 销项红冲作废税额
        /// </summary>
        public double OutputReversedTax;
        /// <summary>
        /// 销项开具税额
        /// </summary>
        public double OutputIssuedTax;
        /// <summary>
        /// 实际销项税额
        /// </summary>
        public double ActualOutputTax;
    }
}
