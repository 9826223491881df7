using System;
using System.Windows.Forms;

using Auction.Auction549;
using Auction.AuctionWin;

namespace Auction
{
    static class Program
    {
        /// <summary>
        /// Starts the leasing edition. A file argument is a saved auction that goes on where it
        /// stopped; without one the wizard asks for the lots. Each lot is then traded in turn.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Factory.Current = new Factory549();

            AuctionData data = new AuctionData();
            if (args.Length > 0)
            {
                data.ReadXml(args[0]);
            }
            else
            {
                StepAuctionStart start = Factory.Current.GetStepAuctionStart();
                start.Data = data;
                if (!ShowStep(start, Factory.Current.AuctionIntroТекст(), start.AddLot)) return;
                StepLotList list = Factory.Current.GetStepLotList();
                list.Data = data;
                if (!ShowStep(list, null, () => true)) return;
            }

            foreach (AuctionData.LotRow row in data.Lot.Rows)
            {
                Application.Run(Factory.Current.GetTorgForm(Factory.Current.GetLot(data, row), false));
            }
        }

        /// <summary>
        /// Shows one wizard step in a dialog; Далее closes it when next allows.
        /// </summary>
        private static bool ShowStep(Control step, string intro, Func<bool> next)
        {
            using (Form dialog = new Form())
            {
                dialog.Text = Factory.Current.НазваниеПрограммы();
                dialog.ClientSize = new System.Drawing.Size(step.Width, step.Height + 70);
                step.Dock = DockStyle.Fill;
                dialog.Controls.Add(step);
                if (intro != null) dialog.Controls.Add(new Label { Text = intro, Dock = DockStyle.Top, Height = 32 });
                Button далее = new Button { Text = "Далее", Dock = DockStyle.Bottom };
                далее.Click += (s, e) => { if (next()) dialog.DialogResult = DialogResult.OK; };
                dialog.Controls.Add(далее);
                return dialog.ShowDialog() == DialogResult.OK;
            }
        }
    }
}
