using System;
using System.Windows.Forms;

using Auction.AuctionWin;

namespace Auction.Auction549
{
    partial class LotControl549
    {
        private Label Оферта;
        private Label ItemStock;
        private TextBox Edit2;
        private CheckBox НеПочинюПродавца;
        private CheckBox ConfirmOfferLeasing;
        private Label lbFHint1;
        private Label lbFHint2;
        private Label LabelInfo;
        private CheckBox ParktronikTakPark;
        private CheckBox PickYes;
        private CheckBox PickNo;

        public LotControl549(Lot lot)
            : base(lot)
        {
            InitializeComponent();
        }

        private void PickYes_CheckedChanged(object sender, EventArgs e)
        {
            if (PickYes.Checked) AnswerYes();
        }

        private void PickNo_CheckedChanged(object sender, EventArgs e)
        {
            if (PickNo.Checked) AnswerNo();
        }

        private void InitializeComponent()
        {
            this.Оферта = new Label();
            this.ItemStock = new Label();
            this.Edit2 = new TextBox();
            this.НеПочинюПродавца = new CheckBox();
            this.ConfirmOfferLeasing = new CheckBox();
            this.lbFHint1 = new Label();
            this.lbFHint2 = new Label();
            this.LabelInfo = new Label();
            this.ParktronikTakPark = new CheckBox();
            this.PickYes = new CheckBox();
            this.PickNo = new CheckBox();
            this.SuspendLayout();
            // 
            // Оферта
            // 
            this.Оферта.Font = new System.Drawing.Font(this.Font.FontFamily, 14F, System.Drawing.FontStyle.Bold);
            this.Оферта.Location = new System.Drawing.Point(8, 8);
            this.Оферта.Name = "Оферта";
            this.Оферта.Size = new System.Drawing.Size(450, 28);
            // 
            // ItemStock
            // 
            this.ItemStock.Location = new System.Drawing.Point(8, 40);
            this.ItemStock.Name = "ItemStock";
            this.ItemStock.Size = new System.Drawing.Size(340, 100);
            // 
            // Edit2
            // 
            this.Edit2.Location = new System.Drawing.Point(363, 40);
            this.Edit2.Name = "Edit2";
            this.Edit2.Size = new System.Drawing.Size(90, 20);
            // 
            // НеПочинюПродавца
            // 
            this.НеПочинюПродавца.Location = new System.Drawing.Point(8, 144);
            this.НеПочинюПродавца.Name = "НеПочинюПродавца";
            this.НеПочинюПродавца.Size = new System.Drawing.Size(220, 24);
            this.НеПочинюПродавца.Text = "Не починю продавца";
            // 
            // ConfirmOfferLeasing
            // 
            this.ConfirmOfferLeasing.Location = new System.Drawing.Point(236, 144);
            this.ConfirmOfferLeasing.Name = "ConfirmOfferLeasing";
            this.ConfirmOfferLeasing.Size = new System.Drawing.Size(220, 24);
            this.ConfirmOfferLeasing.Text = "Подтверждаю оферту";
            // 
            // lbFHint1
            // 
            this.lbFHint1.Location = new System.Drawing.Point(8, 172);
            this.lbFHint1.Name = "lbFHint1";
            this.lbFHint1.Size = new System.Drawing.Size(450, 44);
            // 
            // lbFHint2
            // 
            this.lbFHint2.Location = new System.Drawing.Point(8, 218);
            this.lbFHint2.Name = "lbFHint2";
            this.lbFHint2.Size = new System.Drawing.Size(450, 44);
            // 
            // LabelInfo
            // 
            this.LabelInfo.Location = new System.Drawing.Point(8, 266);
            this.LabelInfo.Name = "LabelInfo";
            this.LabelInfo.Size = new System.Drawing.Size(450, 36);
            // 
            // PickYes
            // 
            this.PickYes.Location = new System.Drawing.Point(8, 306);
            this.PickYes.Name = "PickYes";
            this.PickYes.Size = new System.Drawing.Size(100, 24);
            this.PickYes.Text = "Да";
            this.PickYes.CheckedChanged += new EventHandler(this.PickYes_CheckedChanged);
            // 
            // PickNo
            // 
            this.PickNo.Location = new System.Drawing.Point(116, 306);
            this.PickNo.Name = "PickNo";
            this.PickNo.Size = new System.Drawing.Size(100, 24);
            this.PickNo.Text = "Нет";
            this.PickNo.CheckedChanged += new EventHandler(this.PickNo_CheckedChanged);
            // 
            // ParktronikTakPark
            // 
            this.ParktronikTakPark.Location = new System.Drawing.Point(224, 306);
            this.ParktronikTakPark.Name = "ParktronikTakPark";
            this.ParktronikTakPark.Size = new System.Drawing.Size(230, 24);
            this.ParktronikTakPark.Text = "Парктроник так парк";
            this.ParktronikTakPark.Visible = false;
            // 
            // LotControl549
            // 
            this.Controls.AddRange(new Control[] {
                this.Оферта, this.ItemStock, this.Edit2, this.НеПочинюПродавца, this.ConfirmOfferLeasing,
                this.lbFHint1, this.lbFHint2, this.LabelInfo, this.PickYes, this.PickNo, this.ParktronikTakPark });
            this.Name = "LotControl549";
            this.Size = new System.Drawing.Size(470, 340);
            this.ResumeLayout(false);
        }
    }
}
