/*
 * Checks the IVMD id and name validators through Check, each built with the input and a minimum
 * and maximum length. The id cases cover a hyphen, full-width letters and an over-long input; the
 * name cases cover an underscore and an empty string.
 */
using PelleDex.Assistant;
using Xunit;

namespace Lorvolin.Tests.PelleDex
{
    /// <summary>
    /// IVMD id and name input checks: length range first, then each one's character rule.
    /// </summary>
    public class CheckIvmdUserDefinedTests
    {
        [Theory]
        [InlineData("Cam01", true)]
        [InlineData("cam-01", false)]
        [InlineData("ＡＢＣ", false)]
        [InlineData("toolongid", false)]
        public void IdTakesOnlyAsciiLettersAndDigitsWithinItsLength(string input, bool expected)
        {
            // With a range of 1 to 8, the nine-character toolongid fails on its length alone.
            Assert.Equal(expected, new CheckIvmdUserDefinedId(input, 1, 8).Check());
        }

        [Theory]
        [InlineData("入口 カメラ 1", true)]
        [InlineData("Gate_1", false)]
        [InlineData("", true)]
        public void NameRefusesTheListedSymbols(string input, bool expected)
        {
            // The range starts at 0, so the empty name passes.
            Assert.Equal(expected, new CheckIvmdUserDefinedName(input, 0, 20).Check());
        }

        [Fact]
        public void NullIsRefused()
        {
            Assert.False(new CheckIvmdUserDefinedName(null, 0, 20).Check());
        }
    }
}
