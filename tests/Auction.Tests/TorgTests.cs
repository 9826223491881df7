/*
 * Drives the leasing edition's trade window and LotControl end to end. TorgForm is built through
 * Factory.Current and shown. The tests find buttons by caption, click them, and read labels, list
 * boxes and check boxes by control name. They cover starting a trade with and without bidders, a
 * step and its undo, round subtitles and log lines, and the detailed state window's flag. They
 * also cover the yes and no answers, and PriceAccepted and PriceNotAccepted with one or several
 * bidders.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Auction.Auction549;
using Auction.AuctionWin;
using Xunit;

namespace Auction.Tests
{
    public class TorgTests
    {
        /// <summary>
        /// Shows the form, since the tests click its buttons and read its controls while it is
        /// open.
        /// </summary>
        private static TorgForm Window(Lot lot)
        {
            TorgForm form = Factory.Current.GetTorgForm(lot, false);
            form.Show();
            return form;
        }

        /// <summary>
        /// A depth-first search by caption over the whole control tree. It returns the first match
        /// in control order, or null if none is found.
        /// </summary>
        private static Button FindButton(Control parent, string text)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is Button && c.Text == text) return (Button)c;
                Button inner = FindButton(c, text);
                if (inner != null) return inner;
            }
            return null;
        }

        [Fact]
        public void StartFillsTheViewAndTheLog()
        {
            Lot lot = Helpers.NewLot(2);
            using (TorgForm form = Window(lot))
            {
                // The window title is the program name, then " - " and the lot name.
                Assert.Equal("Лизинг v8.08 демо - Лот1", form.Text);
                Assert.Equal("Лизинг v8.08", Helpers.Text(form, "lbLogo"));
                FindButton(form, "Начать торги").PerformClick();
                // Prices show with two decimals. Before any step the current price is still the
                // start price of 1200, and bidder 1 holds first place at it.
                Assert.Equal("1200.00", Helpers.Text(form, "lbStartPrice"));
                Assert.Equal("1000.00", Helpers.Text(form, "lbMinPrice"));
                Assert.Equal("1200.00", Helpers.Text(form, "lbCurrentPrice"));
                Assert.Equal("Участник 1 - 1200.00", Helpers.Text(form, "lbFirstPlaceBidder"));
                ListBox log = (ListBox)form.Controls.Find("lbLog", true)[0];
                // A fresh lot at step 0 logs first that the auction goes on from where it stopped.
                Assert.Equal("Аукцион продолжен с того же места.", log.Items[0]);
                // Two bidders give two list items, one for each.
                Assert.Equal(2, ((ListBox)form.Controls.Find("lbBidders", true)[0]).Items.Count);
            }
            // A lot entered with no bidders starts too, with no first place.
            using (TorgForm form = Window(Helpers.NewLot(0)))
            {
                FindButton(form, "Начать торги").PerformClick();
                Assert.Equal("1200.00", Helpers.Text(form, "lbCurrentPrice"));
                // With no bidders the first-place label stays empty, while the price is still
                // shown.
                Assert.Equal("", Helpers.Text(form, "lbFirstPlaceBidder"));
            }
        }

        [Fact]
        public void OfferFollowsTheStep()
        {
            Lot lot = Helpers.NewLot();
            using (TorgForm form = Window(lot))
            {
                // The offer label shows the price with a "zl" suffix and follows the step: 1200,
                // then 1300 after one step of 100.
                Assert.Equal("1200.00 zl", Helpers.Text(form, "Оферта"));
                Assert.Equal(6, Helpers.Text(form, "ItemStock").Split('\n').Length);
                FindButton(form, "Шаг").PerformClick();
                Assert.Equal("1300.00 zl", Helpers.Text(form, "Оферта"));
                Assert.Equal("1300.00", Helpers.Text(form, "lbCurrentPrice"));
                FindButton(form, "Отменить шаг").PerformClick();
                // Undoing the step brings the current price back to 1200.
                Assert.Equal("1200.00", Helpers.Text(form, "lbCurrentPrice"));
            }
        }

        [Fact]
        public void RoundsLogAndShowTheirSubtitles()
        {
            Lot lot = Helpers.NewLot();
            using (TorgForm form = Window(lot))
            {
                FindButton(form, "Лот объявлен").PerformClick();
                FindButton(form, "Раунд 1 завершён").PerformClick();
                FindButton(form, "Раунд 2 завершён").PerformClick();
                FindButton(form, "Много покупателей").PerformClick();
                // After the announcement and three round buttons, lbSubtitle holds the latest
                // subtitle, the one that starts round 4.
                Assert.Equal("Иностранный продавец запутался. Начался раунд 4", Helpers.Text(form, "lbSubtitle"));
                ListBox log = (ListBox)form.Controls.Find("lbLog", true)[0];
                // The log gets one line per button, four in click order.
                Assert.Equal(new object[] { "Лот1 - выставлен на торги", "сделка не состоялась",
                    "сделка не состоялась по объекту Лот1", "Лот1 - сделка не состоялась" }, log.Items.Cast<object>());
            }
        }

        [Fact]
        public void StateWindowFlagWorksOnce()
        {
            Lot lot = Helpers.NewLot();
            using (TorgForm form = Window(lot))
            {
                CheckBox box = (CheckBox)form.Controls.Find("НеПочинюПродавца", true)[0];
                lot.ОбновитьЛот(LotAction.ЛотОбъявлен, false);
                LotState549 state = (LotState549)lot.GetLotState();
                // After the announcement the detailed state reports the step of 100 and the start
                // price of 1200.
                Assert.Equal(100, state.StepValue);
                Assert.Equal(1200, state.StartPrice);
                // The detail window is modal, so its flag is set from the timer callback while the
                // window is open. Closing it lets PerformClick return.
                Helpers.OnDialog(dialog =>
                {
                    state.Сообщения.НеПочинюПродавца = true;
                    dialog.Close();
                });
                FindButton(form, "Подробное состояние лота").PerformClick();
                // When the window closed, the form took the flag into its check box and cleared it
                // in the state.
                Assert.True(box.Checked);
                Assert.False(state.Сообщения.НеПочинюПродавца);
                box.Checked = false;
                // A later action must not check the box again, because the flag was already used
                // up.
                lot.Notify(LotAction.NeedPrice);
                Assert.False(box.Checked);
            }
        }

        [Fact]
        public void AnswerYesSellsAndSaves()
        {
            Lot lot = Helpers.NewLot();
            // The log file is deleted first, so File.Exists shows that the sale saved it.
            File.Delete(lot.LogFileName);
            using (TorgForm form = Window(lot))
            {
                ((CheckBox)form.Controls.Find("PickYes", true)[0]).Checked = true;
                // Checking PickYes alone finishes the lot, sold at the current 1200, and fills the
                // info, subtitle and result labels.
                Assert.Equal("Пытаемся завершить выигранный лот...", Helpers.Text(form, "LabelInfo"));
                Assert.Equal("Объект Лот1 продан 1200.00 раз!", Helpers.Text(form, "lbSubtitle"));
                Assert.StartsWith("Лот1", Helpers.Text(form, "lbResult"));
                Assert.Equal(LotStateEnum.Finished, lot.State);
                Assert.True(File.Exists(lot.LogFileName));
            }
        }

        [Fact]
        public void AnswerNoShowsTheLoss()
        {
            AuctionData data = Helpers.Data(1, 3);
            // This uses the second lot, which has three bidders.
            Lot lot = Factory.Current.GetLot(data, (AuctionData.LotRow)data.Lot.Rows[1]);
            using (TorgForm form = Window(lot))
            {
                ((CheckBox)form.Controls.Find("PickNo", true)[0]).Checked = true;
                Assert.StartsWith("К сожалению", Helpers.Text(form, "LabelInfo"));
                Assert.False(form.Controls.Find("PickYes", true)[0].Visible);
                Assert.False(form.Controls.Find("PickNo", true)[0].Visible);
                // After a No answer both answer boxes hide and ParktronikTakPark shows.
                Assert.True(form.Controls.Find("ParktronikTakPark", true)[0].Visible);
            }
        }

        [Fact]
        public void PriceAcceptedWithOneBidderAcceptsAndSaves()
        {
            Lot lot = Helpers.NewLot();
            File.Delete(lot.LogFileName);
            // The LotControl works on a bare TorgView, with no form around it.
            LotControl control = new LotControl(lot, new TorgView());
            // With a single bidder, accepting at the current price makes bidder 1 the accepted one
            // and saves the auction.
            control.PriceAccepted(1, lot.Price);
            Assert.Equal(1, lot.CurrentAccept);
            Assert.True(File.Exists(lot.LogFileName));
        }

        [Fact]
        public void PriceAcceptedWithSeveralBiddersShowsTheFirstPlace()
        {
            Lot lot = Helpers.NewLot(3);
            TorgView view = new TorgView();
            LotControl control = new LotControl(lot, view);
            List<LotAction> actions = new List<LotAction>();
            lot.Changed += (s, la) => actions.Add(la.Action);
            // With three bidders the acceptance is not final. CurrentAccept stays 0, only a
            // Rebuild is raised, and the view shows first place at the current 1200.
            control.PriceAccepted(2, lot.Price);
            Assert.Equal(0, lot.CurrentAccept);
            Assert.Equal(new[] { LotAction.Rebuild }, actions.ToArray());
            Assert.Equal("Участник 1 - 1200.00", Helpers.Text(view, "lbFirstPlaceBidder"));
        }

        [Fact]
        public void PriceNotAcceptedGoesBackToTheHolderOrThePrice()
        {
            Lot lot = Helpers.NewLot(3);
            LotControl control = new LotControl(lot, new TorgView());
            List<LotAction> actions = new List<LotAction>();
            lot.Changed += (s, la) => actions.Add(la.Action);
            // With no accepted bidder, PriceNotAccepted only raises SetPrice.
            control.PriceNotAccepted();
            Assert.Equal(new[] { LotAction.SetPrice }, actions.ToArray());

            lot.CurrentAccept = 3;
            // With bidder 3 holding the acceptance, Accept moves to 2 and a Rebuild follows.
            control.PriceNotAccepted();
            Assert.Equal(2, lot.Accept);
            Assert.Equal(LotAction.Rebuild, actions[1]);
        }
    }
}
