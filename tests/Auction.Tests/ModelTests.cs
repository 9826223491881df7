/*
 * Checks the leasing edition's model through Factory.Current. It covers the edition's texts, the
 * subtitles and short messages of its actions, price steps and their undo, and the log entry of a
 * started trade. It also covers saving the auction to the lot's log file and reading it back. Each
 * test builds fresh data through Helpers, which also installs the leasing factory.
 */
using System.Collections.Generic;
using System.IO;
using Auction.AuctionWin;
using Xunit;

namespace Auction.Tests
{
    public class ModelTests
    {
        [Fact]
        public void EditionTexts()
        {
            // Called only so that it sets Factory.Current to the leasing factory; the data it
            // returns is not used.
            Helpers.Data();
            FactoryBase factory = Factory.Current;
            Assert.Equal("Лизинг v8.08 демо", factory.НазваниеПрограммы());
            Assert.Equal("Лизинг v8.08", factory.ЛогоНижняяСтрока());
            Assert.EndsWith(factory.РасширениеФайла() + "Демо", factory.ИмяДемоФайла1Лот());
            Assert.EndsWith(factory.РасширениеФайла() + "Демо", factory.ИмяДемоФайлаМноголотовый());
        }

        [Fact]
        public void MessagesOfTheLeasingActions()
        {
            Lot lot = Helpers.NewLot();
            lot.Notify(LotAction.Step);
            // After one step the price is 1200 + 100 = 1300, and the sale subtitle carries that
            // price.
            LotMessages sold = Factory.Current.GetSubtitles(LotAction.Продано, lot, 0);
            Assert.Equal(new[] { "Объект Лот1 продан 1300.00 раз!" }, sold.Subtitles);
            Assert.Equal("Лот1 - сделка состоялась", Factory.Current.GetShortMessages(LotAction.Продано, lot, 0).Message);

            List<string> subtitles = new List<string>();
            lot.Changed += (s, la) => { if (la.Subtitle != null) subtitles.AddRange(la.Subtitle.Subtitles); };
            lot.ОбновитьЛот(LotAction.ЛотОбъявлен, false);
            lot.ОбновитьЛот(LotAction.Раунд1Завершен, false);
            // Index 1 relies on ЛотОбъявлен adding exactly one subtitle before the one for round
            // 1.
            Assert.Equal("Продавец не принял ставку. Начался раунд 2", subtitles[1]);

            LotMessages other = Factory.Current.GetSubtitles(LotAction.Step, lot, 0);
            // An action without a subtitle of its own yields no subtitles, yet it still carries
            // the lot name as a short message.
            Assert.Empty(other.Subtitles);
            Assert.Equal(new[] { "Лот1" }, other.ShortMessages);
        }

        [Fact]
        public void StepAndLoadBack()
        {
            Lot lot = Helpers.NewLot();
            lot.Notify(LotAction.Step);
            Assert.Equal(1300, lot.Price);
            Assert.Equal(1, lot.StepN);
            // Undoing twice from step 1 gives back 1200, and StepN stops at 0 rather than going
            // below it.
            lot.Notify(LotAction.LoadBack);
            lot.Notify(LotAction.LoadBack);
            Assert.Equal(1200, lot.Price);
            Assert.Equal(0, lot.StepN);
        }

        [Fact]
        public void StartTradeLogsThatTheAuctionGoesOn()
        {
            Lot lot = Helpers.NewLot();
            LotControl control = Factory.Current.GetLotControl(lot);
            List<string> log = new List<string>();
            lot.Changed += (s, la) => { if (la.Action == LotAction.Log) log.Add(la.Message.Message); };
            control.StartTrade();
            Assert.Equal(new[] { "Аукцион продолжен с того же места." }, log);
        }

        [Fact]
        public void AcceptAndNeedBetSaveTheAuction()
        {
            Lot lot = Helpers.NewLot();
            LotControl control = Factory.Current.GetLotControl(lot);
            // The temp file is deleted first, so the Contains check proves the save wrote it
            // again.
            File.Delete(lot.LogFileName);
            lot.Notify(LotAction.Accept);
            lot.Notify(LotAction.NeedBet);
            Assert.Equal(1, lot.CurrentAccept);
            Assert.Contains("<Price>1200</Price>", File.ReadAllText(lot.LogFileName));

            List<LotAction> actions = new List<LotAction>();
            lot.Changed += (s, la) => actions.Add(la.Action);
            lot.IsConsole = true;
            // A path below an existing file cannot be created, so this save fails. With IsConsole
            // set, the failure is expected to show up as a Rebuild action after NeedBet.
            lot.LogFileName = Path.Combine(lot.LogFileName, "нет", "файла.808");
            lot.Notify(LotAction.NeedBet);
            Assert.Equal(new[] { LotAction.NeedBet, LotAction.Rebuild }, actions.ToArray());
        }

        [Fact]
        public void SavedAuctionContinuesAtItsPriceAndRound()
        {
            Lot lot = Helpers.NewLot();
            // An announced lot stepped once should come back from the file as round 1, price 1300,
            // step 1.
            lot.ОбновитьЛот(LotAction.ЛотОбъявлен, true);
            lot.Notify(LotAction.Step);
            lot.SaveState(lot.LogFileName);

            AuctionData data = new AuctionData();
            data.ReadXml(lot.LogFileName);
            Lot again = Factory.Current.GetLot(data, (AuctionData.LotRow)data.Lot.Rows[0]);
            Assert.Equal(1300, again.Price);
            Assert.Equal(1, again.StepN);
            Assert.Equal(1, again.RoundNumber);
        }
    }
}
