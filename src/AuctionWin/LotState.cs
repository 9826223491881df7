using System;
using System.ComponentModel;

namespace Auction.AuctionWin
{
    /// <summary>
    /// State of one lot as the detailed lot state window shows it.
    /// </summary>
    [Serializable]
    public abstract class LotState
    {
        [Browsable(false)]
        public Lot ЭтотЛот { get; private set; }

        protected LotState(Lot lot)
        {
            ЭтотЛот = lot;
        }

        public Decimal StepValue
        {
            get { return GetStepValue(); }
        }

        public Decimal StartPrice
        {
            get { return GetStartPrice(); }
        }

        protected abstract Decimal GetStepValue();

        protected abstract Decimal GetStartPrice();
    }
}
