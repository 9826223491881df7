/*
 * Grammatical genders for the Numerals namespace; Masculine is the zero default.
 */
using System.Runtime.CompilerServices;

namespace Auction.Numerals
{
	public enum Gender
	{
		Masculine,
		Feminine,
		Neutral
	}
}
