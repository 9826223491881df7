/*
 * Lot events and commands, each given its own bit so that values can be combined and tested with
 * bitwise operators, although no Flags attribute is applied. Nothing is zero, so it means no bit
 * is set.
 */
namespace Auction
{
	public enum LotAction : long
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
		ZeroReached = 4096,
		/// <summary>
		/// The long base type and the 1L shifts let bits 31 to 40 fit; with int, 1 &lt;&lt; 32
		/// would wrap to 1.
		/// </summary>
		Init = 1L << 13,
		Reset = 1L << 14,
		Pass = 1L << 15,
		Accept = 1L << 16,
		Step = 1L << 17,
		NeedBet = 1L << 18,
		Refresh = 1L << 19,
		Undo = 1L << 20,
		Winer = 1L << 21,
		SetPrice = 1L << 22,
		Setup = 1L << 23,
		WaitPass = 1L << 24,
		NeedPrice = 1L << 25,
		Message = 1L << 26,
		Log = 1L << 27,
		Files = 1L << 28,
		Rebuild = 1L << 29,
		Load = 1L << 30,
		SkipPass = 1L << 31,
		LoadBack = 1L << 32,
		Preoffer = 1L << 33,
		PriceNotAcceptedByArendator = 1L << 34,
		PriceAcceptedByArendator = 1L << 35,
		ЛотОбъявлен = 1L << 36,
		Раунд1Завершен = 1L << 37,
		Раунд2Завершен = 1L << 38,
		МногоПокупателей = 1L << 39,
		Продано = 1L << 40
	}
}
