using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Auction.Auction549;
using Auction.AuctionWin;
using Xunit;

// WinForms under Mono is single-threaded: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Auction.Tests
{
    static class Helpers
    {
        /// <summary>
        /// An auction of lots "Лот1", "Лот2"…, start price 1200, min price 1000, step 100, with
        /// the given numbers of bidders; the edition is the leasing one, as Program sets it.
        /// </summary>
        public static AuctionData Data(params int[] bidders)
        {
            Factory.Current = new Factory549();
            AuctionData data = new AuctionData();
            for (int i = 0; i < bidders.Length; i++)
            {
                AuctionData.LotRow row = data.Lot.NewLotRow();
                row.Name = "Лот" + (i + 1);
                row.StartPrice = row.Price = 1200;
                row.MinPrice = 1000;
                row.ChangeStepMin = 100;
                row.Bidders = bidders[i];
                row.StepN = row.RoundNumber = 0;
                data.Lot.AddLotRow(row);
            }
            return data;
        }

        public static Lot NewLot(int bidders = 1)
        {
            AuctionData data = Data(bidders);
            Lot lot = Factory.Current.GetLot(data, (AuctionData.LotRow)data.Lot.Rows[0]);
            lot.LogFileName = Path.GetTempFileName();
            return lot;
        }

        public static string Text(Control parent, string name)
        {
            return parent.Controls.Find(name, true)[0].Text;
        }

        /// <summary>
        /// Runs act on the next dialog that opens (a modal one blocks the caller until it closes).
        /// </summary>
        public static void OnDialog(Action<Form> act)
        {
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !before.Contains(f) && f.Visible);
                if (dialog == null) return;
                timer.Stop();
                act(dialog);
            };
            timer.Start();
        }
    }
}
