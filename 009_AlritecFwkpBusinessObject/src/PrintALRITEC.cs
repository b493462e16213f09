using System;
using Alritec.Fwkp.BusinessObject;

namespace Alritec.Fwkp.CommonLibrary
{
    /// <summary>
    /// 发票行红字状态
    /// </summary>
    public enum InvoiceRedType
    {
        FPHXZ_TYPE_NORMAL,
        FPHXZ_TYPE_CANCELED,
        FPHXZ_TYPE_CANCELWITHITEM
    }

    public static class Globals
    {
        /// <summary>
        /// 数值序列化保留的最大小数位数（同单价、数量的最大小数位数）
        /// </summary>
        public const int DECIMAL_DIGI_NUM_SERIALIZE = 15;

        /// <summary>
        /// 最小单价：一分
        /// </summary>
        public const decimal MIN_PRICE_1 = 0.01M;

        /// <summary>
        /// Flag 为 2 的商品行的最小单价
        /// </summary>
        public const decimal MIN_PRICE_2 = 0.000001M;

        /// <summary>
        /// 由金额、数量反算单价时允许的误差
        /// </summary>
        public const decimal DJ_ERROR_PRECISION = 0.00000001M;
    }

    /// <summary>
    /// 含税/不含税单价、金额换算及金额、税率、税额校验
    /// </summary>
    public static class PrintALRITEC
    {
        public enum Kind
        {
            /// <summary>含税单价 → 不含税单价：dj / (1 + slv)</summary>
            HspToSp_Dj,
            /// <summary>不含税单价 → 含税单价：dj * (1 + slv)</summary>
            SpToHsp_Dj,
            /// <summary>不含税金额 → 含税金额：je * (1 + slv)</summary>
            SpToHsp_Je,
            /// <summary>由金额、税率算税额：je * slv</summary>
            JeSlseCheck,
            /// <summary>由金额、数量算单价：je / sl</summary>
            JeDivSlCheck
        }

        /// <summary>
        /// 换算；a 或 b 为空、不是数字或除数为 0 时 result 为 null，返回 false
        /// </summary>
        public static bool ReCalc(Kind kind, object a, object b, out decimal? result)
        {
            result = null;
            decimal? x = ToDecimal(a);
            decimal? y = ToDecimal(b);
            if (x == null || y == null)
            {
                return false;
            }
            switch (kind)
            {
                case Kind.HspToSp_Dj:
                    if (1 + y.Value == 0) return false;
                    result = x.Value / (1 + y.Value);
                    break;
                case Kind.SpToHsp_Dj:
                case Kind.SpToHsp_Je:
                    result = x.Value * (1 + y.Value);
                    break;
                case Kind.JeSlseCheck:
                    result = x.Value * y.Value;
                    break;
                case Kind.JeDivSlCheck:
                    if (y.Value == 0) return false;
                    result = x.Value / y.Value;
                    break;
            }
            return result != null;
        }

        /// <summary>
        /// 校验用换算：由 a、b 重算 c 对应的值；无法重算时取 c 本身（c 也不是数字时为 0），返回 false
        /// </summary>
        public static bool ReCalc(Kind kind, object a, object b, object c, out decimal result)
        {
            decimal? value;
            bool ok = ReCalc(kind, a, b, out value);
            result = value ?? ToDecimal(c) ?? 0M;
            return ok;
        }

        /// <summary>
        /// 按金额格式（两位小数）输出；null 输出 null
        /// </summary>
        public static string SerializeMoney(decimal? value)
        {
            return value == null ? null : Tool.SetDecimals(value.Value, PARAMS.JE_DECIMALS);
        }

        /// <summary>
        /// 保留 DECIMAL_DIGI_NUM_SERIALIZE 位小数并去掉末尾的 0；null 输出 null
        /// </summary>
        public static string Serialize(decimal? value)
        {
            if (value == null)
            {
                return null;
            }
            return Math.Round(value.Value, Globals.DECIMAL_DIGI_NUM_SERIALIZE, MidpointRounding.AwayFromZero)
                .ToString("0." + new string('#', Globals.DECIMAL_DIGI_NUM_SERIALIZE));
        }

        /// <summary>
        /// a * b，保留 decimals 位小数；有一个不是数字时为 null
        /// </summary>
        public static decimal? Multiply(object a, object b, int decimals)
        {
            decimal? x = ToDecimal(a);
            decimal? y = ToDecimal(b);
            if (x == null || y == null)
            {
                return null;
            }
            return Math.Round(x.Value * y.Value, Math.Max(0, Math.Min(decimals, 28)), MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// a - b；有一个不是数字时为 null
        /// </summary>
        public static decimal? Subtract(object a, object b)
        {
            return ToDecimal(a) - ToDecimal(b);
        }

        public static decimal? Abs(decimal? value)
        {
            return value == null ? (decimal?)null : Math.Abs(value.Value);
        }

        private static decimal? ToDecimal(object value)
        {
            decimal d;
            return decimal.TryParse(Convert.ToString(value).Trim(), out d) ? d : (decimal?)null;
        }
    }
}
