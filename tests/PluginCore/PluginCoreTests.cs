using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using Alritec.Framework.Plugin.Core;
using Alritec.Framework.Plugin.Core.Crypto;
using Alritec.Framework.Plugin.Core.Util;
using Alritec.FTaxBase;
using Xunit;

namespace PluginCore.Tests
{
    public class PluginCoreTests
    {
        private static string TempXml(string xml)
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            File.WriteAllText(file, xml);
            return file;
        }

        // Launcher points log4net's file appender at the taxpayer folder through this edit.
        [Fact]
        public void SetNodeAttribute_EditsAnExistingAttributeOnly()
        {
            string file = TempXml("<configuration><log4net><appender name='RollingLogFileAppender'><file type='log4net.Util.PatternString' value='old.log'/></appender></log4net></configuration>");
            string path = "configuration/log4net/appender[@name='RollingLogFileAppender']/file[@type='log4net.Util.PatternString']";

            Assert.True(XmlManager.SetNodeAttribute(file, path, "value", "/tmp/kp/log.txt"));
            Assert.False(XmlManager.SetNodeAttribute(file, path, "missing", "x"));

            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            XmlElement node = (XmlElement)doc.SelectSingleNode(path);
            Assert.Equal("/tmp/kp/log.txt", node.GetAttribute("value"));
            Assert.False(node.HasAttribute("missing"));
        }

        [Fact]
        public void SetValue_ReplacesTheNodeTextAndFailsOnAMissingNode()
        {
            string file = TempXml("<Root><SLH>1</SLH></Root>");

            Assert.True(XmlManager.SetValue(file, "Root/SLH", "2"));
            Assert.False(XmlManager.SetValue(file, "Root/NONE", "3"));

            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            Assert.Equal("2", doc.SelectSingleNode("Root/SLH").InnerText);
        }

        // Placeholders are filled in the order they appear, whatever number they carry.
        [Fact]
        public void StringUtil_ParseFillsPlaceholdersInOrder()
        {
            Assert.Equal("a-x-y", StringUtil.Parse("a-@{0}-@{1}", new[] { "x", "y" }));
            Assert.Equal("x,y", StringUtil.Parse("@{1},@{0}", new[] { "x", "y" }));
            Assert.Equal("plain", StringUtil.Parse("plain"));
        }

        [Fact]
        public void Des_RoundTripsInEcbAndCbc()
        {
            byte[] ecb = DES_Crypt.Encrypt3Des("invoice 0123", "k3y4des!");
            Assert.Equal("invoice 0123", Encoding.ASCII.GetString(DES_Crypt.Decrypt3Des(ecb, "k3y4des!")));

            byte[] cbc = DES_Crypt.Encrypt3Des(Encoding.ASCII.GetBytes("invoice 0123"), "k3y4des!", CipherMode.CBC, "iv-12345");
            Assert.NotEqual(ecb, cbc);
            Assert.Equal("invoice 0123", Encoding.ASCII.GetString(DES_Crypt.Decrypt3Des(cbc, "k3y4des!", CipherMode.CBC, "iv-12345")));
        }

        // Value is the complement of the stored CRC, so the standard check value shows inverted.
        [Fact]
        public void Crc32_GivesTheStandardCheckValueComplemented()
        {
            Crc32 crc = new Crc32();
            crc.Update(Encoding.ASCII.GetBytes("123456789"));
            Assert.Equal(0xCBF43926u, ~crc.Value);

            using (MemoryStream stream = new MemoryStream(Encoding.ASCII.GetBytes("123456789")))
            {
                Assert.Equal(crc.Value, Crc32.GetStreamCRC32(stream));
            }
        }

        // Launcher, 002 and 008 all reach the device through one shared card.
        [Fact]
        public void TaxCardFactory_HandsOutOneSharedCard()
        {
            TaxCard card = TaxCardFactory.CreateTaxCard();
            Assert.NotNull(card);
            Assert.Same(card, TaxCardFactory.CreateTaxCard(CTaxCardType.TAX_CARD_TYPE_NINE_INVOICE_BITRATE_COMPATIBLE));
        }
    }
}
