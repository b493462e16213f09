/*
 * Reads a whole file, runs its bytes through a fixed byte transform, and decodes the result with
 * the system default code page. The transform treats the data as 16 interleaved rows and
 * transposes them. It then changes each byte with two right rotations and a left rotation mixed
 * with the source byte at the same position. A length that is not a multiple of 16 makes the
 * transform return null, which GetString rejects with an ArgumentNullException.
 */
using System;
using System.IO;
using System.Text;

namespace Alritec.Framework.Plugin.Core.Crypto
{
    /// <summary>
    /// XT文件解密处理类
    /// </summary>
    public class DecodeXT
    {
        // Constructor
        public DecodeXT()
        { }
        // 对XT文件进行解密
        public static string DecodeXTFile(string XTFilePath)
        {
            FileStream fs = new FileStream(XTFilePath, FileMode.Open, FileAccess.Read);
            byte[] XTFileBytes = new byte[fs.Length];
            fs.Read(XTFileBytes, 0, unchecked((int)fs.Length));
            fs.Close();
            return Encoding.Default.GetString(EncodeROR(XTFileBytes));
        }

        private static byte[] EncodeROR(byte[] src, int blockSize)
        {
            int length = src.Length;

            if (length % blockSize != 0)
            {
                // 异常
                return null;
            }

            int i, j;
            int blockNum = length / blockSize;
            byte[] dst = new byte[length];
            byte[] block = new byte[blockSize];

            for (i = 0; i < blockSize; i++)
            {
                for (j = 0; j < blockNum; j++)
                {
                    // Row i of the source, blockNum consecutive bytes, becomes column i of the
                    // destination; with 32 bytes blockNum is 2, so src[1] lands at dst[16] and
                    // src[2] at dst[1].
                    dst[j * blockSize + i] = src[i * blockNum + j];
                }
            }

            for (i = 0; i < length; i++)
            {
                dst[i] = ROR(dst[i], (i % blockSize + 1));
                dst[i] = ROR(dst[i], dst[i] % 3 + 1);
                // ROL rotates within 16 bits, and the byte cast keeps only the low byte of that
                // result.
                dst[i] = (byte)ROL((byte)(dst[i] ^ src[i]), src[i] % 4);
            }

            return dst;
        }

        private static byte[] EncodeROR(byte[] src)
        {
            return EncodeROR(src, 16);
        }

        private static byte ROR(byte vValue, int vBitNum)
        {
            // The bit fed into bit 7 on every step is the original low bit r, not the bit just
            // shifted out; ROR(0x02, 2) gives 0x00, while ROR(0x03, 2) gives 0xC0.
            int r = vValue & 1;
            for (int i = 0; i < vBitNum; i++)
                vValue = (byte)((byte)(vValue >> 1) + (r << 7));
            return vValue;
        }
        [CLSCompliant(false)]
        private static ushort ROL(ushort vValue, int vBitNum)
        {
            for (int i = 0; i < vBitNum; i++)
            {
                int t = vValue & 0x8000;
                vValue <<= 1;
                if (t != 0)
                {
                    vValue |= 0x0001;
                }
                else
                {
                    vValue &= 0xfffe;
                }
            }

            return vValue;
        }
    }
}
