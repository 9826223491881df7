using System.ComponentModel;
using System.Windows.Forms;

namespace Auction.AuctionWin
{
    /// <summary>
    /// Message box with three or four buttons, beyond what the standard MessageBox offers.
    /// </summary>
    public class MessageBox2 : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label text;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btYes;
        private System.Windows.Forms.Button btNo;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btIgnore;


        /// <summary>
        /// Private constructor, so instances come only from the static Show methods.
        /// </summary>
        private MessageBox2()
            : base()
        {
        }

        // 3 кнопки
        public static DialogResult ShowYesCancelIgnore(string text, string caption, int defaultButton)
        {
            DialogResult result = DialogResult.None;
            return result;
        }

        // 4 кнопки
        public static DialogResult ShowYesNoCancelIgnore(string text, string caption, int defaultButton)
        {
            DialogResult result = DialogResult.None;
            return result;
        }

        // 4 кнопки
        public static DialogResult ShowYesRetryCancelIgnore(string text, string caption, int defaultButton)
        {
            DialogResult result = DialogResult.None;
            return result;
        }

        /// <summary>
        /// buttonNumber takes the same value as the defaultButton argument of the Show methods.
        /// </summary>
        private static void SetFocusButton(MessageBox2 messageBox, int buttonNumber)
        {
        }

        protected override void Dispose(bool disposing)
        {
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

        }

        #endregion
    }
}
