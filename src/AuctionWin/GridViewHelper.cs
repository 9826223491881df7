using System.Windows.Forms;

namespace Auction.AuctionWin
{
    /// <summary>
    /// Shared handlers and setup for the data grids in the lot screens.
    /// </summary>
    public static class GridViewHelper
    {
        public static void Grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        public static void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {

        }

        /// <param name="gridView">The DataGridView to format</param>
        /// <param name="bindingSource">The corresponding binding source</param>
        public static void SetupGrid(DataGridView gridView, BindingSource bindingSource)
        {
        }

        /// <summary>
        /// Private handler for grid data errors; only this class can attach it.
        /// </summary>
        private static void DataError(object c, DataGridViewDataErrorEventArgs d)
        {
        }
    }
}
