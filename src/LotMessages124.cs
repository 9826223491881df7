namespace Auction
{
    /// <summary>
    /// Message set of the subtitles; it keeps the wording of LotMessages114.
    /// </summary>
    public class LotMessages124 : LotMessages114
    {
        public LotMessages124()
        {
        }
    }
}
