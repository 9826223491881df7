/*
 * Flashes a borderless, topmost window showing a large number in the top-left corner of the screen
 * with that 1-based index. A 3000 ms timer starts when the form loads, and its first tick closes
 * the window.
 */
namespace Auction.AuctionWin
{
    using System;
    using System.Windows.Forms;

    public class MonitorNumber : System.Windows.Forms.Form
    {
        private int number;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Timer monitorNumberTimer;

        private MonitorNumber()
        {
            InitializeComponent();
        }
        public MonitorNumber(int n)
            : this()
        {
            number = n;
            label1.Text = n.ToString();
        }


        /// <summary>
        /// Places the window on screen number n (counted from 1) where that screen exists.
        /// </summary>
        void MonitorNumber_Load(object sender, EventArgs e)
        {
            Screen[] screens = Screen.AllScreens;
            // For n of 0, a negative n or an n above the screen count, the window keeps its
            // default manual location.
            if (number >= 1 && number <= screens.Length)
            {
                // Screen 2 maps to AllScreens[1], because the array is indexed from 0.
                Location = screens[number - 1].Bounds.Location;
            }
            monitorNumberTimer.Start();
        }
        void MonitorNumberTimer_Tick(object sender, EventArgs e)
        {
            // Stopping the timer first keeps it from ticking again while the form closes.
            monitorNumberTimer.Stop();
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.monitorNumberTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Arial", 120F, System.Drawing.FontStyle.Bold);
            this.label1.Name = "label1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // monitorNumberTimer
            // 
            this.monitorNumberTimer.Interval = 3000;
            this.monitorNumberTimer.Tick += new System.EventHandler(this.MonitorNumberTimer_Tick);
            // 
            // MonitorNumber
            // 
            this.ClientSize = new System.Drawing.Size(240, 240);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.MonitorNumber_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
