namespace Auction
{
    /// <summary>
    /// Message set that holds one short text. Its action is Nothing, and every message it gives is
    /// ShortMessage, so Message is the short message.
    /// </summary>
    public class LotMessages114 : LotMessages
    {
        public string ShortMessage;

        public LotMessages114()
            : base(LotAction.Nothing, null, 0)
        {
        }

        protected override string GetMsgNothing() { return ShortMessage; }
        protected override string GetMsgBidRolledBack() { return ShortMessage; }
        protected override string GetMsgMinimalStepValueReached() { return ShortMessage; }
        protected override string GetMsgLotTradeCanceled() { return ShortMessage; }
        protected override string GetMsgStepValueChanged() { return ShortMessage; }
        protected override string GetMsgPriceNotAccepted() { return ShortMessage; }
        protected override string GetMsgPriceAccepted() { return ShortMessage; }
        protected override string GetMsgNewPriceAnnounced() { return ShortMessage; }
        protected override string GetMsgLotTradeFinished() { return ShortMessage; }
        protected override string GetMsgLotTradeBegan() { return ShortMessage; }
    }
}
