/*
 * Implements the lot view as a user control. A table of caption and value labels sits on top, a
 * result panel at the bottom, the bidders list on the right and the log filling the rest. Each
 * setter writes one value label, formatting decimals with two places. ResetConrol clears the value
 * labels and the bidders list and hides the result, but leaves the log and the captions untouched.
 * ShowResult fills and reveals the result panel.
 */
using System.Windows.Forms;

namespace Auction.AuctionWin
{
    /// <summary>
    /// The bidding view: a label for each value of the lot, the bidders, the log and the result.
    /// </summary>
    public class TorgView : UserControl, ILotView
    {
        private readonly TableLayoutPanel values = new TableLayoutPanel();
        private readonly Label lbLotName, lbStartPrice, lbMinPrice, lbFirstStepPercent, lbLastStepPercent,
            lbChangeStep, lbCurrentStep, lbAditionalPrices, lbCurrentPrice, lbStepN, lbFirstPlaceBidder, lbSecondPlaceBidder;
        private readonly ListBox lbBidders = new ListBox();
        private readonly ListBox lbLog = new ListBox();
        private readonly Panel pnResult = new Panel();
        private readonly Label lbResult = new Label();

        public TorgView()
        {
            lbLog.Name = "lbLog";
            lbLog.Dock = DockStyle.Fill;
            lbBidders.Name = "lbBidders";
            lbBidders.Dock = DockStyle.Right;
            lbResult.Name = "lbResult";
            lbResult.Dock = DockStyle.Fill;
            lbResult.Font = new System.Drawing.Font(Font.FontFamily, 12F, System.Drawing.FontStyle.Bold);
            pnResult.Controls.Add(lbResult);
            pnResult.Dock = DockStyle.Bottom;
            pnResult.Height = 60;
            // Hidden until ShowResult is called.
            pnResult.Visible = false;
            values.Dock = DockStyle.Top;
            values.AutoSize = true;
            values.ColumnCount = 2;
            lbLotName = AddValue("lbLotName", "Лот");
            lbStartPrice = AddValue("lbStartPrice", "Начальная цена");
            lbMinPrice = AddValue("lbMinPrice", "Минимальная цена");
            lbChangeStep = AddValue("lbChangeStep", "Шаг изменения");
            lbFirstStepPercent = AddValue("lbFirstStepPercent", "Шаг от начальной цены, %");
            lbLastStepPercent = AddValue("lbLastStepPercent", "Шаг от текущей цены, %");
            lbCurrentStep = AddValue("lbCurrentStep", "Текущий шаг");
            lbCurrentPrice = AddValue("lbCurrentPrice", "Текущая цена");
            lbAditionalPrices = AddValue("lbAditionalPrices", "Цены");
            lbStepN = AddValue("lbStepN", "Номер шага");
            lbFirstPlaceBidder = AddValue("lbFirstPlaceBidder", "Первое место");
            lbSecondPlaceBidder = AddValue("lbSecondPlaceBidder", "Второе место");
            // Docking runs from the last added: the values table goes to the top first, then the
            // result panel to the bottom and the bidders to the right, and the log fills the
            // remainder.
            Controls.Add(lbLog);
            Controls.Add(lbBidders);
            Controls.Add(pnResult);
            Controls.Add(values);
            Size = new System.Drawing.Size(520, 480);
        }

        private Label AddValue(string name, string caption)
        {
            Label value = new Label();
            value.Name = name;
            value.AutoSize = true;
            // The caption label gets no Name, which is how ResetConrol tells it apart from the
            // value label.
            values.Controls.Add(new Label { Text = caption, AutoSize = true });
            values.Controls.Add(value);
            return value;
        }

        public void InitView()
        {
            ResetConrol();
        }

        public void SetLotName(string value) { lbLotName.Text = value; }
        public void SetStartPrice(decimal value) { lbStartPrice.Text = value.ToString("f2"); }
        public void SetMinPrice(decimal value) { lbMinPrice.Text = value.ToString("f2"); }
        public void SetFirstStepPercent(string value) { lbFirstStepPercent.Text = value; }
        public void SetLastStepPercent(string value) { lbLastStepPercent.Text = value; }
        public void SetChangeStep(decimal value) { lbChangeStep.Text = value.ToString("f2"); }
        /// <summary>
        /// E.g. value 50 and percent 5 give "50.00 (5%)"; the percent uses default decimal
        /// formatting.
        /// </summary>
        public void SetCurrentStep(decimal value, decimal percent) { lbCurrentStep.Text = value.ToString("f2") + " (" + percent + "%)"; }
        public void SetCurrentPrice(decimal value) { lbCurrentPrice.Text = value.ToString("f2"); }
        public void SetStepN(string value) { lbStepN.Text = value; }
        public void SetFirstPlaceBidder(string name, string price) { lbFirstPlaceBidder.Text = name + " - " + price; }
        public void SetSecondPlaceBidder(string name, string price) { lbSecondPlaceBidder.Text = name + " - " + price; }
        public void AppendLog(string s) { lbLog.Items.Add(s); }

        public void SetAditionalPrices(decimal[] prices)
        {
            // E.g. {1000, 1050.5} gives "1000.00; 1050.50"; an empty array gives an empty text.
            lbAditionalPrices.Text = string.Join("; ", System.Array.ConvertAll(prices, p => p.ToString("f2")));
        }

        public void AddBiddersListItem(string value)
        {
            // Contains compares strings by value, so a repeated name is listed once.
            if (!lbBidders.Items.Contains(value)) lbBidders.Items.Add(value);
        }

        public void ResetConrol()
        {
            // Only named controls are cleared, so the value labels go blank and the captions keep
            // their text.
            foreach (Control value in values.Controls)
                if (value.Name != "") value.Text = "";
            lbBidders.Items.Clear();
            HideResult();
        }

        public void ShowResult(string commonMsg, string result, string note)
        {
            // Two lines: the common message, then the result and the note joined by a space.
            lbResult.Text = commonMsg + "\r\n" + result + " " + note;
            pnResult.Visible = true;
        }

        public void HideResult()
        {
            pnResult.Visible = false;
        }

        /// <summary>
        /// Only the bidders list and the first-place label change; every other label stays enabled.
        /// </summary>
        public void EnableControls(bool ДляАукциона, bool ДляДействующегоПравообладателя)
        {
            lbBidders.Enabled = ДляАукциона;
            lbFirstPlaceBidder.Enabled = ДляДействующегоПравообладателя;
        }
    }
}
