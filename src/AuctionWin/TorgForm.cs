/*
 * Assembles the bidding window of one lot. The current edition supplies the lot control and the
 * control panel. The form wires the subtitle label to the lot's events, then initialises the
 * control. Only after that does the lot announce Init, so every subscriber is in place.
 */
using System.Windows.Forms;

namespace Auction.AuctionWin
{
    /// <summary>
    /// The bidding window of one lot: the view, the edition's lot control and its control panel.
    /// </summary>
    public class TorgForm : Form
    {
        private readonly Label lbSubtitle = new Label();
        private readonly Label lbLogo = new Label();

        public TorgForm(Lot lot, bool disableSubtitles)
        {
            Text = Factory.Current.НазваниеПрограммы() + " - " + lot.lot;
            TorgView view = new TorgView();
            view.Dock = DockStyle.Fill;
            LotControl control = Factory.Current.GetLotControl(lot);
            control.Dock = DockStyle.Right;
            TorgControlPanel panel = Factory.Current.GetTorgControlPanel(view, control);
            panel.Dock = DockStyle.Bottom;
            lbSubtitle.Name = "lbSubtitle";
            lbSubtitle.Dock = DockStyle.Bottom;
            lbSubtitle.Font = new System.Drawing.Font(Font.FontFamily, 11F);
            lbLogo.Name = "lbLogo";
            lbLogo.Text = Factory.Current.ЛогоНижняяСтрока();
            lbLogo.Dock = DockStyle.Bottom;
            lbLogo.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // WinForms docks the last added control first: the logo takes the very bottom, then
            // the panel above it, then the subtitle. The control takes the right edge, and the
            // view, added first, fills what remains.
            Controls.Add(view);
            Controls.Add(control);
            Controls.Add(lbSubtitle);
            Controls.Add(panel);
            Controls.Add(lbLogo);
            ClientSize = new System.Drawing.Size(1000, 620);

            if (!disableSubtitles)
            {
                // Attached only when subtitles are enabled; events without a subtitle leave the
                // text as it is.
                lot.Changed += (sender, la) =>
                {
                    if (la.Subtitle != null) lbSubtitle.Text = string.Join(" ", la.Subtitle.Subtitles);
                };
            }
            // The control is initialised before the lot raises Init, so it is ready when the event
            // arrives.
            control.Init();
            lot.Notify(LotAction.Init);
        }
    }
}
