/*
 * Carries one lot change to subscribers: the action, the lot it concerns and, optionally, a bidder
 * index. It also has two public message slots that callers can fill after construction.
 */
using System;
using System.Windows.Forms;
using CommonUtils;
using Auction.AuctionWin;

namespace Auction
{
    public class LotEventArgs : EventArgs
    {
        private readonly LotAction _action;

        private readonly Lot _lot;
        /// <summary>
        /// Stays zero when the two-argument constructor is used.
        /// </summary>
        private readonly int _firstBidder;


        public LotMessages Message;
        public LotMessages Subtitle;
        public LotEventArgs(LotAction action, Lot lot)
        {
            _action = action;
            _lot = lot;
        }

        public LotEventArgs(LotAction action, Lot lot, int firstBidder)
        {
            _action = action;
            _lot = lot;
            _firstBidder = firstBidder;
        }

        public LotAction Action { get { return (_action); } }
        public Lot Lot { get { return _lot; } }
        public int FirstBidder { get { return _firstBidder; } }
    }
}
