namespace Alritec.FTaxBase
{
    //税控接口签名中用到的数据类型，本工程中没有成员被读取

    public class InvDetail
    {
    }

    public struct InvCodeNum
    {
    }

    public struct InvoiceResult
    {
    }

    public struct OfflineInvAmount
    {
    }

    public class ClearCardInfo
    {
    }

    public class InvWasteResult
    {
    }

    public class InvVolumeFace
    {
    }

    public class PubSvrPlatformAuth
    {
    }

    public class InvoiceAmountType
    {
    }

    public class TaxRepCommInfo
    {
    }

    public class InvAmountTaxStati
    {
    }

    public class TaxReportResult
    {
    }

    public class qyList
    {
    }
}
