/*
 * Packs a tax code of digits and '-' into fewer bytes, five input characters per group. The
 * two-argument overload then XORs the packed bytes in place with an RC4-style keystream keyed by
 * userCode. GetKey pads or cuts that key to the requested length before the scheduling loop uses
 * it. Text and bytes are converted with Encoding.Default at each step, so the results depend on
 * the system code page.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
namespace Alritec.FTaxBase
{
    public class TaxCodeUtil
    {
        /// <summary>
        /// The constructor is private, so this field and CreateInstance are the only ways to get an
        /// instance; as written, CreateInstance returns null.
        /// </summary>
        private static TaxCodeUtil instence;
        private TaxCodeUtil()
        {
        }
        public static TaxCodeUtil CreateInstance()
        {
            return null;
        }
        /// <summary>
        /// The string returned by packing is re-encoded before XOR, so the output bytes depend on
        /// how Encoding.Default maps them both ways.
        /// </summary>
        public string CompressTaxCode(string taxCode, string userCode)
        {
            string result = this.CompressTaxCode(taxCode);
            byte[] resultBytes = Encoding.Default.GetBytes(result);
            this.RC4(resultBytes, resultBytes.Length, userCode, 256);
            return Encoding.Default.GetString(resultBytes);
        }
        public string CompressTaxCode(string taxCode)
        {
            byte Char1;
            byte Char2;
            byte Char3;
            byte Char4;
            byte Char5;
            byte TmpChar;
            Char1 = 0;
            Char2 = 0;
            Char3 = 0;
            Char4 = 0;
            Char5 = 0;
            int i = 0;
            int j = 0;
            int k = 0;
            int m = 0;
            int n = 0;

            byte[] bytes = new byte[] { };
            byte[] TmpBytes = Encoding.Default.GetBytes(taxCode);

            for (int a = 0; a < TmpBytes.Length; a++)
            {
                TmpChar = TmpBytes[a];
                // '-' (byte 45) writes the marker 10 into Char1 when i is 0 and into Char2
                // otherwise. It does not advance i, so the next character still fills the current
                // slot.
                if (TmpChar == 45)
                {
                    if (i == 0)
                        Char1 = 10;
                    else
                        Char2 = 10;
                }
                else
                {
                    if (i == 0)
                        Char1 = Convert.ToByte(TmpChar);
                    if (i == 1)
                        Char2 = Convert.ToByte(TmpChar);
                    if (i == 2)
                        Char3 = Convert.ToByte(TmpChar);
                    if (i == 3)
                        Char4 = Convert.ToByte(TmpChar);
                    if (i == 4)
                        Char5 = Convert.ToByte(TmpChar);
                    i = (i + 1) % 5;
                }
                if (i == 0)
                {
                    // k uses the group index from before the increment and the n of the previous
                    // group. For the first group both are 0, so k = 0 and no third byte is
                    // written.
                    k = 8 * j + n;
                    j++;
                    // Digits '0' to '9' become 0 to 9 and the marker stays 10, but any other byte,
                    // such as a letter, keeps its raw value.
                    if (Char1 >= 0x30 && Char1 <= 0x39)
                        Char1 -= 0x30;
                    else if (Char1 == 10)
                        Char1 = 10;
                    if (Char2 >= 0x30 && Char2 <= 0x39)
                        Char2 -= 0x30;
                    else if (Char2 == 10)
                        Char2 = 10;
                    if (Char3 >= 0x30 && Char3 <= 0x39)
                        Char3 -= 0x30;
                    else if (Char3 == 10)
                        Char3 = 10;
                    if (Char4 >= 0x30 && Char4 <= 0x39)
                        Char4 -= 0x30;
                    else if (Char4 == 10)
                        Char4 = 10;
                    if (Char5 >= 0x30 && Char5 <= 0x39)
                        Char5 -= 0x30;
                    else if (Char5 == 10)
                        Char5 = 10;
                    // For the group "12345", m = (1 << 4) + 2 = 18, two digits packed as nibbles,
                    // and n = ((3 << 3) + 4) >> 4 = 28 >> 4 = 1. Convert.ToByte throws
                    // OverflowException when m exceeds 255, for example when a letter is in the
                    // first slot.
                    m = (Char1 << 4) + Char2;
                    n = ((Char3 << 3) + Char4) >> 4;
                    bytes = ArrayUtil.Add(bytes, Convert.ToByte(m));
                    // The limit counts the characters of taxCode: for 15 characters it is 15 / 5 *
                    // 4 + 1 = 13.
                    if (j != ((taxCode.Length / 5) * 4) + 1)
                    {
                        bytes = ArrayUtil.Add(bytes, Convert.ToByte(n));
                        if (k != 0)
                        {
                            m = ((Char3 << 8 - k) >> 5) + Char5;
                            bytes = ArrayUtil.Add(bytes, Convert.ToByte(m));
                        }
                    }
                }
            }
            return Encoding.Default.GetString(bytes);
        }
        private string BinaryToString(byte[] cs)
        {
            string str = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";

            StringBuilder result = new StringBuilder(1000);
            uint l0 = 0;
            int k = 0;
            // When the length is a multiple of 4, the last word is left out: 8 bytes give k = 4,
            // while 10 bytes give k = 8.
            if (cs.Length % 4 == 0)
                k = (cs.Length / 4 - 1) * 4;
            else
                k = (cs.Length / 4) * 4;
            for (int a = 0; a < k; a += 4)
            {
                l0 = (uint)(cs[a] << 24) | (uint)(cs[a + 1] << 16) | (uint)(cs[a + 2] << 8) | cs[a + 3];
                result.Append(str[(int)(l0 >> 42)]);
                result.Append(str[(int)((l0 >> 36) & 0x3F)]);
                result.Append(str[(int)((l0 >> 30) & 0x3F)]);
                result.Append(str[(int)((l0 >> 24) & 0x3F)]);
                result.Append(str[(int)((l0 >> 18) & 0x3F)]);
                result.Append(str[(int)((l0 >> 12) & 0x3F)]);
                result.Append(str[(int)((l0 >> 6) & 0x3F)]);
                result.Append(str[(int)(l0 & 0x3F)]);
            }

            return result.ToString();
        }
        private void GetKey(byte[] key, string pwd, int nLen)
        {
            byte[] bytes = new byte[nLen];
            bytes = Encoding.Default.GetBytes(pwd);
            // For pwd "abc" and nLen 256, key gets 'a', 'b', 'c' and then 253 spaces (0x20). A
            // longer pwd is cut to nLen. key must hold at least nLen bytes.
            if (bytes.Length < nLen)
            {
                for (int a = 0; a < nLen; a++)
                {
                    if (a < bytes.Length)
                        key[a] = bytes[a];
                    else
                        key[a] = 0x20;
                }
            }
            else
            {
                for (int b = 0; b < nLen; b++)
                {
                    key[b] = bytes[b];
                }
            }
        }
        private void RC4(byte[] Buf, int BufLen, string psw, int KeyLen)
        {
            byte byt;
            int aa=0, i, j;
            byte[] Key = new byte[256], s = new byte[256];

            GetKey(Key, psw, KeyLen);

            for (i = 0; i < 256; i++)
                s[i] = (byte)i;
            for (i = j = 0; i < 256; i++)
            {
                j = (j + Key[i] + s[i]) & 255;
                byt = s[i]; s[i] = s[j]; s[j] = byt;
            }
            // The keystream loop keeps the i and j left by the scheduling loop: i = 256 becomes 1
            // on the first step, and j keeps its last value. Because the keystream is XORed in
            // place, running this again with the same psw restores Buf.
            for (int l = 0; l < BufLen; l++)
            {
                i = (i + 1) & 255;
                j = (j + s[i]) & 255;
                byt = s[i]; s[i] = s[j]; s[j] = byt;
                aa = s[i] + s[j];
                aa = aa & 255;
                Buf[l] ^= s[aa];
            }
        }
        /// <summary>
        /// Both arrays are passed as pointers to their data, and no length is passed for Hash, so
        /// the caller sizes it.
        /// </summary>
        [DllImport("MakeHashCode.dll", EntryPoint = "getHashNsh", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getHashNsh(Byte[] pbData, Byte[] Hash);
    }
}
