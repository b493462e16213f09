namespace Alritec.FTaxBase
{
    /// <summary>
    /// 企业授权信息
    /// </summary>
    public class SQXXLIST
    {
        /// <summary>
        /// Every flag defaults to false, so a new SQXXLIST grants no invoice kind and no taxpayer
        /// status until each field is set. IsGeneralTaxpayer and IsSmallScale are separate fields;
        /// nothing here stops both being true or both false.
        /// </summary>
        public bool IsXtEnabled;

        public bool ISSNY;

        /// <summary>
        /// 是否授权增值税专用发票
        /// </summary>
        public bool IsSpecialInvoice;

        /// <summary>
        /// 是否授权增值税电子专用发票
        /// </summary>
        public bool IsSpecialElectronicInvoice;

        /// <summary>
        /// 是否授权增值税普通发票
        /// </summary>
        public bool IsGeneralInvoice;

        /// <summary>
        /// 是否授权增值税电子普通发票
        /// </summary>
        public bool IsGeneralElectronicInvoice;

        /// <summary>
        /// 是否授权增值税普通发票（卷票）
        /// </summary>
        public bool IsGeneralRollInvoice;

        public bool ISHY;

        /// <summary>
        /// 是否授权机动车销售统一发票
        /// </summary>
        public bool IsMotorVehicle;

        /// <summary>
        /// 是否提供二手车销售统一发票
        /// </summary>
        public bool ISESC;

        /// <summary>
        /// 是否为一般纳税人
        /// </summary>
        public bool IsGeneralTaxpayer;

        /// <summary>
        /// 是否为小规模纳税人
        /// </summary>
        public bool IsSmallScale;

        /// <summary>
        /// 是否特定企业
        /// </summary>
        public bool IsSpecificEnterprise;

        public bool IsTongEnterprise;

        /// <summary>
        /// 是否农产品销售企业
        /// </summary>
        public bool IsAgriculturalSales;

        /// <summary>
        /// 是否农产品收购企业
        /// </summary>
        public bool IsAgriculturalPurchase;

        /// <summary>
        /// 是否电子发票企业
        /// </summary>
        public bool IsElectronicInvoiceEnterprise;

        public bool IsLargeEnterprise;

        /// <summary>
        /// 是否成品油生产企业
        /// </summary>
        public bool IsRefinedOilProduction;

        /// <summary>
        /// 是否成品油经销企业
        /// </summary>
        public bool IsRefinedOilRetail;

        /// <summary>
        /// Flags are set one by one; no field here implies another.
        /// </summary>
        public bool IsRefinedOilStation;

        /// <summary>
        /// 是否授权普通发票、专用发票，是否特定企业（同 IsGeneralInvoice、IsSpecialInvoice、IsSpecificEnterprise）
        /// </summary>
        public bool ISPTFP { get { return this.IsGeneralInvoice; } }

        public bool ISZYFP { get { return this.IsSpecialInvoice; } }

        public bool ISTDQY { get { return this.IsSpecificEnterprise; } }
    }
}
