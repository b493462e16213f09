/*
 * Compares dotted version strings segment by segment and returns a negative, zero or positive
 * value like string.Compare.
 */
using System;
using System.Diagnostics;
using System.Reflection;

namespace AutoUpdate.Utils
{
    /// <summary>
    /// 版本号比较辅助
    /// </summary>
    public class VersionCompareHelper
    {
        public static int Compare(string a, string b)
        {
            Trace.TraceInformation("Enter: {0} {1} {2}", MethodBase.GetCurrentMethod(), a, b);
            var seprator = new []{'.'};
            // Null is treated as empty and every leading 'v' is removed, so "v1.2" equals "1.2".
            var arrLeft = (a ?? string.Empty).TrimStart('v').Split(seprator);
            var arrRight = (b ?? string.Empty).TrimStart('v').Split(seprator);

            for (var i = 0; i < arrLeft.Length && i < arrRight.Length; ++i)
            {
                var maxLen = Math.Max(arrLeft[i].Length, arrRight[i].Length);

                // Zero-padding makes numeric segments compare by value: "10" against "9" becomes
                // "10" against "09", so 1.10 sorts after 1.9.
                var left = arrLeft[i].PadLeft(maxLen, '0');
                var right = arrRight[i].PadLeft(maxLen, '0');

                var ret = string.Compare(left, right, StringComparison.OrdinalIgnoreCase);

                if (ret != 0)
                {
                    return ret;
                }
            }

            // When all shared segments match, the version with more segments is greater, so
            // "1.2.0" against "1.2" returns 1.
            return arrLeft.Length - arrRight.Length;
        }
    }
}
