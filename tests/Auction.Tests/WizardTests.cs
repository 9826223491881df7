/*
 * Tests drive the auction wizard's steps, taken from Factory.Current, through child controls found
 * by name, against AuctionData built by Helpers.Data. The lot entry step must add a row only for
 * valid input. The lot list step must bind, format, validate and delete rows. Any dialog is
 * answered by a handler given to Helpers.OnDialog before the action that opens it.
 */
using System.Windows.Forms;
using Auction.AuctionWin;
using Xunit;

namespace Auction.Tests
{
    public class WizardTests
    {
        [Fact]
        public void StepAddsTheLotAndRefusesAWrongNumber()
        {
            AuctionData data = Helpers.Data();
            StepAuctionStart step = Factory.Current.GetStepAuctionStart();
            step.Data = data;
            step.Controls.Find("tbName", true)[0].Text = "Лот";
            step.Controls.Find("tbStartPrice", true)[0].Text = "1500";
            step.Controls.Find("tbMinPrice", true)[0].Text = "1000";
            step.Controls.Find("tbChangeStep", true)[0].Text = "50";
            step.Controls.Find("tbBidders", true)[0].Text = "2";
            Assert.True(step.AddLot());
            AuctionData.LotRow row = (AuctionData.LotRow)data.Lot.Rows[0];
            // Boxed values are compared with Equals, so each literal must match its column type:
            // decimals need m and counts are int. Price starts equal to StartPrice, 1500, and both
            // counters start at 0.
            Assert.Equal(new object[] { "Лот", 1500m, 1000m, 50m, 2, 1500m, 0, 0 },
                new object[] { row.Name, row.StartPrice, row.MinPrice, row.ChangeStepMin, row.Bidders, row.Price, row.StepN, row.RoundNumber });

            step.Controls.Find("tbMinPrice", true)[0].Text = "мало";
            string message = null;
            // The handler records the dialog's caption and closes it so that AddLot can go on and
            // return.
            Helpers.OnDialog(dialog => { message = dialog.Text; dialog.Close(); });
            Assert.False(step.AddLot());
            Assert.Equal(Factory.Current.НазваниеПрограммы(), message);
            // The refused call still leaves just the row from the first add, so a failed add
            // appends nothing.
            Assert.Equal(1, data.Lot.Rows.Count);
        }

        private static DataGridView ShowList(Form form, AuctionData data)
        {
            StepLotList list = Factory.Current.GetStepLotList();
            list.Data = data;
            form.Controls.Add(list);
            // Showing the form creates the control handles, which the grid needs before it builds
            // its bound rows and can edit cells.
            form.Show();
            return (DataGridView)list.Controls.Find("grid", true)[0];
        }

        [Fact]
        public void ListShowsTheLots()
        {
            using (Form form = new Form())
            {
                DataGridView grid = ShowList(form, Helpers.Data(1, 2));
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal("Объекты торгов", grid.Columns["Name"].HeaderText);
                Assert.Equal("Удалить", ((DataGridViewButtonColumn)grid.Columns["Delete"]).Text);
                // The first lot's start price is formatted with two decimals.
                Assert.Equal("1200.00", grid.Rows[0].Cells["StartPrice"].FormattedValue);
            }
        }

        [Fact]
        public void WrongValueStaysInTheRow()
        {
            using (Form form = new Form())
            {
                DataGridView grid = ShowList(form, Helpers.Data(1));
                grid.CurrentCell = grid.Rows[0].Cells["StartPrice"];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "дорого";
                grid.EndEdit();
                // A non-empty row ErrorText is how the grid reports the price text it could not
                // use.
                Assert.NotEqual("", grid.Rows[0].ErrorText);
            }
        }

        [Fact]
        public void DeleteAsksAndRemovesTheLot()
        {
            using (Form form = new Form())
            {
                AuctionData data = Helpers.Data(1, 2);
                DataGridView grid = ShowList(form, data);
                bool asked = false;
                Helpers.OnDialog(dialog => { asked = true; dialog.DialogResult = DialogResult.No; });
                // Calling the handler with the Delete column index and row 0 acts as a click on
                // the first row's button. Answering No must keep both lots.
                GridViewHelper.Grid_CellContentClick(grid, new DataGridViewCellEventArgs(grid.Columns["Delete"].Index, 0));
                Assert.True(asked);
                Assert.Equal(2, data.Lot.Rows.Count);
                Helpers.OnDialog(dialog => dialog.DialogResult = DialogResult.Yes);
                GridViewHelper.Grid_CellContentClick(grid, new DataGridViewCellEventArgs(grid.Columns["Delete"].Index, 0));
                // After the answer Yes, the first lot is removed and the lot named Лот2 moves to
                // index 0.
                Assert.Equal(new[] { "Лот2" }, new[] { ((AuctionData.LotRow)data.Lot.Rows[0]).Name });
            }
        }
    }
}
