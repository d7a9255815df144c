/*
 * Checks BigNumber arithmetic on signed decimals against worked values. It covers parsing of
 * plain, signed, decimal, unit and exponent forms, the short display with unit letters, the four
 * operations, comparison, rounding, copying and pooled storage. Full prints the whole value, and
 * PrintString(1) gives the short form. Most tests chain operations on one instance, so each
 * expected value follows from the one before.
 */
using Xunit;

namespace Game.Tests
{
    public class BigNumberTests : EngineTest
    {
        private static string Full(BigNumber n) { return n.PrintString(2); }

        [Fact]
        public void ParsesPlainSignedDecimalUnitAndLuaNumbers()
        {
            // The values show a as thousands and b as millions (12.34b is 12340000), and later c
            // as billions. A second constructor argument can supply the unit.
            Assert.Equal("12340000", Full(new BigNumber("12.34b")));
            Assert.Equal("1500", Full(new BigNumber("1.5", "a")));
            Assert.Equal("-12.5", Full(new BigNumber("-12.50")));
            Assert.Equal("0.5", Full(new BigNumber(".5")));
            // New2 reads exponent forms: 1e+15 is printed in full, -1.5e-2 becomes -0.015, and
            // 12.0 drops its zero decimal.
            Assert.Equal("1000000000000000", Full(BigNumber.New2("1e+15")));
            Assert.Equal("12", Full(BigNumber.New2("12.0")));
            Assert.Equal("-0.015", Full(BigNumber.New2("-1.5e-2")));
            // An unknown unit letter is expected to log the text checked below.
            new BigNumber("5x");
            Assert.True(Logged("单位错误"));
        }

        [Fact]
        public void ShortDisplayShowsTopDigitsAndUnit()
        {
            // The short form keeps one decimal without rounding: 1234567 is 1.234 millions, shown
            // as 1.2b, and 123456 is shown as 123.4a.
            Assert.Equal("1.2b", new BigNumber("1234567").PrintString(1));
            Assert.Equal("123.4a", new BigNumber("123456").PrintString(1));
            Assert.Equal("-12c", new BigNumber("-12000000000").PrintString(1));
            Assert.Equal("7", new BigNumber("7").PrintString(1));
            // 98765 is 98.765 thousands, so the hundreds place is '0', tens '9', ones '8' and the
            // first decimal '7'.
            var n = new BigNumber("98765");
            Assert.Equal((5, 3), (n.Length, n.Unit));
            Assert.Equal(('0', '9', '8', '7'), (n.HundredsPlace, n.TensPlace, n.OnesPlace, n.DecimalPlace));
        }

        [Fact]
        public void AddsAndSubtractsBigNumbersAndStrings()
        {
            // Each step builds on the last, mixing BigNumber and string operands: -525 - (-600) =
            // 75, 78.25 - 80 = -1.75 and -1.75 + 2 = 0.25 carry and borrow across zero with
            // decimals.
            var n = new BigNumber("999");
            n.Add(new BigNumber("1"));
            Assert.Equal("1000", Full(n));
            n.Sub(new BigNumber("1500"));
            Assert.Equal("-500", Full(n));
            n.Add("-25");
            Assert.Equal("-525", Full(n));
            n.Sub("-600");
            Assert.Equal("75", Full(n));
            n.Add("1");
            Assert.Equal("76", Full(n));
            n.Add(new BigNumber("0.5"));
            Assert.Equal("76.5", Full(n));
            n.Add(new BigNumber("1.75"));
            Assert.Equal("78.25", Full(n));
            n.Sub(new BigNumber("80"));
            Assert.Equal("-1.75", Full(n));
            n.Add("2");
            Assert.Equal("0.25", Full(n));
            n.Sub("0.75");
            Assert.Equal("-0.5", Full(n));
            n.Sub(n);
            Assert.Equal("0", Full(n));
        }

        [Fact]
        public void StringSubtractionOfALargerOperandGivesItsDifference()
        {
            // The operand's magnitude exceeds the receiver's, so the result takes the operand's
            // side: 682 - 909291 = -908609 and -5 - (-123456789) = 123456784.
            var zero = new BigNumber("0");
            zero.Sub("57");
            Assert.Equal("-57", Full(zero));
            var n = new BigNumber("682");
            n.Sub("909291");
            Assert.Equal("-908609", Full(n));
            var m = new BigNumber("-5");
            m.Sub("-123456789");
            Assert.Equal("123456784", Full(m));
            var a = new BigNumber("692");
            a.Add("-4728");
            Assert.Equal("-4036", Full(a));
            var b = new BigNumber("-12");
            b.Add("100");
            Assert.Equal("88", Full(b));
        }

        [Fact]
        public void MultipliesWithDecimalsAndPowersOfTen()
        {
            // 1.5 x 1.5 = 2.25, and times -4 gives -9. MutTen(3) scales this to -9000, and
            // MutTen(-4) to -0.9.
            var n = new BigNumber("1.5");
            n.Mut(new BigNumber("1.5"));
            Assert.Equal("2.25", Full(n));
            n.Mut("-4");
            Assert.Equal("-9", Full(n));
            n.MutTen(3);
            Assert.Equal("-9000", Full(n));
            n.MutTen(-4);
            Assert.Equal("-0.9", Full(n));
            var small = new BigNumber("-0.025");
            small.MutTen(1);
            Assert.Equal("-0.25", Full(small));
        }

        [Fact]
        public void ZeroProductIsASingleZero()
        {
            // A zero product prints as a bare 0, with no minus sign from the negative operand.
            var zero = new BigNumber("0");
            zero.Mut(new BigNumber("-57"));
            Assert.Equal("0", Full(zero));
            var n = new BigNumber("123");
            n.Mut("0");
            Assert.Equal("0", Full(n));
            Assert.True(n.IsLessThanZero());
            Assert.Equal(-1, n.Compare(new BigNumber("5")));
            n.Add("-17402");
            Assert.Equal("-17402", Full(n));
        }

        [Fact]
        public void DividesKeepingDecimalsAndPercent()
        {
            // Extra digits are cut off rather than rounded: 123456 shifted down two places and
            // kept to one decimal is 1234.5, not 1234.6. -100 / 8 prints as -12.5, and Percent
            // gives 0.33 for 1 of 3.
            var n = new BigNumber("1");
            n.Des(new BigNumber("3"), 5);
            Assert.Equal("0.33333", Full(n));
            var m = new BigNumber("-100");
            m.Des("8", 2);
            Assert.Equal("-12.5", Full(m));
            var k = new BigNumber("123456");
            k.DesTen(2, 1);
            Assert.Equal("1234.5", Full(k));
            Assert.Equal(0.25f, new BigNumber("50").Percent(new BigNumber("200")));
            Assert.Equal(0.33f, new BigNumber("1").Percent(new BigNumber("3")));
        }

        [Fact]
        public void ZeroQuotientHasNoSign()
        {
            // Quotients too small for the kept decimals come out as 0 with no sign and compare
            // equal to 0. For example, 9068 / -75442472191 is about -0.00000012, which is 0 at two
            // decimals.
            var n = new BigNumber("692");
            n.Des(new BigNumber("-4728"));
            Assert.Equal("0", Full(n));
            Assert.Equal(0, n.Compare(new BigNumber("0")));
            var byMinusOne = new BigNumber("0");
            byMinusOne.Des("-1");
            Assert.Equal("0", Full(byMinusOne));
            var kept = new BigNumber("9068");
            kept.Des(new BigNumber("-75442472191"), 2);
            Assert.Equal(0, kept.Compare(new BigNumber("0")));
            var shifted = new BigNumber("-7");
            shifted.DesTen(2);
            Assert.Equal(0, shifted.Compare(new BigNumber("0")));
            var dec = new BigNumber("-22.2");
            dec.Des("53136", 2);
            Assert.Equal("0", Full(dec));
        }

        [Fact]
        public void ComparesFullShortAndSign()
        {
            Assert.Equal(-1, new BigNumber("5").Compare(new BigNumber("12")));
            Assert.Equal(1, new BigNumber("-5").Compare(new BigNumber("-12")));
            Assert.Equal(1, new BigNumber("5").Compare(new BigNumber("-12")));
            Assert.Equal(0, new BigNumber("77").CompareOther("77"));
            Assert.Equal(-1, new BigNumber("-77").CompareOther("76"));
            // CompareShort compares short forms: 1234 and 1250 are both 1.2a, while 1300 is 1.3a.
            Assert.Equal(0, new BigNumber("1234").CompareShort(new BigNumber("1250")));
            Assert.Equal(-1, new BigNumber("1234").CompareShort(new BigNumber("1300")));
            Assert.True(new BigNumber("-3").IsLessThanZero());
            Assert.False(new BigNumber("3").IsLessThanZero());
        }

        [Fact]
        public void RoundsAndCeils()
        {
            var n = new BigNumber("2.5");
            n.Rounding();
            Assert.Equal("3", Full(n));
            var c = new BigNumber("2.1");
            c.Ceil();
            Assert.Equal("3", Full(c));
            // DecimalRounding rounds 123.456a to 123.5a, and DecimalCeil raises 1.001a to 1.1a.
            var d = new BigNumber("123456");
            d.DecimalRounding();
            Assert.Equal("123.5a", d.PrintString(1));
            var e = new BigNumber("1001");
            e.DecimalCeil();
            Assert.Equal("1.1a", e.PrintString(1));
        }

        [Fact]
        public void NegativeRoundingAndCeilGoTheRightWay()
        {
            // Rounding takes -2.5 away from zero to -3, while Ceil moves up: -2.1 goes to -2 and
            // -0.5 to a signless 0. DecimalCeil takes -1.001a to -1a.
            var n = new BigNumber("-2.5");
            n.Rounding();
            Assert.Equal("-3", Full(n));
            var m = new BigNumber("-2.4");
            m.Rounding();
            Assert.Equal("-2", Full(m));
            var c = new BigNumber("-2.1");
            c.Ceil();
            Assert.Equal("-2", Full(c));
            var z = new BigNumber("-0.5");
            z.Ceil();
            Assert.Equal("0", Full(z));
            var d = new BigNumber("-1001");
            d.DecimalCeil();
            Assert.Equal("-1a", d.PrintString(1));
            var r = new BigNumber("-0.3");
            r.DecimalRounding();
            Assert.Equal("0", Full(r));
        }

        [Fact]
        public void SignedAndZeroLedShortFormsParse()
        {
            // A sign before a unit form applies to the whole value, and SetValue on a negative
            // number drops the old sign.
            var n = new BigNumber("-1.5a");
            Assert.Equal("-1500", Full(n));
            Assert.Equal("-1.5a", n.PrintString(1));
            Assert.True(n.IsLessThanZero());
            var z = new BigNumber("0.5a");
            Assert.Equal("500", Full(z));
            Assert.Equal(-1, z.Compare(new BigNumber("600")));
            Assert.Equal("-0.5", Full(new BigNumber("-.5")));
            var reused = new BigNumber("-1.25");
            reused.SetValue("2a");
            Assert.Equal("2000", Full(reused));
        }

        [Fact]
        public void CopiesAreDeepAndPooledStorageKeepsItsBuffer()
        {
            // Adding to the copy is expected to leave the source at -123.45.
            var a = new BigNumber("-123.45");
            var copy = BigNumber.Copy(a);
            copy.Add(new BigNumber("-1000"));
            Assert.Equal("-123.45", Full(a));
            Assert.Equal("-1123.45", Full(copy));
            var b = new BigNumber("1");
            b.SetValue(a);
            Assert.Equal("-123.45", Full(b));

            // With bUsePool set, results land in the caller's buffer: 99 + 1 = 100, times 1.5
            // gives 150, and the buffer's first three chars read 150.
            var buffer = new char[BigNumber.MAX];
            var pooled = new BigNumber("0") { bUsePool = true };
            pooled.InitFromPool(buffer);
            pooled.SetValue("99");
            pooled.Add(new BigNumber("1"));
            pooled.Mut("1.5");
            Assert.Equal("150", Full(pooled));
            Assert.Equal("150", new string(buffer, 0, 3));
        }
    }
}
