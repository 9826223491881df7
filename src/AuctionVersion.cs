namespace Auction
{
    public static class AuctionVersion
    {
        public static string Version = "8.08";
        public static byte NormalProgramId = 1;

        /// <summary>
        /// Suffix of an unlicensed copy. This build has no licence, so it always carries it.
        /// </summary>
        public static string SLicense = " демо";
    }
}
