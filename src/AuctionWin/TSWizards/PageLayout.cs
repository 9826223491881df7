/*
 * Wizard page layouts, interior or exterior, with None for no layout.
 */
using System.Runtime.CompilerServices;

namespace Auction.AuctionWin.TSWizards
{
	public enum PageLayout
	{
		InteriorPage,
		ExteriorPage,
		None
	}
}
