/*
 * Enumerates the two auction modes, Torgi and Prepare; Torgi is the zero default.
 */
using System.Runtime.CompilerServices;

namespace Auction.AuctionWin
{
	public enum AuctionMode
	{
		Torgi,
		Prepare
	}
}
