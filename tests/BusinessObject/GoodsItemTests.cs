using System;
using System.Reflection;
using Alritec.Fwkp.BusinessObject;
using Xunit;

namespace Tests.BusinessObject
{
    // GoodsItem's price rules are internal/private and Tool is internal: reached by reflection.
    public class GoodsItemTests
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        static readonly Type ToolType = typeof(GoodsItem).Assembly.GetType("Alritec.Fwkp.BusinessObject.Tool");

        static object Get(GoodsItem g, string name) => typeof(GoodsItem).GetProperty(name, Any).GetValue(g);
        static bool Check(GoodsItem g, string name) => (bool)typeof(GoodsItem).GetMethod(name, Any).Invoke(g, null);
        static object Tool(string name, params object[] args) => ToolType.GetMethod(name, Any).Invoke(null, args);

        static GoodsItem Item(string dj, string slv, string sl = null, string je = null, string se = null) =>
            new GoodsItem("货物", "", slv) { UnitPrice = dj, Quantity = sl, Amount = je, TaxAmount = se };

        [Fact]
        public void UnitPrice_InclusiveAndExclusive()
        {
            Assert.Equal("100.00", Get(Item("113", "0.13"), "DjNotHs"));
            Assert.Equal("113.00", Get(Item("113", "0.13"), "UnitPriceInclTax"));
            // 10 / 1.13 = 8.8495... → 8.85; back from the rounded 8.85: 10.0005 → 10.00
            Assert.Equal("8.85", Get(Item("10", "0.13"), "DjNotHs"));
            Assert.Equal("10.00", Get(Item("10", "0.13"), "UnitPriceInclTax"));
            Assert.Null(Get(Item(null, "0.13"), "DjNotHs"));
        }

        [Fact]
        public void AmountInclTax_FillsAmountFromPriceAndQuantity()
        {
            var g = Item("2.5", "0.13", sl: "3");
            Assert.Equal("8.48", Get(g, "AmountInclTax")); // 7.5 * 1.13 = 8.475, half away from zero
            Assert.Equal("7.5", g.Amount);
            Assert.Equal("", Get(Item("", "0.13", sl: "3"), "AmountInclTax"));
        }

        [Fact]
        public void TaxAmountCheck_AllowsOneFen()
        {
            Assert.True(Check(Item(null, "0.13", je: "100", se: "13.01"), "CheckJe_sLv_se"));
            Assert.False(Check(Item(null, "0.13", je: "100", se: "13.02"), "CheckJe_sLv_se"));
            Assert.False(Check(Item(null, "0.13", je: "100", se: "x"), "CheckJe_sLv_se"));
            Assert.True(Check(Item(null, "0.13", je: "100", se: ""), "CheckJe_sLv_se"));
        }

        [Fact]
        public void PriceFromAmountAndQuantity_NotBelowMinimum()
        {
            Assert.True(Check(Item("0.01", "0.13", sl: "1", je: "0.01"), "CheckSL_dj_je"));
            var low = Item("0.01", "0.13", sl: "2", je: "0.01"); // 0.005
            Assert.False(Check(low, "CheckSL_dj_je"));
            typeof(GoodsItem).GetProperty("Flag", Any).SetValue(low, 2);
            Assert.True(Check(low, "CheckSL_dj_je"));
            // quantity 0: the stated price stands in for je / sl
            Assert.True(Check(Item("0.01", "0.13", sl: "0", je: "5"), "CheckSL_dj_je"));
        }

        [Fact]
        public void Tool_RoundsHalfAwayAndChecksWithinError()
        {
            Assert.Equal("2.35", Tool("SetDecimals", 2.345m, 2));
            Assert.Equal("-2.35", Tool("SetDecimals", -2.345m, 2));
            Assert.Equal("1.500", Tool("SetDecimals", 1.5m, 3));
            Assert.True((bool)Tool("CheckMultiply", "3", "0.335", "1.00", 2, "0.01"));  // 1.005 → 1.01
            Assert.False((bool)Tool("CheckMultiply", "3", "0.335", "0.99", 2, "0.01"));
            Assert.True((bool)Tool("CheckDivide", "10", "3", "3.33", 2, "0"));
            Assert.False((bool)Tool("CheckDivide", "10", "0", "0", 2, "1"));
        }
    }
}
