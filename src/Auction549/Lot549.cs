/*
 * Leasing lot that adds no behaviour; its constructor hands the data set and row to the base Lot.
 */
using System;
using System.Xml.Serialization;
using CommonUtils;


namespace Auction.Auction549
{
    [Serializable]
    public class Lot549 : Auction.AuctionWin.Lot
    {
        public Lot549(AuctionData data, AuctionData.LotRow lotRow)
            : base(data, lotRow)
        {
        }
    }
}
