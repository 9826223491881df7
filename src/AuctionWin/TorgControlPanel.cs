/*
 * Builds the bottom strip of the bidding window. The constructor first attaches the view to the
 * lot control, then adds buttons that call the control or its lot. Subclasses append further
 * buttons with AddButton after the base buttons.
 */
using System;
using System.Windows.Forms;

namespace Auction.AuctionWin
{
    /// <summary>
    /// Buttons of the bidding window; it links the view to the lot control.
    /// </summary>
    public class TorgControlPanel : UserControl
    {
        protected readonly LotControl control;
        private readonly FlowLayoutPanel buttons = new FlowLayoutPanel();

        public TorgControlPanel(TorgView view, LotControl control)
        {
            this.control = control;
            // The view is attached before any button exists, so no click can reach the control
            // without it.
            control.AttachView(view);
            buttons.Dock = DockStyle.Fill;
            Controls.Add(buttons);
            Height = 72;
            AddButton("Начать торги", (s, e) => control.StartTrade());
            AddButton("Шаг", (s, e) => control.ЭтотЛот.ОбновитьЛот(LotAction.Step, false));
            AddButton("Отменить шаг", (s, e) => control.Undo());
            AddButton("Подробное состояние лота", (s, e) => ShowLotState());
        }

        /// <summary>
        /// Buttons flow in the order they are added.
        /// </summary>
        protected void AddButton(string text, EventHandler click)
        {
            Button button = new Button();
            button.Text = text;
            button.AutoSize = true;
            button.Click += click;
            buttons.Controls.Add(button);
        }

        private void ShowLotState()
        {
            Lot lot = control.ЭтотЛот;
            // The modal dialog edits the lot state in a PropertyGrid and is disposed when it
            // closes.
            using (Form dialog = new Form())
            {
                PropertyGrid grid = new PropertyGrid();
                grid.Dock = DockStyle.Fill;
                grid.SelectedObject = lot.GetLotState();
                dialog.Text = "Подробное состояние лота";
                dialog.ClientSize = new System.Drawing.Size(420, 320);
                dialog.Controls.Add(grid);
                dialog.ShowDialog(this);
            }
            // Raised after the dialog closes, so Changed subscribers hear about any edits made in
            // the grid.
            lot.Notify(LotAction.NeedPrice);
        }
    }
}
