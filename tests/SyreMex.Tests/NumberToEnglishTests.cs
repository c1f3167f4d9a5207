/*
 * Checks changeNumericToWords in Indian units, a lakh being 100,000 and a crore 10,000,000:
 * 123456789 splits as 12 crore, 34 lakh, 56 thousand and 789, and every result ends in a space.
 */
using Xunit;

namespace SyreMex.Tests
{
    public class NumberToEnglishTests
    {
        [Theory]
        [InlineData(0, "Zero ")]
        [InlineData(85, "Eighty Five ")]
        [InlineData(1234, "One Thousand Two Hundred Thirty Four ")]
        [InlineData(250019, "Two Lakh Fifty Thousand Nineteen ")]
        [InlineData(123456789, "Twelve Crore Thirty Four Lakh Fifty Six Thousand Seven Hundred Eighty Nine ")]
        public void AmountInIndianUnits(double amount, string words)
        {
            Assert.Equal(words, new NumberToEnglish().changeNumericToWords(amount));
        }
    }
}
