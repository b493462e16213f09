namespace Alritec.FTaxBase
{
    public partial class TaxCard
    {
        public delegate void WriteInvVolumn(InvVolumeApp InvVolumeItem);

        public delegate void CustomMsgBox(string message);

        public delegate string GetInvQryNo();

        /// <summary>
        /// 具体税控设备类型
        /// </summary>
        public SpecificTaxCardType SpecificTaxCardType { get; set; }

        /// <summary>
        /// 批量校验标志
        /// </summary>
        public string ISBatchCheckBIT { get; set; }

        /// <summary>
        /// 服务器处理结果标志
        /// </summary>
        public string ServerFlag { get; set; }

        /// <summary>
        /// 税控编码
        /// </summary>
        public string TaxControlCode { get; set; }

        /// <summary>
        /// 无税清卡
        /// </summary>
        public void MakeNoTaxClear()
        {
        }

        /// <summary>
        /// 刷新税控卡信息
        /// </summary>
        public void RefreshTaxCardInformation()
        {
        }

        /// <summary>
        /// 加载提示信息
        /// </summary>
        public void LoadMessage()
        {
        }

        /// <summary>
        /// 取提示信息，未加载的键得到空串
        /// </summary>
        public string GetMessage(string key)
        {
            return string.Empty;
        }
    }
}
