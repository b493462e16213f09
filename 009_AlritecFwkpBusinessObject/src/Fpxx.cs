namespace Alritec.Fwkp.BusinessObject
{
    /// <summary>
    /// 发票信息
    /// </summary>
    public class Fpxx
    {
    }

    /// <summary>
    /// 发票类型
    /// </summary>
    public enum FPLX
    {
    }

    /// <summary>
    /// 商品行字段键
    /// </summary>
    public enum GoodsItemKey
    {
    }
}
