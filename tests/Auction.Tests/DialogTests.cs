/*
 * Checks the MessageBox2 dialogs and the MonitorNumber window by driving real forms. Answer arms
 * Helpers.OnDialog before calling the blocking show method. The timer callback then inspects the
 * modal dialog and clicks a button while it is open. The recorded buttons and focus are compared
 * only after show returns.
 */
using System.Linq;
using System.Windows.Forms;
using Auction.AuctionWin;
using Xunit;

namespace Auction.Tests
{
    public class DialogTests
    {
        /// <summary>
        /// Shows a MessageBox2 through show, checks its visible buttons and the focused one, and
        /// presses the button with the text press.
        /// </summary>
        private static DialogResult Answer(System.Func<DialogResult> show, string[] buttons, string focused, string press)
        {
            string[] shown = null;
            string focus = null;
            Helpers.OnDialog(dialog =>
            {
                // Only buttons that are children of the dialog's direct children are found. Hidden
                // ones are dropped, so only the offered choices are compared, in control order.
                Button[] visible = dialog.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<Button>()).Where(b => b.Visible).ToArray();
                shown = visible.Select(b => b.Text).ToArray();
                focus = visible.Single(b => b.Focused).Text;
                Assert.Equal("Текст", Helpers.Text(dialog, "text"));
                // Closing the modal dialog is what lets show return, so the click comes last in
                // the callback.
                visible.Single(b => b.Text == press).PerformClick();
            });
            DialogResult result = show();
            Assert.Equal(buttons, shown);
            Assert.Equal(focused, focus);
            return result;
        }

        [Fact]
        public void MessageBox2ShowsItsButtonsAndReturnsThePressedOne()
        {
            // The last argument picks the focused button by position: 2 focuses Отмена of three, 1
            // focuses Да, and 4 focuses Пропустить.
            Assert.Equal(DialogResult.Ignore, Answer(() => MessageBox2.ShowYesCancelIgnore("Текст", "Заголовок", 2),
                new[] { "Да", "Отмена", "Пропустить" }, "Отмена", "Пропустить"));
            Assert.Equal(DialogResult.No, Answer(() => MessageBox2.ShowYesNoCancelIgnore("Текст", "Заголовок", 1),
                new[] { "Да", "Нет", "Отмена", "Пропустить" }, "Да", "Нет"));
            Assert.Equal(DialogResult.Retry, Answer(() => MessageBox2.ShowYesRetryCancelIgnore("Текст", "Заголовок", 4),
                new[] { "Да", "Повтор", "Отмена", "Пропустить" }, "Пропустить", "Повтор"));
        }

        [Fact]
        public void MonitorNumberShowsItsNumberAndClosesItself()
        {
            MonitorNumber window = new MonitorNumber(2);
            bool closed = false;
            window.FormClosed += (s, e) => closed = true;
            window.Show();
            Assert.Equal("2", Helpers.Text(window, "label1"));
            // Pumps messages for up to 100 × 50 ms, about five seconds, so the window can close
            // itself on its own.
            for (int i = 0; i < 100 && !closed; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            Assert.True(closed);
        }
    }
}
