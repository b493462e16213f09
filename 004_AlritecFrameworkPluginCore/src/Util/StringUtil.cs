/*
 * Replaces @{…} placeholders with strings taken from an array, in the order the placeholders
 * appear in the text.
 */
using System;
using System.Text.RegularExpressions;

namespace Alritec.Framework.Plugin.Core.Util
{
    public static class StringUtil 
    {
        //@{param}
        public static string Parse(string key)
        {
            // With an empty array, any placeholder in key throws IndexOutOfRangeException; text
            // without placeholders comes back unchanged.
            return Parse(key,new string[]{});
        }
        //@{0},@{1},替换符形式
        public static string Parse(string key,string[] param)
        {
            int count = 0;
            // The digits are matched but ignored: "@{1} and @{0}" with ["a","b"] gives "a and b".
            Regex reg = new Regex(@"@{\d*}");
            return reg.Replace(key,delegate(Match match){
                string str = param[count];
                count++;
                return str;
            });
        }
    }
}
