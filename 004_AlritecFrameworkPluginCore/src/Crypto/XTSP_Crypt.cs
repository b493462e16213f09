/*
 * Turns a goods name into an encoded string. The name's GB2312 bytes are sized by ByteDataFormat,
 * hashed with MACTripleDES, and chained with XOR by Desadd. The hash is then Base64-encoded and
 * partly remapped by DesDecryptBase64. The result is "B", the name's original byte length in
 * binary, and that text. The MAC key is the GB2312 bytes of _deskey, which must form a valid 16-
 * or 24-byte TripleDES key.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace Alritec.Framework.Plugin.Core.Crypto
{
    /// <summary>
    /// XTSP加密解密类
    /// </summary>
    public class XTSP_Crypt
    {
        /// <summary>
        /// DES密匙
        /// </summary>
        private static string _deskey = "YOUR_DES_KEY_16B";

        /// <summary>
        /// 加密商品名称
        /// </summary>
        /// <param name="GoodsName">要加密的字符串</param>
        /// <returns>加密后的字符串</returns>
        public static string EncodeXTGoodsName(string GoodsName)
        {
            string Result;
            byte Unit;
            // Unit becomes 2 when the name contains any character in U+4E00..U+9FBF, otherwise 1.
            Regex ch = new Regex("[\u4e00-\u9fbf]+");     //创建正则表达式,检测是否包含中文
            if (ch.IsMatch(GoodsName))
            {
                Unit = 2;
            }
            else
            {
                Unit = 1;
            }
            GoodsName = GoodsName.Replace("’", "'");
            byte[] goodnameDes = Encoding.GetEncoding("gb2312").GetBytes(GoodsName);   //转换成byte[]
            int oldlen = goodnameDes.Length;            //记录原始字符串长度
            byte[] data = ByteDataFormat(goodnameDes, Unit);      //根据中英进格式化byte[]
            byte[] encryptData = Desadd(data);                  //DES加密处理
            // SwitchLength parses the binary text back into the same number, so retLen equals
            // oldlen; a 12-byte name yields the prefix "B1100".
            int retLen = SwitchLength(Convert.ToString(oldlen, 2));     //特殊j得出 进制转换检验位

            Result = "B" + Convert.ToString(retLen, 2) + DesDecryptBase64(encryptData, Encoding.UTF8);
            return Result;
        }

        /// <summary>
        /// 根据单位格式化内存区
        /// </summary>
        /// <param name="data">数据</param>
        /// <param name="unit">单位</param>
        /// <returns>返回格式化后的 字节数组</returns>
        private static byte[] ByteDataFormat(byte[] data, int unit)
        {
            // With unit 1 every length divides evenly, so only an 8-byte input changes size, to
            // 16. With unit 2 an odd length up to 5 is zero-padded to 8, and a longer odd length
            // becomes exactly 16, cutting off bytes past 16. Even lengths change only when equal
            // to 8.
            byte[] string_bytes = null;
            if (data.Length % unit != 0)
            {
                if (data.Length > (8 - unit))
                {
                    string_bytes = new byte[16];
                }
                else
                {
                    string_bytes = new byte[8];
                }
            }
            else
            {
                if (data.Length == 8)
                {
                    string_bytes = new byte[16];
                }
                else
                {
                    string_bytes = new byte[data.Length];
                }
            }
            Array.Copy(data, string_bytes, Math.Min(data.Length, string_bytes.Length));
            return string_bytes;
        }

        /// <summary>
        /// DES数字签名
        /// </summary>
        /// <returns>返回加密实例</returns>
        private static HashAlgorithm GetMacTripleDES()
        {
            byte[] Keys1 = Encoding.GetEncoding("gb2312").GetBytes(_deskey);//取出密匙
            MACTripleDES tDes = new MACTripleDES();
            tDes.Key = Keys1;
            return tDes;
        }

        /// <summary>
        /// DES加密处理
        /// </summary>
        /// <param name="s">要处理的字符串</param>
        /// <returns>返回加密字符</returns>
        private static byte[] Desadd(byte[] s)
        {
            var tDes = GetMacTripleDES();
            // The MAC is 8 bytes. The loop XORs each byte with the already-updated one before it,
            // so buf[i] ends as the XOR of the original buf[0] through buf[i].
            var buf = tDes.ComputeHash(s);
            byte UB = 0;
            byte SB = 0;
            for (int i = 0; i < buf.Length - 1; i++)
            {
                UB = buf[i + 1];
                SB = buf[i];
                buf[i + 1] = (byte)(UB ^ SB);
            }
            return buf;
        }

        /// <summary>
        /// 获取转换后得base64
        /// </summary>
        /// <param name="data">数据</param>
        /// <param name="e">编码状态</param>
        /// <returns>返回字符串</returns>
        private static string DesDecryptBase64(byte[] data, Encoding e)
        {
            // For the 8-byte MAC the Base64 text is 12 characters, so x is 4. Only positions 1, 4,
            // 7 and 10 are rewritten: each character plus its group index i is mapped through i16.
            string Str = Convert.ToBase64String(data);
            byte[] Re = e.GetBytes(Str);
            int x = Re.Length / 3;
            byte Temp = 0;

            char Ch;
            for (int i = 0; i < x; i++)
            {
                Ch = (char)(Re[i * 3 + 1] + Convert.ToByte(i));

                Re[i * 3 + 1] = (byte)(i16(ref Ch) + ((uint)Temp << 8));
                Temp = (byte)Ch;
            }
            return new ASCIIEncoding().GetString(Re);
        }

        /// <summary>
        /// 査询对应表实现
        /// </summary>
        /// <param name="Ch"></param>
        /// <returns>返回得结果</returns>
        private static byte i16(ref char Ch)
        {
            // Digits keep their own code, 'A'..'Z' give 0..25, 'a'..'z' give 26..51, '+' 54, '/'
            // 53 and '"' 51. Three punctuation ranges are looked up in outvalue. Any other
            // character returns 0 and sets Ch to a space.
            byte[] outvalue = { 58, 61, 62, 63, 64, 91, 93, 94, 95, 96, 123, 124, 125, 126, 34 };
            if (Ch == '+')
            {
                return 54;
            }

            if (Ch == '/')
            {
                return 53;
            }

            if (Ch >= '0' && Ch <= '9')
            {
                return Convert.ToByte(Ch);
            }

            if (Ch >= ':' && Ch <= '?')
            {
                return outvalue[Ch - ':'];
            }

            if (Ch >= 'A' && Ch <= 'Z')
            {
                return (byte)(Ch - 'A');
            }

            if (Ch >= '[' && Ch <= '`')
            {
                return outvalue[Ch - 'Q'];
            }

            if (Ch >= 'a' && Ch <= 'z')
            {
                return (byte)(Ch - 'G');
            }

            if (Ch >= '{' && Ch <= '~')
            {
                return outvalue[Ch - 'o'];
            }

            if (Ch == '"')
            {
                return 51;
            }
            else
            {
                Ch = ' ';
                return 0;
            }
        }

        /// <summary>
        /// 转换成数据类型
        /// </summary>
        /// <param name="s">要转换得字符串</param>
        /// <returns>返回对应的值</returns>
        private static int SwitchLength(string s)
        {
            int ka;
            string sa = s;
            int l = sa.Length;
            // Reads s as a binary numeral with the most significant digit first, so "1100" gives
            // 12; any character other than '1' counts as 0.
            for (ka = 0; l > 0; l--)
            {
                if (sa[l - 1] == '1')
                {
                    ka += 1 << sa.Length - l;
                }
            }
            return ka;
        }
    }

   
}
