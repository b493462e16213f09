/*
 * Encrypts byte arrays with an IDEA-style scheme whose 16-bit subkeys sit in two static arrays
 * shared by all callers. SetCryptoKey replaces both arrays and fills them from a key of at least
 * 16 bytes. Crypto then pads the data to whole 8-byte blocks and runs each block through Cipher
 * using encodeKey. The DataToCryp overloads set the key and encrypt in one call, and one of them
 * can render the result as hex. Because the key is static, each SetCryptoKey call changes the key
 * for every later Crypto call in the process.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Alritec.Framework.Plugin.Core.Crypto
{
    public class IDEA_Ctypt
    {
        /// <summary>
        /// Filled by GetEncryptoKey; Cipher reads entries 0 through 13.
        /// </summary>
        private static UInt16[] encodeKey = new UInt16[52];
        private static UInt16[] decodeKey = new UInt16[52];

        public static void SetCryptoKey(byte[] key)
        {
            // Fresh arrays are allocated before filling, so no subkey from an earlier key
            // survives.
            encodeKey = new UInt16[52];
            decodeKey = new UInt16[52];
            GetEncryptoKey(key);
        }

        public static byte[] Crypto(byte[] data)
        {
            return Encrypto(data);
        }

        public static byte[] DataToCryp(byte[] key, byte[] data)
        {
            SetCryptoKey(key);
            return Crypto(data);
        }

        public static string DataToCryp(byte[] key, byte[] data, bool isHex)
        {
            SetCryptoKey(key);
            byte[] cryData = Crypto(data);
            // When isHex is false, the cipher bytes are returned as text decoded with the system
            // default code page.
            string cryString = Encoding.Default.GetString(cryData);
            if (!isHex)
            {
                return cryString;
            }

            string hexString = string.Empty;
            foreach (byte b in cryData)
            {
                // ToString("X") writes no leading zero, so 0x0A becomes "A" while 0x1F becomes
                // "1F".
                hexString = string.Concat(hexString, b.ToString("X"));
            }

            return hexString;
        }

        private static void GetEncryptoKey(object key)
        {
            UInt16[] temp = new UInt16[8];
            byte[] cryptoKey = (byte[])key;
            for (int i = 0; i < 8; i++)
            {
                // Packs the key bytes little-endian into eight words, so bytes 0x01 and 0x02 give
                // temp[0] = 0x0201; a key shorter than 16 bytes throws here.
                temp[i] = (UInt16)((cryptoKey[2 * i + 1] << 8) | cryptoKey[2 * i]);
            }

            int j = 0;
            for (int i = 0; i < 52; i++)
            {
                if (i > 7)
                {
                    j = i % 8;
                    // At i % 8 of 6 or 7 past the first eight rounds, the words shift down two
                    // places and slots 6 and 7 are refilled from 9-bit shifts; continue means no
                    // subkey is written for that index.
                    if (j == 6)
                    {
                        temp[6] = (UInt16)(temp[0] << 9 | temp[7] >> 7);
                        temp[7] = (UInt16)(temp[1] << 9 | temp[0] >> 7);
                        for (int k = 0; k < 6; k++)
                        {
                            temp[k] = temp[k + 2];
                        }

                        continue;
                    }

                    else if (j == 7)
                    {
                        temp[6] = (UInt16)(temp[0] << 9 | temp[7] >> 7);
                        temp[7] = (UInt16)(temp[1] << 9 | temp[0] >> 7);
                        for (int k = 0; k < 6; k++)
                        {
                            temp[k] = temp[k + 2];
                        }

                        continue;
                    }
                }

                encodeKey[i] = temp[j];
            }

            //生成解密子密钥
            int n = 49;
            UInt16 t = 0;
            UInt16 t1 = 0;
            UInt16 t2 = 0;
            UInt16 t3 = 0;
            // The decryption words combine encodeKey entries through mul and two's-complement
            // negation (~v + 1), packing some results as low | high << 8 into one UInt16.
            t = mul(encodeKey[48], encodeKey[49]);
            t1 = (UInt16)((~encodeKey[50] + 1));
            t2 = (UInt16)((~encodeKey[51] + 1));
            t3 = mul(encodeKey[48], encodeKey[50]);

            decodeKey[0] = (UInt16)(t | t1 << 8);
            decodeKey[1] = (UInt16)(t2 | t3 << 8);
            decodeKey[2] = mul(encodeKey[49], encodeKey[51]);
            decodeKey[3] = mul(encodeKey[48], encodeKey[48]);

            // x takes 4, 11 and 18, filling decodeKey[4] through decodeKey[24], while n falls by
            // 12 each pass, from 49 to 37 to 25, so the lowest index read is 12.
            for (int x = 4; x < 22; x = x + 7)
            {
                t = (UInt16)((~encodeKey[n] + 1));

                t1 = (UInt16)((~encodeKey[n - 2] + 1));
                decodeKey[x] = (UInt16)(mul(t, encodeKey[n - 3]) | (mul(t1, encodeKey[n - 1]) << 8));

                t2 = (UInt16)((~encodeKey[n - 1] + 1));
                decodeKey[x + 1] = (UInt16)(mul(t, encodeKey[n - 1]) | (mul(t2, encodeKey[n - 3]) << 8));
                n = n - 3; t3 = (UInt16)((~encodeKey[n - 3] + 1));
                decodeKey[x + 2] = (UInt16)(mul(t, encodeKey[n - 5]) | (mul(t3, encodeKey[n - 3]) << 8));
                n = n - 3;
                UInt16 t4 = (UInt16)((~encodeKey[n - 5] + 1));
                decodeKey[x + 3] = (UInt16)(mul(t, encodeKey[n - 7]) | (UInt16)(mul(t4, encodeKey[n - 3]) << 8));
                decodeKey[x + 4] = mul(t1, encodeKey[n - 5]);
                decodeKey[x + 5] = mul(t2, encodeKey[n - 7]);
                decodeKey[x + 6] = mul(t3, encodeKey[n - 7]);

                n = n - 6;
            }



            UInt16 y1 = (UInt16)(~encodeKey[1] + 1);
            UInt16 y2 = (UInt16)(~encodeKey[0] + 1);
            decodeKey[50] = mul(y1, encodeKey[6]);
            decodeKey[49] = mul(y2, encodeKey[2]);
            decodeKey[48] = mul(y2, encodeKey[4]);
            decodeKey[51] = mul(encodeKey[6], y2);
        }

        /// <summary>
        /// Multiplies in 32 bits and reduces modulo 0x10001 only when the product exceeds
        /// 0x1000000; smaller products are truncated to 16 bits. For example, 0x100 * 0x100 =
        /// 0x10000 becomes 0, while 0x1000 * 0x1001 = 0x1001000 reduces to 0xF00.
        /// </summary>
        private static UInt16 mul(UInt16 a, UInt16 b)
        {
            UInt32 real = (UInt32)a * b;
            if (real > 0x1000000)
            {
                return (UInt16)(real % 0x10001);
            }

            return (UInt16)real;
        }

        /// <summary>
        /// Walks src in 8-byte steps, so its length must be a multiple of 8, which Encrypto
        /// ensures. Each half is XORed with z and read little-endian into x1 and x2, then mixed
        /// with encodeKey[0..5]. It is then multiplied through encodeKey[6..13] and written back as
        /// four big-endian 16-bit words.
        /// </summary>
        private static byte[] Cipher(object src, object z)
        {

            int n, t4, t5, t6, t7, t8, t9, t10, t11, t1;
            UInt32 t12, t13, t0, t2, t3;
            UInt32 x1, x2, x3, x4, C;
            byte[] buf = new byte[(src as byte[]).Length];
            for (int k = 0; k < (src as byte[]).Length - 1; k += 8)
            {
                x1 = 0;
                n = 0;
                for (int i = k; i < k + 4; i++)
                {
                    // n restarts at 0 for each half, so only the first four bytes of z are ever
                    // used as the mask.
                    buf[i] = (byte)(((src as byte[])[i]) ^ ((z as byte[])[n]));
                    n++;
                    x1 += (uint)((buf[i] << (8 * (n - 1))) & (0xff << 8 * (n - 1)));
                }
                x2 = 0;
                n = 0;
                for (int j = k + 4; j < k + 8; j++)
                {
                    buf[j] = (byte)(((src as byte[])[j]) ^ ((z as byte[])[n]));
                    n++;
                    x2 += (uint)((buf[j] << (8 * (n - 1))) & (0xff << 8 * (n - 1)));
                }
                // x3 is assigned 0 inside the expression and C carries that 0 to x4, so x1 and x2
                // keep their values here.
                x1 ^= x3 = 0;
                C = x3;
                x2 ^= x4 = C;
                t0 = t12 = mul(encodeKey[0], (ushort)(t4 = (ushort)(x1 >> 16)));

                t1 = (ushort)(x1);
                t5 = (UInt16)((~encodeKey[1] + 1));

                t10 = (ushort)(x2);
                t2 = t13 = mul(encodeKey[2], (ushort)t10);
                t8 = (ushort)(x2 >> 16);
                t11 = (ushort)((~encodeKey[3] + 1));

                t6 = mul(encodeKey[1], (ushort)t1);
                t7 = (ushort)(t0 ^ t2);
                t9 = mul(encodeKey[3], (ushort)t8);

                x1 = (uint)(t4 ^ ((t9 + (ushort)(t6 ^ t7)) & 0xffff));
                x2 = (uint)(t8 ^ ((t5 * t10 + (ushort)(t9 + t7)) & 0xffff));

                t3 = mul(encodeKey[4], (ushort)((ushort)x1 ^ (ushort)x2));
                x3 = mul(encodeKey[5], (ushort)(t4 = (ushort)(t3 + (t0 = (ushort)(t12 ^ t13)))));
                x4 = mul(encodeKey[5], (ushort)((t0 = (ushort)(t3 + (ushort)(t0 ^ t2))) + t6 ^ t3));

                // Each line uses the values the previous lines just produced, so the order of
                // these four assignments determines the result.
                x3 = x1 ^ x3;
                x1 = x3 ^ x4;
                x4 = x2 ^ x4;
                x2 = x4 ^ x3;

                #region 48变换
                x1 = mul(encodeKey[6], (ushort)x1);
                x2 = mul(encodeKey[7], (ushort)x2);
                x3 = mul(encodeKey[8], (ushort)x3);
                x4 = mul(encodeKey[9], (ushort)x4);
                #endregion

                #region 42变换
                x1 = mul(encodeKey[10], (ushort)x1);
                x2 = mul(encodeKey[11], (ushort)x2);
                x3 = mul(encodeKey[12], (ushort)x3);
                x4 = mul(encodeKey[13], (ushort)x4);
                #endregion
                // Only the low 16 bits of each x are written, high byte first, overwriting this
                // block's bytes in buf.
                buf[0 + k] = (byte)((x1 >> 8) & 0xff);
                buf[1 + k] = (byte)(x1 & 0xff);
                buf[2 + k] = (byte)((x2 >> 8) & 0xff);

                buf[3 + k] = (byte)(x2 & 0xff);
                buf[4 + k] = (byte)((x3 >> 8) & 0xff);
                buf[5 + k] = (byte)(x3 & 0xff);
                buf[6 + k] = (byte)((x4 >> 8) & 0xff);
                buf[7 + k] = (byte)(x4 & 0xff);
            }


            return buf;
        }

        private static byte[] IdeaCrypto(object cipher, bool isEncode)
        {
            byte[] src = cipher as byte[];
            byte[] buf = new byte[src.Length];
            if (isEncode)
            {
                // The padded buffer is passed to Cipher both as the data and as the z mask.
                return Cipher(src, src);
            }
            return Cipher(src, src);
        }

        private static byte[] Encrypto(object s)
        {
            byte[] plainData = s as byte[];
            // Pads to the next multiple of 8 with the value Length % 8, or 8 when that is 0; 13
            // bytes become 16 with the last three set to 5, 16 become 24 with eight 8s, and empty
            // input becomes eight 8s.
            byte[] buf = new byte[plainData.Length + 8 - plainData.Length % 8];
            plainData.CopyTo(buf, 0);
            byte cp = (byte)(plainData.Length % 8);
            if (cp == 0)
            {
                cp = 8;
            }
            for (int i = plainData.Length; i < buf.Length; i++)
            {
                buf[i] = cp;
            }
            return IdeaCrypto(buf, true);
        }
    }
}
