namespace Auction.AuctionWin
{
    /// <summary>
    /// The running edition and the figures its leasing arithmetic uses.
    /// </summary>
    public static class Factory
    {
        public static FactoryBase Current;

        public static decimal ВАЛЮТНЫЙ_КУРС = 1m;
        public static decimal ПРОЦЕНТ = 10m;
        public static decimal КОЭФФИЦИЕНТ = 1m;
        public static decimal ВЫКУП = 0m;
    }
}
