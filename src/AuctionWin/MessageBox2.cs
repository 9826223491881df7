/*
 * Shows a modal dialog whose Yes, No, Cancel and Ignore buttons sit in a row in that order, in
 * three variants: one hides No, one keeps all four, and one turns No into a Retry button. Each
 * static method builds a fresh form, adjusts the buttons and calls ShowBox. ShowBox sets the text
 * and caption and defers focusing the default button to the Shown event. The result is the
 * DialogResult of whichever button closes the form, and the using block disposes the form
 * afterwards.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Auction.AuctionWin
{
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


        private MessageBox2()
            : base()
        {
            InitializeComponent();
        }

        private DialogResult ShowBox(string text, string caption, int defaultButton)
        {
            this.text.Text = text;
            this.Text = caption;
            // Focus is set in Shown because the buttons report Visible as false until the form is
            // on screen, so counting visible buttons any earlier would find none.
            this.Shown += delegate { SetFocusButton(this, defaultButton); };
            return ShowDialog();
        }

        // 3 кнопки
        public static DialogResult ShowYesCancelIgnore(string text, string caption, int defaultButton)
        {
            DialogResult result = DialogResult.None;
            using (MessageBox2 box = new MessageBox2())
            {
                // With No hidden, defaultButton 2 focuses Cancel rather than No.
                box.btNo.Visible = false;
                result = box.ShowBox(text, caption, defaultButton);
            }
            return result;
        }

        // 4 кнопки
        public static DialogResult ShowYesNoCancelIgnore(string text, string caption, int defaultButton)
        {
            DialogResult result = DialogResult.None;
            using (MessageBox2 box = new MessageBox2())
            {
                result = box.ShowBox(text, caption, defaultButton);
            }
            return result;
        }

        // 4 кнопки
        public static DialogResult ShowYesRetryCancelIgnore(string text, string caption, int defaultButton)
        {
            DialogResult result = DialogResult.None;
            using (MessageBox2 box = new MessageBox2())
            {
                // The reused No button now returns Retry, so this variant never returns No.
                box.btNo.Text = "Повтор";
                box.btNo.DialogResult = DialogResult.Retry;
                result = box.ShowBox(text, caption, defaultButton);
            }
            return result;
        }

        private static void SetFocusButton(MessageBox2 messageBox, int buttonNumber)
        {
            // The counter numbers visible buttons from 1 in panel order; a defaultButton of 0 or
            // one past the last visible button focuses nothing.
            int n = 0;
            foreach (Button button in messageBox.panel2.Controls)
            {
                if (button.Visible && ++n == buttonNumber) button.Focus();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.text = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.btYes = new System.Windows.Forms.Button();
            this.btNo = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.btIgnore = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.text);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Padding = new System.Windows.Forms.Padding(12);
            // 
            // text
            // 
            this.text.Dock = System.Windows.Forms.DockStyle.Fill;
            this.text.Name = "text";
            // 
            // panel2
            // 
            this.panel2.Controls.AddRange(new System.Windows.Forms.Control[] { this.btYes, this.btNo, this.btCancel, this.btIgnore });
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Height = 40;
            // 
            // btYes
            // 
            this.btYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btYes.Name = "btYes";
            this.btYes.Text = "Да";
            // 
            // btNo
            // 
            this.btNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btNo.Name = "btNo";
            this.btNo.Text = "Нет";
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Name = "btCancel";
            this.btCancel.Text = "Отмена";
            // 
            // btIgnore
            // 
            this.btIgnore.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.btIgnore.Name = "btIgnore";
            this.btIgnore.Text = "Пропустить";
            // 
            // MessageBox2
            // 
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(360, 140);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
