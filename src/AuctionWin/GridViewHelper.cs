/*
 * Gives a DataGridView bound to a BindingSource a Delete button column, two-decimal display of
 * decimal cells and per-row error text. SetupGrid assigns the data source and attaches the three
 * handlers to the grid. The click handler depends on the DataSource being the BindingSource that
 * SetupGrid assigned.
 */
using System.Windows.Forms;
using Auction.Properties;

namespace Auction.AuctionWin
{
    public static class GridViewHelper
    {
        /// <summary>
        /// The delete button of a row asks and removes that row.
        /// </summary>
        public static void Grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            // Header clicks (row index -1) and clicks in any column that is not a button column
            // are ignored, so only a press on a Delete button reaches the confirmation.
            if (e.RowIndex < 0 || !(grid.Columns[e.ColumnIndex] is DataGridViewButtonColumn)) return;
            if (MessageBox.Show(Resources.StepLotList_dataGridView1_CellContentClick_Delete_Lot, Resources.APP_TITLE,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                ((BindingSource)grid.DataSource).RemoveAt(e.RowIndex);
            }
        }

        public static void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value is decimal)
            {
                // "f2" gives two decimal places in the current culture, e.g. 12.5 shows as 12.50.
                e.Value = ((decimal)e.Value).ToString("f2");
                e.FormattingApplied = true;
            }
        }

        /// <param name="gridView">The DataGridView to format</param>
        /// <param name="bindingSource">The corresponding binding source</param>
        public static void SetupGrid(DataGridView gridView, BindingSource bindingSource)
        {
            gridView.DataSource = bindingSource;
            DataGridViewButtonColumn delete = new DataGridViewButtonColumn();
            delete.Name = "Delete";
            delete.Text = Resources.StepLotList_dataGridView1_CellContentClick_Delete_String;
            delete.UseColumnTextForButtonValue = true;
            gridView.Columns.Add(delete);
            // Each call adds another Delete column and another subscription to each handler, so a
            // grid set up twice asks twice per click.
            gridView.CellContentClick += Grid_CellContentClick;
            gridView.CellFormatting += Grid_CellFormatting;
            gridView.DataError += DataError;
        }

        /// <summary>
        /// Puts the exception message on the offending row's error text instead of letting the
        /// exception propagate.
        /// </summary>
        private static void DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            ((DataGridView)sender).Rows[e.RowIndex].ErrorText = e.Exception.Message;
            e.ThrowException = false;
        }
    }
}
