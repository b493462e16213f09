namespace Alritec.FTaxBase
{
    /// <summary>
    /// 控盘机类型（TAXCARD_BUTT 为未指定）
    /// </summary>
    public enum CTaxCardType
    {
        TAX_CARD_TYPE_FPKJ,
        TAX_CARD_TYPE_NINE_INVOICE_BITRATE_COMPATIBLE,
        TAXCARD_BUTT
    }

    /// <summary>
    /// 控盘机模式（默认值不是服务器模式）
    /// </summary>
    public enum CTaxCardMode
    {
        ENUM_SERVER_MODE = 1
    }

    /// <summary>
    /// 具体税控设备类型（默认值为未指定）
    /// </summary>
    public enum SpecificTaxCardType
    {
        TaxDisk = 1
    }

    /// <summary>
    /// 发票种类
    /// </summary>
    public enum InvoiceType
    {
        SNY,
        SNY_DDZG,
        RLY,
        RLY_DDZG
    }

    public enum ECardType
    {
    }

    public enum DrvState
    {
    }

    public enum ExtInvType
    {
    }

    public enum RepResult
    {
    }

    public enum RegResult
    {
    }

    public enum SetPWResult
    {
    }

    public enum DeviceType
    {
    }
}
