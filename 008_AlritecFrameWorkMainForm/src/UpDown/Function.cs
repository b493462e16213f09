namespace Alritec.Framework.MainForm.Function
{
    /// <summary>
    /// 发票下载接口
    /// </summary>
    interface IInvoiceDown
    {
    }

    /// <summary>
    /// 税控盘读取
    /// </summary>
    class Skp_ReadLib
    {
    }

    static class Invoice
    {
        /// <summary>
        /// 刷新发票缓存; this program keeps no invoice cache, so there is nothing to drop.
        /// </summary>
        internal static void FlushInvoiceCache(bool all)
        {
        }
    }
}
