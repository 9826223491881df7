/*
 * Leasing lot state that takes its bid step from the lot's ChangeStepMin and its start price from
 * the lot's StartPrice.
 */
using System;

using Auction.AuctionWin;
using CommonUtils;


namespace Auction.Auction549
{
    [Serializable]
    public partial class LotState549 : LotState
    {
        protected override Decimal GetStepValue()
        {
            return this.ЭтотЛот.ПараметрыСравнения.ChangeStepMin;
        }
        protected override Decimal GetStartPrice()
        {
            return this.ЭтотЛот.StartPrice;
        }
    }
}
