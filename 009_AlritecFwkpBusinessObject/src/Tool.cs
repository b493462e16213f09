/*
 * Provides static helpers that take loosely typed values, convert them to decimal and return
 * results as fixed-decimal strings. Every arithmetic helper passes its result through SetDecimals,
 * which rounds half away from zero and pads to a fixed number of places, so output from one helper
 * can feed the next. The check methods build on these helpers: they recompute a product, quotient
 * or difference and test whether it falls within a tolerance. Other helpers cut text to a display
 * width, format a number to a fixed count of fractional digits, and turn objects into byte arrays
 * and back with BinaryFormatter.
 */
using System;
using System.Runtime.CompilerServices;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Globalization;
using Alritec.FTaxBase;

namespace Alritec.Fwkp.BusinessObject
{
    class Tool
    {
        #region 关键计算处理
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetKceFromBz(object bz)
        {
            // The char literal converts implicitly to the int 4, so the value is rounded to four
            // places. For example, 1.23456 becomes "1.2346".
            return Tool.SetDecimals(bz, '\x0004').ToString();
        }
        /// <summary>
        /// 根据金额计算税额
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string getSeFromJe(InvoiceType fplx, object str, int dec, GoodsItem spxx = null)
        {
            // The result is only str rounded to dec places by SetDecimals.
            return Tool.SetDecimals(str, dec).ToString();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string getBhsJeFromHsJe(InvoiceType fplx, object str, int dec, Dictionary<GoodsItemKey, string> spxx = null, GoodsItem sp = null)
        {
            return Tool.SetDecimals(str, dec).ToString();
        }

        /// <summary>
        /// 不含税单价
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string getBhsDjFromHsDj(InvoiceType fplx, object str, int dec, Dictionary<GoodsItemKey, string> spxx = null, GoodsItem sp = null)
        {
            return Tool.SetDecimals(str, dec).ToString();
        }

        /// <summary>
        /// 含税单价
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string getHsDjFromBhsDj(InvoiceType fplx, object str, int dec, Dictionary<GoodsItemKey, string> spxx = null, GoodsItem sp = null)
        {
            return Tool.SetDecimals(str, dec).ToString();
        }
        #endregion

        #region 字符串操作
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNatural_Number(object str)
        {
            // Anything IsNumber rejects, including blank strings and null, returns false before
            // Convert.ToDecimal can throw.
            if (!Tool.IsNumber(str))
            {
                return false;
            }
            decimal d = System.Convert.ToDecimal(str);
            // A value counts as natural only if it is a whole positive number. "3.0" passes
            // because 3.0 equals its truncation, while "0" and "2.5" fail.
            return d == decimal.Truncate(d) && d > 0m;
        }
        /// <summary>
        /// 是否数字
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNumber(object str)
        {
            // A blank or whitespace-only string is rejected here. Null becomes an empty string
            // through Convert.ToString, so TryParse rejects it too.
            if (str is string && ((string)str).Trim().Length == 0)
            {
                return false;
            }
            decimal d;
            return decimal.TryParse(Convert.ToString(str).Trim(), out d);
        }

        /// <summary>
        /// 比较 yyyy-mm-dd hh:mm:ss 格式的时间
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsOverTime(int year, int month, int day, int hour, int minute, int second)
        {
            DateTime dtCurrentTime = DateTime.Now;
            int currentyear = dtCurrentTime.Year;
            int currentmonth = dtCurrentTime.Month;
            int currentday = dtCurrentTime.Day;
            int currenthour = dtCurrentTime.Hour;
            int currentminute = dtCurrentTime.Minute;
            int currentsecond = dtCurrentTime.Second;

            // Compares the current local time field by field from year down to second, and the
            // first field that differs decides the result. If today is a later day of the given
            // month, the result is true whatever the hour.
            if (currentyear != year)
            {
                return currentyear > year;
            }
            if (currentmonth != month)
            {
                return currentmonth > month;
            }
            if (currentday != day)
            {
                return currentday > day;
            }
            if (currenthour != hour)
            {
                return currenthour > hour;
            }
            if (currentminute != minute)
            {
                return currentminute > minute;
            }
            if (currentsecond != second)
            {
                return currentsecond > second;
            }

            // Every field matches, so a time equal to now counts as over.
            return true;
        }
        /// <summary>
        /// 检查a*b与ab的误差是否在允许范围内
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckMultiply(object a, object b, object ab, int decimals, object err)
        {
            decimal d = Convert.ToDecimal(err);
            // Rounds a*b to the given places, then compares it with ab. For example, a=3, b=0.333
            // and decimals=2 give 0.999, which rounds to "1.00"; against ab=1 the difference is 0,
            // so any err of 0 or more passes.
            return Math.Abs(Convert.ToDecimal(Tool.Subtract(Tool.Multiply(a, b, decimals), ab))) <= d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckErr(object a, object b, int decimals, object err)
        {
            decimal d = Convert.ToDecimal(err);
            return Math.Abs(Convert.ToDecimal(Tool.Subtract(a, b))) <= d;
        }
        /// <summary>
        /// 比较变量大小，includeEqual为真时判断a>=b，否则判断a>b
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool Compare(object a, object b, bool includeEqual)
        {
            // The values are converted to double, not decimal, so the comparison follows double
            // precision.
            double a2 = Convert.ToDouble(a);
            double b2 = Convert.ToDouble(b);
            if (includeEqual)
            {
                return a2 >= b2;
            }
            else
            {
                return a2 > b2;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool Equal(object a, object b)
        {
            double a2 = Convert.ToDouble(a);
            double b2 = Convert.ToDouble(b);
            return a2 == b2;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string MultiplyStr(object a, object b, int decimals)
        {
            // Multiply has already rounded to the same places, so this second rounding does not
            // change the value.
            return Tool.SetDecimals(Multiply(a, b, decimals), decimals).ToString();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Multiply(object a, object b, int decimals)
        {
            return Tool.SetDecimals(Convert.ToDecimal(a) * Convert.ToDecimal(b), decimals).ToString();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string MultiplyStr(object a, object b)
        {
            // Uses 19 decimal places (0x13), so the product keeps nearly all of decimal's
            // precision.
            return Tool.SetDecimals(Multiply(a, b, 0x13), 0x13).ToString();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string DivideStr(object a, object b, int decimals)
        {
            return Tool.SetDecimals(Divide(a, b, decimals), decimals).ToString();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Divide(object a, object b, int decimals)
        {
            // Dividing by a decimal zero throws DivideByZeroException. CheckDivide tests for a
            // zero divisor before it calls this method.
            return Tool.SetDecimals(Convert.ToDecimal(a) / Convert.ToDecimal(b), decimals).ToString();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string DivideStr(object a, object b)
        {
            return Tool.DivideStr(a, b, 0x13);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Add(object a, object b)
        {
            return Tool.SetDecimals(Convert.ToDecimal(a) + Convert.ToDecimal(b), 0x13).ToString();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Subtract(object a, object b, int flag = 0)
        {
            return Tool.SetDecimals(Convert.ToDecimal(a) - Convert.ToDecimal(b), 0x13).ToString();
        }
        /// <summary>
        /// 数据精度转换
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string SetDecimals(object a, int decimals)
        {
            // Clamps the place count to 0..28, the range Math.Round accepts for decimal.
            decimals = Math.Max(0, Math.Min(decimals, 28));
            decimal d = Convert.ToDecimal(a);
            // The format string has exactly as many zero placeholders as there are rounding
            // places, so trailing zeros are kept. For example, 2.345 at 2 places gives "2.35", and
            // 1.5 at 3 places gives "1.500".
            return Math.Round(d, decimals, MidpointRounding.AwayFromZero).ToString("0." + ((decimals == 0) ? "" : new string('0', decimals)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string SetDecimalsStr(object a, int decimals)
        {

            decimals = Math.Max(0, Math.Min(decimals, 28));
            decimal d = Convert.ToDecimal(a);
            string str = Math.Round(d, decimals, MidpointRounding.AwayFromZero).ToString("0." + ((decimals == 0) ? "" : new string('0', decimals)));
            //如果decimals不为0且小数部分只有一位，则补一个0
            if (decimals!=0&&str.Substring(str.IndexOf('.') + 1).Length == 1)
            {
                str = str + "0";
            }
           
            return str;
        }
        /// <summary>
        /// 将变量的相反数返回
        /// </summary>
        /// <param name="a"></param>
        /// <returns>变量的相反数</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Negate(object a)
        {
            return Tool.SetDecimals(-Convert.ToDecimal(a), 0x13).ToString();
        }
        /// <summary>
        /// 检查除法计算公式
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckDivide(object a, object b, object c, int decimals, object err)
        {
            // A zero divisor counts as a failed check and returns false instead of throwing.
            if (Convert.ToDecimal(b) == 0)
            {
                return false;
            }
            decimal num = Convert.ToDecimal(err);
            return Math.Abs(Convert.ToDecimal(Tool.Subtract(Tool.Divide(a, b, decimals), c))) <= num;
        }
        #endregion

        #region 字符串截取某长度的字符串
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetSubString(object s, int len, bool addTail, bool firstLine = true)
        {
            s = Convert.ToString(s);
            // This early exit compares the character count with len, not the weighted width. For
            // example, "中文" with len 2 is returned whole even though its width is 4.
            if (len <= 0 || s.ToString().Length <= len)
            {
                return s.ToString();
            }
            int length = s.ToString().Length;
            int i = 0;
            int lineCount = 0;
            while (i < length)
            {
                char ch = s.ToString()[i];
                if (ch == '\n')
                {
                    lineCount++;
                    // A newline uses up 32 extra width units, on top of the 1 it costs as an ASCII
                    // character.
                    len -= 32;
                }
                // ASCII characters cost 1 width unit and all other characters cost 2.
                int charWidth = ch >= '\0' && ch <= '\x007f' ? 1 : 2;
                len -= charWidth;
                // When the budget goes negative, the current character is dropped. For example,
                // "ab中文" with len 3 goes 2, 1, then -1 at 中, giving "ab".
                if (len < 0)
                {
                    s = s.ToString().Substring(0, i);
                    if (addTail)
                    {
                        // The tail marker is added, followed by the number of newlines seen before
                        // the cut when that number is above zero.
                        s = s + "... ...";
                        if (lineCount > 0)
                        {
                            s = s + " [" + lineCount + "行]";
                        }
                    }
                    if (!firstLine)
                    {
                        // The leading newline is added only when the text was actually cut.
                        s = "\n" + s;
                    }
                    break;
                }
                else
                {
                    // When the budget reaches exactly zero, the current character is kept. For
                    // example, "ab中文" with len 4 reaches 0 at 中, giving "ab中".
                    if (len == 0)
                    {
                        s = s.ToString().Substring(0, i + 1);
                        if (addTail)
                        {
                            s = s + "... ...";
                            if (lineCount > 0)
                            {
                                s = s + " [" + lineCount + "行]";
                            }
                        }
                        if (!firstLine)
                        {
                            s = "\n" + s;
                        }
                        break;
                    }
                    i++;
                }
            }
            return s.ToString();
        }
        #endregion
        #region 截取一个数据的指定固定尾数的格式化字符串
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetSubDecimal(object s, int len, bool addTail, int integer_max_len = -1, bool len_include_sign = true)
        {
            decimal tv = Convert.ToDecimal(s);
            // The invariant culture guarantees a '.' separator, so pointIndex and the count of
            // fractional digits can be found reliably.
            string text = tv.ToString(CultureInfo.InvariantCulture);
            int pointIndex = text.IndexOf('.');
            int decimalPlaces = pointIndex < 0 ? 0 : text.Length - pointIndex - 1;
            //limit integer part length
            if (integer_max_len >= 0)
            {
                // The total column budget is the integer width plus len fractional digits, plus
                // one column for a sign when len_include_sign is true, plus one for the point.
                int limit = integer_max_len + len;

                limit += len_include_sign ? 1 : 0;  //sign
                // With no point, pointIndex is -1, so no column is added for it, and
                // limit - pointIndex grows by one.
                limit += pointIndex > 0 ? 1 : 0;  //dot

                // Caps the number of fractional digits kept in the pre-rounding step. For example,
                // 123.4567 with len 2 and integer_max_len 5 gives limit 9 and pointIndex 3, so the
                // cap is min(6, 4) = 4 places.
                decimalPlaces = Math.Max(0, Math.Min(limit - pointIndex, decimalPlaces));
            }

            // Rounds half away from zero to the capped place count before the final formatting.
            s = Math.Round(tv, decimalPlaces, MidpointRounding.AwayFromZero).ToString();
            if (len <= 0)
            {
                // When len is zero or less, no fixed-digit format is applied, and the value
                // rounded above is returned as is.
                return s.ToString();
            }
            string s2 = "0." + new string('0', len);
            if (decimal.TryParse(s.ToString(), out tv))
            {
                // The format pads or rounds to exactly len fractional digits. For example,
                // 123.4567 becomes "123.46".
                s = tv.ToString(s2);
                return s.ToString();
            }
            // This fallback runs only if the rounded text does not parse back as a decimal. It
            // cuts the text by display width, using pointIndex + len as the width.
            s = Tool.GetSubString(s, pointIndex + len, addTail, true);
            return s.ToString();
        }
        #endregion
        #region 序列化
        /// <summary>序列化对象成为二进制缓冲区。</summary>
        /// <param name="obj">需要序列化的对象。</param>
        /// <returns>序列化后得到的二进制缓冲区。</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static byte[] Serialize(object obj)
        {
            // A null input gives a null buffer instead of an exception.
            if (obj == null)
            {
                return null;
            }

            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter f = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            f.Serialize(ms, obj);
            // The buffer is copied out with ToArray before the stream is closed.
            byte[] buf = ms.ToArray();

            ms.Close();
            return buf;
        }
        /// <summary>从二进制缓冲区反序列化对象。</summary>
        /// <param name="buffer">一个二进制缓冲区。</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Deserialize(object buffer)
        {
            if (buffer == null)
            {
                return null;
            }

            Type t = typeof(byte[]);
            // Any input whose runtime type is not exactly byte[] returns null without being
            // deserialized.
            if (t != buffer.GetType())
            {
                return null;
            }

            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter f = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            System.IO.MemoryStream ms = new System.IO.MemoryStream((byte[])buffer);
            object obj = f.Deserialize(ms);

            ms.Close();
            return obj;
        }
        #endregion
    }
}
