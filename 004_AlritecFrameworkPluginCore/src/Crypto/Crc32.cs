/*
 * Computes a 32-bit cyclic redundancy check from a 256-entry table that the static constructor
 * builds once. An instance keeps its running register in crc in inverted form. Each Update inverts
 * it back, folds bytes in and inverts again, and Value inverts once more on the way out. Callers
 * construct or Reset, feed bytes through any mix of Update overloads, then read Value. The static
 * helpers load a whole stream or file into memory and run a single Update over it.
 */
namespace Alritec.Framework.Plugin.Core.Crypto
{
    /// <summary>
    /// Generate a 32 bit Cyclic Redundancy Check according to the CRC32 algorithm.
    /// </summary>
    public class Crc32
    {
        private static readonly uint CrcSeed = 0xedb88320;
        private static readonly uint[] CrcTable = new uint[256];
        private uint crc;

        static Crc32()
        {
            // Builds the lookup table of the reflected polynomial CrcSeed.
            for (uint n = 0; n < 256; n++)
            {
                uint c = n;
                for (int k = 0; k < 8; k++)
                {
                    // Shifts right one bit per step and XORs in the polynomial when the bit
                    // shifted out was 1, so eight steps handle one byte value n.
                    c = (c & 1) != 0 ? CrcSeed ^ (c >> 1) : c >> 1;
                }
                CrcTable[n] = c;
            }
        }

        public Crc32()
        {
            Reset();
        }

        public uint Value
        {
            get
            {
                // Because crc is stored inverted, Value is 0 right after Reset, and the ASCII
                // bytes of "123456789" give 0xCBF43926.
                return ~crc;
            }
            set
            {
                crc = ~value;
            }

        }

        public static uint GetStreamCRC32(System.IO.Stream stream)
        {
            // The buffer is sized by Length while reading starts at the current position, so the
            // stream must support Length; only one Read call is made.
            byte[] dataBuffer = new byte[stream.Length];
            stream.Read(dataBuffer, 0, (int)stream.Length);
            Crc32 crcBuffer = new Crc32();
            crcBuffer.Update(dataBuffer);
            return crcBuffer.Value;
        }
        public static uint GetFileCRC32(string path)
        {
            System.IO.FileStream file = new System.IO.FileStream(path, System.IO.FileMode.Open);
            Crc32 crcBuffer = new Crc32();
            byte[] dataBuffer = new byte[file.Length];
            file.Read(dataBuffer, 0, (int)file.Length);
            file.Close();
            crcBuffer.Update(dataBuffer);
            return crcBuffer.Value;
        }

        public void Reset()
        {
            crc = 0;
        }

        public void Update(int bval)
        {
            uint c = ~crc;
            // The & 0xff mask means only the low 8 bits of bval take part.
            c = CrcTable[(c ^ bval) & 0xff] ^ (c >> 8);
            crc = ~c;
        }
               
        public void Update(byte[] buffer)
        {
            Update(buffer, 0, buffer.Length);
        }
             
        public void Update(byte[] buf, int off, int len)
        {
            uint c = ~crc;
            // Consumes len bytes starting at off; a len of 0 leaves the value unchanged.
            while (--len >= 0)
            {
                c = CrcTable[(c ^ buf[off++]) & 0xff] ^ (c >> 8);
            }
            crc = ~c;
        }
    }
}
