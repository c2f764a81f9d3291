/*
 * Unit tests check the bond price and yield routines against each other, and check which text the
 * input validators accept. The yield test feeds back the price computed in the price test and
 * expects the original 6% rate.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using Xunit;

namespace BondYieldCalc.Tests
{
    // Called as MainWindow.calculating() and IsInputValuesValid() call them:
    // percentages divided by 100, years as int.
    public class CalculateTests
    {
        [Fact]
        public void CurrentBondPrice()
        {
            // A 5% coupon, 10 years, a 1000 par value and a 6% market rate; the market rate is
            // above the coupon, so the price comes out below par.
            double price = calculate.CalcPrice(5.0 / 100, 10, 1000, 6.0 / 100);
            Assert.Equal("926.3991295", price.ToString("F7"));
        }

        [Fact]
        public void YieldToMaturity()
        {
            double yieldPercent = calculate.CalcYield_NT(5.0 / 100, 10, 1000, 926.3991295) * 100;
            // The rate is scaled back to percent and compared to six decimal places.
            Assert.Equal(6.0, yieldPercent, 6);

            // A large par value, bought at par, yields its coupon rate.
            Task<double> largeBond = Task.Run(() => calculate.CalcYield_NT(5.0 / 100, 10, 10000000, 10000000));
            // The ten-second limit makes a solve that never finishes fail the test instead of
            // hanging the run.
            Assert.True(largeBond.Wait(TimeSpan.FromSeconds(10)));
            Assert.Equal(5.0, largeBond.Result * 100, 6);
        }

        [Fact]
        public void InputRules()
        {
            Assert.True(isNumber.isNumbers("5"));
            Assert.True(isNumber.isNumbers("0.5"));
            Assert.False(isNumber.isNumbers(""));
            Assert.False(isNumber.isNumbers("0"));
            Assert.False(isNumber.isNumbers("-5"));
            Assert.False(isNumber.isNumbers("abc"));

            Assert.True(isNumber.ispercentage("99.9"));
            Assert.False(isNumber.ispercentage("0"));
            Assert.False(isNumber.ispercentage("100"));

            // A comma-decimal locale still reads the dot that isNumbers accepts as the decimal point.
            CultureInfo userCulture = CultureInfo.CurrentCulture;
            // The finally block restores the thread's culture so later tests do not parse under
            // German settings.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.True(isNumber.ispercentage("99.5"));
            }
            finally
            {
                CultureInfo.CurrentCulture = userCulture;
            }

            Assert.True(isNumber.isyear("1"));
            Assert.True(isNumber.isyear("100"));
            Assert.False(isNumber.isyear("0"));
            Assert.False(isNumber.isyear("101"));
            // These cases accept whole years from 1 to 100 and reject zero, 101 and fractions.
            Assert.False(isNumber.isyear("5.5"));
        }
    }
}
