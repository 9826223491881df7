/*
 * Checks Russian.ToString against known spellings: zero, negatives, the gender of one and two,
 * teens, the forms of тысяча and миллион, skipped zero groups, and capitalisation.
 */
using Auction.Numerals;
using Xunit;

namespace Auction.Tests
{
    public class RussianTests
    {
        /// <summary>
        /// The gender argument only affects the units: 1001 as Masculine still gives "одна тысяча",
        /// because the thousands group takes тысяча's feminine gender.
        /// </summary>
        [Theory]
        [InlineData(0, Gender.Masculine, "ноль")]
        [InlineData(-15, Gender.Masculine, "минус пятнадцать")]
        [InlineData(1, Gender.Masculine, "один")]
        [InlineData(1, Gender.Feminine, "одна")]
        [InlineData(1, Gender.Neutral, "одно")]
        [InlineData(2, Gender.Feminine, "две")]
        [InlineData(11, Gender.Feminine, "одиннадцать")]
        [InlineData(21, Gender.Feminine, "двадцать одна")]
        [InlineData(1001, Gender.Masculine, "одна тысяча один")]
        [InlineData(2000, Gender.Masculine, "две тысячи")]
        [InlineData(5000, Gender.Masculine, "пять тысяч")]
        [InlineData(11000, Gender.Masculine, "одиннадцать тысяч")]
        [InlineData(1234567, Gender.Masculine, "один миллион двести тридцать четыре тысячи пятьсот шестьдесят семь")]
        [InlineData(2000000, Gender.Masculine, "два миллиона")]
        [InlineData(5000000, Gender.Masculine, "пять миллионов")]
        public void NumberInWords(long number, Gender gender, string words)
        {
            Assert.Equal(words, Russian.ToString(number, gender));
        }

        [Fact]
        public void UppercaseCapitalizesTheFirstLetter()
        {
            // 42 as Feminine gives "сорок две"; only the first letter becomes uppercase.
            Assert.Equal("Сорок две", Russian.ToString(42, Gender.Feminine, true));
        }
    }
}
