namespace Auction.AuctionWin
{
    /// <summary>
    /// The bidding window of the leasing edition.
    /// </summary>
    public class TorgForm129 : TorgForm
    {
        public TorgForm129(Lot lot, bool disableSubtitles)
            : base(lot, disableSubtitles)
        {
        }
    }
}
