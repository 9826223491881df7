namespace Auction.Numerals
{
    /// <summary>
    /// A noun that is counted: its forms for 1, for 2 to 4 and for 5 and more, and its gender.
    /// </summary>
    public class Countable
    {
        private readonly string one;
        private readonly string few;
        private readonly string many;

        public Countable(string one, string few, string many, Gender gender)
        {
            this.one = one;
            this.few = few;
            this.many = many;
            Gender = gender;
        }

        public Gender Gender { get; private set; }

        /// <summary>
        /// The form that goes with the number: 1, 21 тысяча; 2, 34 тысячи; 5, 11, 12 тысяч.
        /// </summary>
        public string Form(long number)
        {
            long lastTwo = number % 100;
            long last = number % 10;
            if (lastTwo >= 11 && lastTwo <= 14) return many;
            if (last == 1) return one;
            if (last >= 2 && last <= 4) return few;
            return many;
        }
    }
}
