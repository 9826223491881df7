namespace Auction.AuctionWin
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Window that shows a screen number, timed by monitorNumberTimer.
    /// </summary>
    public class MonitorNumber : System.Windows.Forms.Form
    {
        private int number;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Timer monitorNumberTimer;

        /// <summary>
        /// Private, so callers outside this class must pass the number to the public constructor.
        /// </summary>
        private MonitorNumber()
        {

        }
        /// <summary>
        /// n is the screen number this window displays.
        /// </summary>
        public MonitorNumber(int n)
        {

        }


        void MonitorNumber_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Timer tick handler that drives the window's timed behaviour.
        /// </summary>
        void MonitorNumberTimer_Tick(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
        }

        #region Windows Form Designer generated code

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
