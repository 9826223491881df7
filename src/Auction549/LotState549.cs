using System;

using Auction.AuctionWin;
using CommonUtils;


namespace Auction.Auction549
{
    [Serializable]
    public partial class LotState549 : LotState
    {
        /// <summary>
        /// Both methods cast to Lot549, so they assume the lot is that type. Any other lot type
        /// throws InvalidCastException.
        /// </summary>
        protected override Decimal GetStepValue()
        {
            return ((Lot549)this.ЭтотЛот).ПараметрыСравнения.ChangeStepMin;
        }
        protected override Decimal GetStartPrice()
        {
            return ((Lot549)this.ЭтотЛот).StartPrice;
        }
    }
}
