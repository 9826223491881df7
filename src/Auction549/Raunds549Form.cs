using Auction.AuctionWin;

namespace Auction.Auction549
{
    /// <summary>
    /// Leasing rounds of an agreement.
    /// </summary>
    public class Raunds549Form
    {
        /// <summary>
        /// Moves the agreement to its next round.
        /// </summary>
        public static void PromoteRaunds(Lot agreement)
        {
            agreement.RoundNumber++;
        }
    }
}
