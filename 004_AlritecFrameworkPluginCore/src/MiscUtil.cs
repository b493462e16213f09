using System;
using System.Text;

namespace Alritec.Framework.Plugin.Core
{
    /// <summary>
    /// Amount helpers of the invoice views.
    /// </summary>
    public static class MiscUtil
    {
        private const string Digits = "零壹贰叁肆伍陆柒捌玖";
        private static readonly string[] Units = { "", "拾", "佰", "仟" };
        private static readonly string[] Sections = { "", "万", "亿", "万亿" };

        /// <summary>Rounds half away from zero to the given number of decimals.</summary>
        public static decimal Round(decimal value, decimal decimals)
        {
            return Math.Round(value, (int)decimals, MidpointRounding.AwayFromZero);
        }

        /// <summary>The digits of a code as a number; 0 when the text is not a whole number.</summary>
        public static long String2Int(string text)
        {
            long value;
            return long.TryParse(text == null ? null : text.Trim(), out value) ? value : 0;
        }

        /// <summary>
        /// The amount in Chinese capitals, rounded to the fen: 1234.56 gives 壹仟贰佰叁拾肆圆伍角陆分,
        /// 100 gives 壹佰圆整, 10001.05 gives 壹万零壹圆零伍分, a negative amount starts with 负.
        /// </summary>
        public static string LargeAmountToString(decimal amount)
        {
            decimal value = Round(Math.Abs(amount), 2M);
            long yuan = (long)Math.Floor(value);
            int fen = (int)((value - yuan) * 100);
            int jiao = fen / 10;
            fen %= 10;

            StringBuilder sb = new StringBuilder();
            if (yuan > 0)
            {
                sb.Append(IntegerToString(yuan)).Append("圆");
            }
            if (jiao == 0 && fen == 0)
            {
                sb.Append(yuan > 0 ? "整" : "零圆整");
            }
            else
            {
                if (jiao > 0)
                {
                    sb.Append(Digits[jiao]).Append("角");
                }
                else if (yuan > 0)
                {
                    sb.Append("零");
                }
                if (fen > 0)
                {
                    sb.Append(Digits[fen]).Append("分");
                }
            }
            return (amount < 0 ? "负" : "") + sb.ToString();
        }

        private static string IntegerToString(long number)
        {
            StringBuilder sb = new StringBuilder();
            bool zeroPending = false;
            for (int section = Sections.Length - 1; section >= 0; section--)
            {
                long divisor = (long)Math.Pow(10000, section);
                int group = (int)(number / divisor % 10000);
                if (group == 0)
                {
                    zeroPending = sb.Length > 0;
                    continue;
                }
                for (int pos = 3; pos >= 0; pos--)
                {
                    int digit = group / (int)Math.Pow(10, pos) % 10;
                    if (digit == 0)
                    {
                        zeroPending = sb.Length > 0;
                        continue;
                    }
                    if (zeroPending)
                    {
                        sb.Append('零');
                        zeroPending = false;
                    }
                    sb.Append(Digits[digit]).Append(Units[pos]);
                }
                sb.Append(Sections[section]);
            }
            return sb.ToString();
        }
    }
}
