/*
 * Tests the static CurrencyHandler and Reconciliation helpers directly, with hand-built inputs and
 * exact expected outputs. IsValidDecimalValue returns a five-part tuple of success, value, symbol,
 * currency code and warning number, and GetWarningMessageForCode turns a nonzero warning number
 * into a resource text. The remaining tests check text edits, arithmetic edits, sign flipping and
 * the repair of badly quoted delimited lines.
 */
using EvveRen;
using Xunit;

// CurrencyHandler fills its static tables on first use and Reconcile sets the static
// Reconciliation.rliRepository, as the single-threaded program expects: test classes run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EvveRen.Tests
{
    /// <summary>
    /// The first commit's rules for reading and changing a line's values, without the engine.
    /// </summary>
    public class ValueRulesTests
    {
        /// <summary>
        /// Either a comma or a dot may be the decimal mark: "1.234.567,89" reads as 1234567.89.
        /// Thin-space grouping is dropped, and a trailing minus or enclosing parentheses make the
        /// value negative. "$" gives no code while "€" gives EUR.
        /// </summary>
        [Theory]
        [InlineData("$1,234.50", 1234.50, "$", "")]
        [InlineData("1,234.50$", 1234.50, "$", "")]
        [InlineData("€1.234,50", 1234.50, "€", "EUR")]
        [InlineData("1.234,50 €", 1234.50, "€", "EUR")]
        [InlineData("USD 1,234.50", 1234.50, "$", "USD")]
        [InlineData("1234.50 USD", 1234.50, "$", "USD")]
        [InlineData("1.234.567,89", 1234567.89, "", "")]
        [InlineData("(1,234.50)", -1234.50, "", "")]
        [InlineData("5-", -5, "", "")]
        [InlineData("1\u2009234\u2009567.89", 1234567.89, "", "")]
        public void IsValidDecimalValueReadsSymbolsCodesGroupingAndSigns(string text, double expected, string symbol, string code)
        {
            var result = CurrencyHandler.IsValidDecimalValue(text);

            Assert.True(result.Item1);
            // InlineData cannot hold decimal constants, so the value arrives as a double and is
            // cast. Decimal equality ignores trailing zeros, so 1234.5 matches 1234.50.
            Assert.Equal((decimal)expected, result.Item2);
            Assert.Equal(symbol, result.Item3);
            Assert.Equal(code, result.Item4);
            // A zero warning number means the text read without any caution.
            Assert.Equal(0, result.Item5);
        }

        [Fact]
        public void IsValidDecimalValueWarnsOnACodeWithoutItsOwnIsoCodeAndFailsOnText()
        {
            // The GGP code is accepted but reported as GBP, with a nonzero warning number that
            // maps to the Guernsey resource text.
            var warned = CurrencyHandler.IsValidDecimalValue("GGP 10.00");
            Assert.True(warned.Item1);
            Assert.Equal(10.00m, warned.Item2);
            Assert.Equal("GBP", warned.Item4);
            Assert.NotEqual(0, warned.Item5);
            Assert.Equal(Properties.Resources.ResourceManager.GetString("CurrencyWarningGuernsey"), CurrencyHandler.GetWarningMessageForCode(warned.Item5));

            // Letters, empty text, or a code or symbol without digits must fail and give a zero
            // value.
            foreach (string text in new[] { "abc", "12a", "", "EUR", "$" })
            {
                var failed = CurrencyHandler.IsValidDecimalValue(text);
                Assert.False(failed.Item1);
                Assert.Equal(0m, failed.Item2);
            }
        }

        [Fact]
        public void PerformModificationsRunsEachStepInOrder()
        {
            // Trace: "  AB1234 " trims to "AB1234", loses two characters on the left to give
            // "1234" and one on the right to give "123", then the appends make "<123>". This shows
            // the order is trim, delete left, delete right, append.
            var mi = new ModificationItem { InUse = true, TrimLeadingAndTrailingSpaces = true, NumCharsDeleteLeft = 2, NumCharsDeleteRight = 1, AppendToLeft = "<", AppendToRight = ">" };
            Assert.Equal("<123>", Reconciliation.PerformModifications("  AB1234 ", mi));

            // Oversized deletions empty the text, and the appends still apply.
            var oversized = new ModificationItem { InUse = true, NumCharsDeleteLeft = 9, NumCharsDeleteRight = 9, AppendToRight = "X" };
            // Deleting nine characters from each side of "abc" leaves empty text rather than
            // throwing, and "X" is then appended.
            Assert.Equal("X", Reconciliation.PerformModifications("abc", oversized));

            // Without trimming, the spaces count as characters to delete.
            var noTrim = new ModificationItem { InUse = true, NumCharsDeleteLeft = 1 };
            Assert.Equal(" B ", Reconciliation.PerformModifications("  B ", noTrim));
        }

        [Fact]
        public void PerformModificationsLeavesTextAloneWhenNotInUseAndEmptiesNullWhenInUse()
        {
            var off = new ModificationItem { InUse = false, AppendToLeft = "X" };
            // When the item is null or has InUse false, the text comes back unchanged, including
            // null. An item in use turns null into empty text.
            Assert.Equal(" a ", Reconciliation.PerformModifications(" a ", off));
            Assert.Equal(" a ", Reconciliation.PerformModifications(" a ", null));
            Assert.Null(Reconciliation.PerformModifications(null, off));
            Assert.Equal("", Reconciliation.PerformModifications(null, new ModificationItem { InUse = true }));
        }

        [Fact]
        public void PerformMathsModificationsMultipliesDividesAddsSubtractsThenRounds()
        {
            var mmi = new MathsModificationItem { InUse = true, MultiplyValueBy = 3, DivideValueBy = 4, AddToValue = 0.25m, SubtractFromValue = 0.5m, RoundToDecimalPoints = 1 };
            // 10 * 3 / 4 = 7.5, + 0.25 - 0.5 = 7.25, rounded half to even to 7.2.
            Assert.Equal(7.2m, Reconciliation.PerformMathsModifications(10m, mmi));

            // A zero divisor skips the division rather than throwing. A rounding of -1 leaves the
            // value unrounded, so 2.345 stays 2.345.
            var divideByZero = new MathsModificationItem { InUse = true, MultiplyValueBy = 1, DivideValueBy = 0, RoundToDecimalPoints = -1 };
            Assert.Equal(2.345m, Reconciliation.PerformMathsModifications(2.345m, divideByZero));

            var roundOnly = new MathsModificationItem { InUse = true, MultiplyValueBy = 1, DivideValueBy = 1, RoundToDecimalPoints = 2 };
            // Rounding 2.345 to two places gives 2.34, not 2.35, because the half goes to the even
            // digit.
            Assert.Equal(2.34m, Reconciliation.PerformMathsModifications(2.345m, roundOnly));

            var off = new MathsModificationItem { InUse = false, MultiplyValueBy = 100 };
            Assert.Equal(2.345m, Reconciliation.PerformMathsModifications(2.345m, off));
        }

        /// <summary>
        /// Parentheses count as a written minus, so "(5)" flips to "5". A bare sign, empty
        /// parentheses, an unclosed parenthesis, empty text and null all give empty text.
        /// </summary>
        [Theory]
        [InlineData("5", "-5")]
        [InlineData("-5", "5")]
        [InlineData("(5)", "5")]
        [InlineData("-", "")]
        [InlineData("()", "")]
        [InlineData("(5", "")]
        [InlineData("", "")]
        [InlineData(null, "")]
        public void NegateStringFlipsTheWrittenSign(string input, string expected)
        {
            Assert.Equal(expected, Reconciliation.NegateString(input));
        }

        [Fact]
        public void ParseMalformedLineMendsInnerQuotesAndGivesNullWhenStillBroken()
        {
            // In "b"c", the inner quote becomes an apostrophe and the outer quotes are removed. An
            // unclosed quote or an empty line gives null instead of fields.
            Assert.Equal(new[] { "a", "b'c", "d" }, Reconciliation.ParseMalformedLine("a,\"b\"c\",d", ","));
            Assert.Equal(new[] { "x", "y z" }, Reconciliation.ParseMalformedLine("x;\"y z\"", ";"));
            Assert.Null(Reconciliation.ParseMalformedLine("a,\"b,c", ","));
            Assert.Null(Reconciliation.ParseMalformedLine("", ","));
        }
    }
}
