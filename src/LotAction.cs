namespace Auction
{
	/// <summary>
	/// Each nonzero value is a distinct power of two, so no two members share a bit; declaration
	/// order differs from numeric order.
	/// </summary>
	public enum LotAction
	{
		Nothing = 0,
		LotTradeBegan = 1,
		LotTradeFinished = 2,
		NewPriceAnnounced = 32,
		PriceAccepted = 8,
		PriceNotAccepted = 256,
		StepValueChanged = 16,
		LotTradeCanceled = 4,
		MinimalStepValueReached = 64,
		BidRolledBack = 128,
		AskYesOrNo = 512,
		AskYesOrNoAnswerYes = 1024,
		AskYesOrNoAnswerNo = 2048,
		ZeroReached = 4096
	}
}
