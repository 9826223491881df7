using System.Windows.Forms;

namespace Auction.AuctionWin
{
    /// <summary>
    /// Wizard step with the grid of all lots in Data.
    /// </summary>
    public class StepLotList : UserControl
    {
        private AuctionData _data;
        private readonly DataGridView grid = new DataGridView();
        private readonly BindingSource bindingSource = new BindingSource();

        public StepLotList()
        {
            Label description = new Label();
            description.Text = Factory.Current.LotListDescription();
            description.Dock = DockStyle.Top;
            grid.Name = "grid";
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.DataBindingComplete += (s, e) => SetupColumns();
            Controls.Add(grid);
            Controls.Add(description);
            Size = new System.Drawing.Size(700, 300);
        }

        public AuctionData Data
        {
            get { return _data; }
            set
            {
                _data = value;
                bindingSource.DataSource = value.Lot;
                GridViewHelper.SetupGrid(grid, bindingSource);
            }
        }

        /// <summary>
        /// Names the lot column and gives the lot columns their tooltips in order, once the grid
        /// has made them.
        /// </summary>
        private void SetupColumns()
        {
            grid.Columns["Name"].HeaderText = Factory.Current.LotListColumnLotNameHeaderText();
            string[] tips = Factory.Current.LotListToolTips();
            for (int i = 0; i < tips.Length; i++) grid.Columns[_data.Lot.Columns[i].ColumnName].ToolTipText = tips[i];
        }
    }
}
