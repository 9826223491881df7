/*
 * Identifies which wizard navigation button was pressed, with None for no click.
 */
using System.Runtime.CompilerServices;

namespace Auction.AuctionWin.TSWizards
{
	public enum ClickedButton
	{
		Back,
		Next,
		Finished,
		None
	}
}
