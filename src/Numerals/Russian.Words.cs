/*
 * Spells a long number in Russian words. The static constructor fills the word tables, indexed by
 * digit or by power of a thousand. NumberToWords splits the magnitude into groups of three digits,
 * from the lowest up. It spells each nonzero group with the right gender of one and two, adds the
 * scale word in the form its count needs, and puts a "минус" prefix and an optional capital on the
 * result.
 */
using System.Collections.Generic;

namespace Auction.Numerals
{
    public sealed partial class Russian
    {
        /// <summary>
        /// Indexed by the tens digit. Slots 0 and 1 are empty because numbers below 20 are taken
        /// whole from units.
        /// </summary>
        private static string[] tens;

        static Russian()
        {
            units = new string[] { "", "один", "два", "три", "четыре", "пять", "шесть", "семь", "восемь", "девять",
                "десять", "одиннадцать", "двенадцать", "тринадцать", "четырнадцать", "пятнадцать",
                "шестнадцать", "семнадцать", "восемнадцать", "девятнадцать" };
            // one and two in each Gender: Masculine, Feminine, Neutral
            oneTwoForms = new string[,] { { "один", "два" }, { "одна", "две" }, { "одно", "два" } };
            tens = new string[] { "", "", "двадцать", "тридцать", "сорок", "пятьдесят", "шестьдесят", "семьдесят",
                "восемьдесят", "девяносто" };
            hundreds = new string[] { "", "сто", "двести", "триста", "четыреста", "пятьсот", "шестьсот", "семьсот",
                "восемьсот", "девятьсот" };
            // The index is the group's power of a thousand. The countables below reuse these
            // entries as their singular forms. Seven entries cover every long, since its magnitude
            // is below 10^19, which makes at most seven groups.
            scaleNames = new string[] { "", "тысяча", "миллион", "миллиард", "триллион", "квадриллион", "квинтиллион" };
            // Entry 0 is null because scale 0 never looks up a countable. Its gender comes from
            // the argument, and no scale word follows it.
            countables = new Countable[] {
                null,
                new Countable(scaleNames[1], "тысячи", "тысяч", Gender.Feminine),
                new Countable(scaleNames[2], "миллиона", "миллионов", Gender.Masculine),
                new Countable(scaleNames[3], "миллиарда", "миллиардов", Gender.Masculine),
                new Countable(scaleNames[4], "триллиона", "триллионов", Gender.Masculine),
                new Countable(scaleNames[5], "квадриллиона", "квадриллионов", Gender.Masculine),
                new Countable(scaleNames[6], "квинтиллиона", "квинтиллионов", Gender.Masculine) };
        }

        /// <summary>
        /// The number in Russian words; units take the given gender, each group of thousands the
        /// gender of its scale word.
        /// </summary>
        private static object NumberToWords(long number, Gender gender, bool uppercase)
        {
            List<string> groups = new List<string>();
            // Taking 0 − (ulong)number gives the magnitude as ulong, so even the most negative
            // long has a positive value here. For example, −15 gives 15.
            ulong rest = number < 0 ? 0UL - (ulong)number : (ulong)number;
            for (int scale = 0; rest > 0; scale++, rest /= 1000)
            {
                int group = (int)(rest % 1000);
                // Zero groups are skipped whole, so 2000000 gives only "два миллиона", with no
                // "тысяч".
                if (group == 0) continue;
                // Thousands follow тысяча's feminine gender whatever gender was asked. That is why
                // 2000 gives "две тысячи" and 1001 gives "одна тысяча один".
                Gender groupGender = scale == 0 ? gender : countables[scale].Gender;
                List<string> words = new List<string>();
                words.Add(hundreds[group / 100]);
                int belowHundred = group % 100;
                // From 20 up the tens word goes first and only the last digit remains. 567 gives
                // "пятьсот", then "шестьдесят", leaving 7. Values 10–19 stay whole and come from
                // units.
                if (belowHundred >= 20)
                {
                    words.Add(tens[belowHundred / 10]);
                    belowHundred %= 10;
                }
                // Only 1 and 2 change with gender. The row is picked by the gender's integer
                // value, so the oneTwoForms rows must follow Gender's member order.
                words.Add(belowHundred == 1 || belowHundred == 2 ? oneTwoForms[(int)groupGender, belowHundred - 1] : units[belowHundred]);
                // The scale word takes its form from the whole group: 234 ends in 34, which gives
                // "тысячи"; 11 gives "тысяч".
                if (scale > 0) words.Add(countables[scale].Form(group));
                // Empty table slots (hundreds[0], units[0]) are dropped before joining, so 5000
                // gives "пять тысяч" without double spaces.
                groups.Insert(0, string.Join(" ", words.FindAll(w => w != "")));
            }

            string result = groups.Count == 0 ? "ноль" : (number < 0 ? "минус " : "") + string.Join(" ", groups);
            return uppercase ? char.ToUpper(result[0]) + result.Substring(1) : result;
        }
    }
}
