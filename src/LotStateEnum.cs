/*
 * BeforeStart is -1, which keeps Unknown at zero; OfferToBidders is 2 and AskYesOrNo is 3,
 * following Finished.
 */
namespace Auction
{
	public enum LotStateEnum
	{
		Unknown = 0,
		BeforeStart = -1,
		Finished = 1,
		OfferToBidders,
		AskYesOrNo
	}
}
