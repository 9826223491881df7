/*
 * Turns a lot's current action into display text. A subclass supplies one text method per action,
 * and the switch in ToString picks the one that matches the action given to the constructor. The
 * action, lot and first bidder are set at construction. Message re-runs that switch on each read.
 * Subtitles and ShortMessages are public lists that start empty and that nothing in this class
 * fills.
 */
using System.Collections.Generic;
using Auction.AuctionWin;

namespace Auction
{
    public abstract class LotMessages
    {
        protected LotAction _action;
        protected Lot _lot;
        /// <summary>
        /// Kept for subclasses; this class only stores it.
        /// </summary>
        protected int _firstBidder;

        public List<string> Subtitles = new List<string>();
        public List<string> ShortMessages = new List<string>();

        /// <summary>
        /// The text of this message set's ToString switch.
        /// </summary>
        public string Message
        {
            // Recomputed on every read rather than cached.
            get { return ToString(); }
        }

        public LotMessages(LotAction action, Lot lot, int firstBidder)
        {
            _action = action;
            _lot = lot;
            _firstBidder = firstBidder;
        }

        /// <summary>
        /// Declared without override, so it hides object.ToString: only calls made through a
        /// LotMessages-typed reference reach this switch.
        /// </summary>
        public string ToString()
        {
            switch (_action)
            {
                case LotAction.Nothing:

                    return GetMsgNothing();

                case LotAction.Preoffer:

                    return GetMsgOfferToArendator();

                case LotAction.BidRolledBack:

                    return GetMsgBidRolledBack();

                case LotAction.MinimalStepValueReached:

                    return GetMsgMinimalStepValueReached();

                case LotAction.ZeroReached:

                    return GetMsgZeroReached();

                case LotAction.PriceNotAcceptedByArendator:

                    return GetMsgPriceNotAcceptedByArendator();

                case LotAction.PriceAcceptedByArendator:

                    return GetMsgPriceAcceptedByArendator();

                case LotAction.LotTradeCanceled:

                    return GetMsgLotTradeCanceled();

                case LotAction.StepValueChanged:

                    return GetMsgStepValueChanged();

                case LotAction.PriceNotAccepted:

                    return GetMsgPriceNotAccepted();

                case LotAction.PriceAccepted:

                    return GetMsgPriceAccepted();

                case LotAction.NewPriceAnnounced:

                    return GetMsgNewPriceAnnounced();

                case LotAction.LotTradeFinished:

                    return GetMsgLotTradeFinished();

                case LotAction.LotTradeBegan:

                    return GetMsgLotTradeBegan();
            }

            // Any action without a case falls back to object's ToString, which returns the type's
            // full name.
            return base.ToString();
        }

        /// <summary>
        /// Every concrete subclass must supply the abstract texts.
        /// </summary>
        protected abstract string GetMsgNothing();

        protected abstract string GetMsgBidRolledBack();

        protected abstract string GetMsgMinimalStepValueReached();

        protected abstract string GetMsgLotTradeCanceled();

        protected abstract string GetMsgStepValueChanged();

        protected abstract string GetMsgPriceNotAccepted();

        protected abstract string GetMsgPriceAccepted();

        protected abstract string GetMsgNewPriceAnnounced();

        /// <summary>
        /// These four texts return null unless overridden. Message can then be null for Preoffer,
        /// ZeroReached, PriceNotAcceptedByArendator and PriceAcceptedByArendator.
        /// </summary>
        protected virtual string GetMsgOfferToArendator()
        {
            return null;
        }

        protected abstract string GetMsgLotTradeFinished();

        protected virtual string GetMsgZeroReached()
        {
            return null;
        }

        protected virtual string GetMsgPriceNotAcceptedByArendator()
        {
            return null;
        }

        protected virtual string GetMsgPriceAcceptedByArendator()
        {
            return null;
        }

        protected abstract string GetMsgLotTradeBegan();
    }
}
