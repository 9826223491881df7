/*
 * Lot entry wizard step of this edition; adds nothing to the base.
 */
using Auction.AuctionWin;

namespace Auction.Auction549
{
    public class StepAuctionStart549 : StepAuctionStart
    {
        public StepAuctionStart549()
        {
        }
    }
}
