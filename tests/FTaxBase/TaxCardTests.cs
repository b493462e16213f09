using System;
using System.Text;
using Alritec.FTaxBase;
using Xunit;

namespace Tests.FTaxBase
{
    public class TaxCardTests
    {
        private static string Login(string json)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(json));
        }

        [Fact]
        public void OpenWithLoginGivesItsTaxNumber()
        {
            TaxCard tc = TaxCard.CreateInstance(CTaxCardType.TAXCARD_BUTT);
            Assert.Same(tc, Invoice.GetInstance().TaxCard);

            Assert.True(tc.TaxCardOpen(Login("{\"kdqh\":\"11\",\"nsrsbh\":\"91110000MA01ABCD2X\"}"), null));
            Assert.Equal(0, tc.RetCode);
            Assert.Equal("91110000MA01ABCD2X", tc.TaxCode);
        }

        [Theory]
        [InlineData("not base64!")]
        [InlineData("eyJrZHFoIjoiMTEifQ==")] // {"kdqh":"11"}: no nsrsbh
        public void OpenWithBadLoginFails(string login)
        {
            TaxCard tc = TaxCard.CreateInstance(CTaxCardType.TAXCARD_BUTT);
            Assert.False(tc.TaxCardOpen(login, null));
            Assert.NotEqual(0, tc.RetCode);
        }
    }
}
