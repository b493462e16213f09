using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Alritec.FTaxBase;
using Xunit;

namespace Tests.FTaxBase
{
    public class AesCryptTests
    {
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("0123456789abcdef0123456789abcdef");
        private static readonly byte[] IV = Encoding.ASCII.GetBytes("fedcba9876543210");
        private static readonly byte[] OtherKey = Encoding.ASCII.GetBytes("abcdef0123456789abcdef0123456789");

        [Fact]
        public void DecryptGivesBackWhatWasEncrypted()
        {
            byte[] data = Encoding.UTF8.GetBytes("发票 0001");
            byte[] cipher = AES_CRYPT.Encrypt(data, Key, IV);
            Assert.NotEqual(data, cipher);
            Assert.Equal(data, AES_CRYPT.Decrypt(cipher, Key, IV));
        }

        [Fact]
        public void WrongKeyThrowsUnlessAFlagIsGiven()
        {
            byte[] cipher = AES_CRYPT.Encrypt(Encoding.UTF8.GetBytes("secret"), Key, IV);
            Assert.Throws<CryptographicException>(() => AES_CRYPT.Decrypt(cipher, OtherKey, IV));

            byte[] flag = { 1 };
            Assert.Null(AES_CRYPT.Decrypt(cipher, OtherKey, IV, flag));
            Assert.Equal(0, flag[0]);
        }
    }

    public class TaxPropertyUtilTests
    {
        [Fact]
        public void SavedValuesLoadBackFromTheFile()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ftaxbase-props-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                TaxPropertyUtil.Initialize(dir, "tax.xml");
                TaxPropertyUtil.SetValue("KPJH", "0");
                TaxPropertyUtil.SetValue("NSRSBH", "91110000MA01ABCD2X", true);

                TaxPropertyUtil.Initialize(dir, "tax.xml");
                Assert.Equal("0", TaxPropertyUtil.GetValue("KPJH"));
                Assert.Equal("91110000MA01ABCD2X", TaxPropertyUtil.GetValue("NSRSBH"));
                Assert.Null(TaxPropertyUtil.GetValue("MISSING"));
                Assert.Equal("dflt", TaxPropertyUtil.GetValue("MISSING", "dflt"));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
