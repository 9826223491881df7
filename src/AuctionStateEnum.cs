namespace Auction
{
    /// <summary>
    /// LotControl585 maps BeforeStart to НеВыбрана and every other lot state to Выбрана.
    /// </summary>
    public enum AuctionStateEnum
    {
        НеВыбрана,
        Выбрана
    }
}
