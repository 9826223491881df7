using Auction;
using Auction.Auction549;
using Auction.AuctionWin;
using Xunit;

namespace Auction.Tests
{
    public class ModelTests
    {
        [Fact]
        public void Titles()
        {
            Factory.Current = new Factory549();
            Assert.EndsWith(AuctionVersion.SLicense, Factory.Current.НазваниеПрограммы());
        }
    }
}
