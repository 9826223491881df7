/*
 * Close policies for a wizard; AskIfNotFinish still compiles, with a warning, pointing to Ask.
 */
using System;
using System.Runtime.CompilerServices;

namespace Auction.AuctionWin.TSWizards
{
	public enum AllowClose
	{
		Ask,
		[Obsolete("Use AllowClose.Ask instead", false)]
		AskIfNotFinish,
		AlwaysAllow
	}
}
