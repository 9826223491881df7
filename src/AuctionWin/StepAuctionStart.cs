/*
 * Wizard step that lays out captioned text boxes in a two-column table. Some captions and all
 * tooltips come from the current edition. AddLot later turns the entries into a new lot row. Data
 * must be assigned before AddLot is called; the boxes are read only then.
 */
using System.Windows.Forms;

namespace Auction.AuctionWin
{
    /// <summary>
    /// Wizard step with one lot's entries; AddLot puts the entered lot into Data.
    /// </summary>
    public class StepAuctionStart : UserControl
    {
        public AuctionData Data;

        private readonly TableLayoutPanel table = new TableLayoutPanel();
        private readonly ToolTip toolTip = new ToolTip();
        private readonly TextBox tbName, tbStartPrice, tbMinPrice, tbChangeStep, tbBidders;

        public StepAuctionStart()
        {
            table.Dock = DockStyle.Fill;
            table.ColumnCount = 2;
            // The edition must supply at least five tips, one per entry in this order, or indexing
            // throws.
            string[] tips = Factory.Current.AuctionStartToolTips();
            tbName = AddInput("tbName", "Наименование", tips[0]);
            tbStartPrice = AddInput("tbStartPrice", Factory.Current.AuctionStartLStartPrice(), tips[1]);
            tbMinPrice = AddInput("tbMinPrice", "Минимальная цена", tips[2]);
            tbChangeStep = AddInput("tbChangeStep", "Шаг изменения", tips[3]);
            tbBidders = AddInput("tbBidders", "Количество участников", tips[4]);
            // These tooltips go on the boxes themselves, while the tips array goes on the
            // captions.
            toolTip.SetToolTip(tbName, Factory.Current.AuctionStartLotNameToolTip());
            toolTip.SetToolTip(tbStartPrice, Factory.Current.AuctionStartLStartPriceToolTip());
            Controls.Add(table);
            Size = new System.Drawing.Size(460, 160);
        }

        private TextBox AddInput(string name, string caption, string tip)
        {
            Label label = new Label();
            label.Text = caption;
            label.AutoSize = true;
            toolTip.SetToolTip(label, tip);
            TextBox input = new TextBox();
            input.Name = name;
            input.Width = 260;
            // Caption then box fill the two columns, so each entry takes one table row.
            table.Controls.Add(label);
            table.Controls.Add(input);
            return input;
        }

        /// <summary>
        /// Adds the entered lot to Data. A wrong or empty number gives a message and adds nothing.
        /// </summary>
        public bool AddLot()
        {
            decimal startPrice, minPrice, changeStep;
            int bidders;
            // Parsing uses the current culture. The name is not checked and may be empty.
            if (!decimal.TryParse(tbStartPrice.Text, out startPrice) || !decimal.TryParse(tbMinPrice.Text, out minPrice)
                || !decimal.TryParse(tbChangeStep.Text, out changeStep) || !int.TryParse(tbBidders.Text, out bidders))
            {
                MessageBox.Show("Введите числа в поля цен, шага и участников.", Factory.Current.НазваниеПрограммы());
                return false;
            }
            AuctionData.LotRow row = Data.Lot.NewLotRow();
            row.Name = tbName.Text;
            row.StartPrice = startPrice;
            row.MinPrice = minPrice;
            row.ChangeStepMin = changeStep;
            row.Bidders = bidders;
            // A new lot starts at its start price with no steps and round 0; announcing the lot
            // later sets round 1.
            row.Price = startPrice;
            row.StepN = 0;
            row.RoundNumber = 0;
            Data.Lot.AddLotRow(row);
            return true;
        }
    }
}
