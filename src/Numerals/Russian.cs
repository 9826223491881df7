/*
 * Both static ToString overloads pass a long, a Gender and an uppercase flag to NumberToWords and
 * return its result through an as string cast.
 */
namespace Auction.Numerals {
    /// <summary>
    ///   Summary description for Russian.
    /// </summary>
    public sealed partial class Russian {
        
        private static Countable[] countables;
        
        private static string[] scaleNames;
        
        private static string[] hundreds;
        
        private static string[] units;
        
        private static string[,] oneTwoForms;
        
        /// Overload
        public static string ToString(long number, Gender gender) {
            // Fixes uppercase to false, matching the three-argument overload called with false;
            // the as cast yields null for a non-string result.
            return Russian.NumberToWords(number, gender, false) as string;
        }
        
        /// Overload
        public static string ToString(long number, Gender gender, bool uppercase) {
            return Russian.NumberToWords(number, gender, uppercase) as string;
        }
    }
}
