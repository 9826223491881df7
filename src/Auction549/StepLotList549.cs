/*
 * Lot list wizard step of this edition; adds nothing to the base.
 */
using Auction.AuctionWin;

namespace Auction.Auction549
{
    public class StepLotList549 : StepLotList
    {
        public StepLotList549()
        {
        }
    }
}
