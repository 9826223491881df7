/*
 * Three-valued lot state; Unknown is the zero default, and the other two values are 1 and 2.
 */
namespace Auction
{
	public enum LotState2Enum
	{
		Unknown,
		Понижение,
		Повышение
	}
}
