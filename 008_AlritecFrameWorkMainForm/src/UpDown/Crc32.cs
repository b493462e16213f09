using System;
using System.IO;

namespace Alritec.Framework.MainForm.UpDown
{
    /// <summary>
    /// This class implements a CRC32 checksum.
    /// </summary>
    class Crc32
    {
        private static readonly uint CrcSeed;
        private static readonly uint[] CrcTable;
        private uint crc;

        /// <summary>
        /// returns the Crc32 as Number
        /// </summary>
        public uint Value
        {
            get
            {
                return crc;
            }
            set
            {
                crc = value;
            }
        }

        /// <summary>
        /// returns the Crc32
        /// </summary>
        static public uint GetStreamCRC32(Object stream)
        {
            Crc32 crctmp = new Crc32();
            int bval = 0;
            // Reads from the stream's current position to its end, one byte per call, without
            // rewinding. A non-Stream argument makes the cast null and ReadByte throws
            // NullReferenceException.
            while ((bval = (stream as Stream).ReadByte()) != -1)
            {
                crctmp.Update(new byte[] { (byte)(bval & 0xFF) });
            }
            return crctmp.Value;
        }

        static public uint GetFileCRC32(Object path)
        {
            // The file is opened read-only and closed by using, even when reading throws.
            using (FileStream s = new FileStream(path as string, FileMode.Open, FileAccess.Read))
            {
                return GetStreamCRC32(s);
            }
        }

        /// <summary>
        /// Resets the Crc32 data checksum as if no update was ever called.
        /// </summary>
        public void Reset() { crc = 0; }

        /// <summary>
        /// Updates the checksum with the int bval.
        /// </summary>
        /// <param name = "bval">
        /// the byte is taken as the lower 8 bits of bval
        /// </param>
        public void Update(int bval)
        {
            // The register is complemented on entry and exit, so crc always holds the finished
            // checksum between calls. Reset to 0 therefore starts from an all-ones register.
            UInt32 c = ~crc;
            c = CrcTable[(c ^ bval) & 0xFF] ^ (c >> 8);
            crc = ~c;
        }

        /// <summary>
        /// Adds the byte array to the data checksum.
        /// </summary>
        /// <param name = "buffer">
        /// the buffer which contains the data
        /// </param>
        public void Update(byte[] buffer)
        {
            Update(buffer, 0, buffer.Length);
        }

        /// <summary>
        /// Adds the entire byte array to the data checksum.
        /// </summary>
        /// <param name = "buf">
        /// the buffer which contains the data
        /// </param>
        /// <param name = "off">
        /// the offset in the buffer where the data starts
        /// </param>
        /// <param name = "len">
        /// the length of the data
        /// </param>
        public void Update(byte[] buf, int off, int len)
        {
            if (buf == null)
            {
                throw new Exception("Error 10");
            }

            // Rejects ranges outside the buffer. A zero len passes and leaves crc unchanged.
            if (off < 0 || len < 0 || off + len > buf.Length)
            {
                throw new Exception("Error 11");
            }

            UInt32 c = ~crc;
            // Runs exactly len times, advancing off by one byte each pass.
            while (--len >= 0)
            {
                c = CrcTable[(c ^ buf[off++]) & 0xFF] ^ (c >> 8);
            }

            crc = ~c;
        }
    }
}
