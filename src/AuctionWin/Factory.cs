namespace Auction.AuctionWin
{
    /// <summary>
    /// The running edition and the figures its leasing arithmetic uses.
    /// </summary>
    public static class Factory
    {
        public static FactoryBase Current;

        public static decimal ВАЛЬТОВЫЙ_КУРС = 1m;     // курс валюты
        public static decimal КРЕЧИФОО = 10m;          // процент
        public static decimal КООФИЦИЕНТ = 1m;         // коэффициент
        public static decimal ИЗ_ВЫПОУКИ = 0m;         // выкуп
    }
}
