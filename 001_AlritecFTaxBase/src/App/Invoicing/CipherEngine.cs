/*
 * Declares an engine whose public EncryptBlock and DecryptBlock take a byte buffer and a length,
 * with private helpers for key setup and byte/uint array conversion. Sa1 and Sa2 are static and
 * shared by every instance, while the key fields belong to one instance. As written, every body is
 * empty or returns 0 or null.
 */
using System.Security.Cryptography;
namespace App.Invoicing
{
    internal class CipherEngine
    {
        private static readonly uint[] Sa1;
        private static readonly uint[] Sa2;
        private uint[] KeyBytes;
        private uint[] subKeys;
        private uint[] key8;
        private uint P_LH;
        public CipherEngine()
        {
        }
        private void LoadKey()
        {
        }
        private void SubKey()
        {
        }
        private uint GetL_R(uint r, uint s, uint r4s, uint r4s64, int inS)
        {
            return 0u;
        }
        private uint DelStable(uint k, int n)
        {
            return default(uint);
        }
        private byte[] UintToByte(uint[] temp)
        {
            return null;
        }
        private uint[] ByteToUint(byte[] temp)
        {
            return null;
        }
        public void EncryptBlock(byte[] buff, uint lng)
        {
        }
        public void DecryptBlock(byte[] buff, uint lng)
        {
        }
    }
}
