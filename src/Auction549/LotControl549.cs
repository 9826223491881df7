/*
 * Shows one leasing lot. UpdateControls derives the offer and leasing figures from the lot's
 * calculated field and the shared rates, passes them to MakeTime, syncs two checkboxes with
 * one-shot flags on LotState549, and sets the hint labels. Initialize, PriceNotAccepted and
 * PriceAccepted are overridden with empty bodies, so the LotControl585 versions do not run.
 * AnswerNo shows the losing message and switches checkboxes; AnswerYes promotes the rounds and
 * marks the lot sold.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing;

using Auction.AuctionWin;
using CommonUtils;
using Auction.Auction585;


namespace Auction.Auction549
{
    public partial class LotControl549 : Auction.Auction585.LotControl585
    {
        public override void Initialize()
        {
        }
        public override void PriceNotAccepted()
        {
        }
        public override void PriceAccepted(int bidder, Decimal price)
        {
        }

        protected override void UpdateControls()
        {
            // The cast requires CalcField to return a boxed decimal; any other boxed type throws
            // InvalidCastException.
            Decimal начальнаяЦена = (Decimal)this.CalcField("СТОИМОСТЬ ОФЕРЫ");
            this.SetControlValue("Оферта", new MyStr(начальнаяЦена.ToString("f2") + " zl"));

            Decimal ставка = Factory549.starka(начальнаяЦена, Factory.ВАЛЮТНЫЙ_КУРС);

            // For example, an offer of 1000 at rate 4 gives ставка 4000, and a ПРОЦЕНТ of 5 raises
            // it to ставка2 4200.
            Decimal ставка2 = Factory549.plus(ставка, Factory.ПРОЦЕНТ);

            // Continuing the example with coefficient 1.2 and buyout 500: (4000 + 4200) * 1.2 -
            // 500 = 9340, so the minimum on the next line is 4200.
            Decimal расчетнаяСтоимость = Factory549.itogs(начальнаяЦена, Factory.ВАЛЮТНЫЙ_КУРС, ставка2, Factory.КОЭФФИЦИЕНТ, Factory.ВЫКУП);

            Decimal minРасчетнаяСтоимость = Factory549.min(расчетнаяСтоимость, ставка2);

            // For example, with введеннаяЦена 100, streg 10, RATTE 4 and ПРОЦЕНТ 10, the result is
            // MinAukc + 121 - 114.4, which is MinAukc + 6.6.
            decimal начальнаяЦенаАукционная = Factory549.MinAukc + Factory549.plus(Factory549.введеннаяЦена + Factory549.streg, Factory.ПРОЦЕНТ) - Factory549.plus(Factory549.RATTE + Factory549.введеннаяЦена, Factory.ПРОЦЕНТ);

            Decimal балансоваяСтоимость = Factory549.итогсБаланс(начальнаяЦена, Factory.ВАЛЮТНЫЙ_КУРС, Factory.ВЫКУП);

            MakeTime(ставка2, Factory.ПРОЦЕНТ, расчетнаяСтоимость, minРасчетнаяСтоимость, начальнаяЦенаАукционная, балансоваяСтоимость);

            Int32 offset = 363;

            this.OutputComputedItemStock();



            // The flag checks are skipped while no auction is selected.
            if (this.AuctionState != AuctionStateEnum.НеВыбрана)
            {
                // Each flag is consumed once. When it is set, the checkbox is checked and hidden
                // and the flag is cleared, so later refreshes leave the checkbox as it is.
                if (((LotState549)this.ЭтотЛот.GetLotState()).Сообщения.НеПочинюПродавца)
                {
                    CheckBox checkBox = (CheckBox)this.GetControl("НеПочинюПродавца");
                    checkBox.Checked = true;
                    ((LotState549)this.ЭтотЛот.GetLotState()).Сообщения.НеПочинюПродавца = false;
                    checkBox.Visible = false;
                }
                if (((LotState549)this.ЭтотЛот.GetLotState()).BadPrices.FuckPrice)
                {
                    CheckBox checkBox = (CheckBox)this.GetControl("ConfirmOfferLeasing");
                    checkBox.Checked = true;
                    ((LotState549)this.ЭтотЛот.GetLotState()).BadPrices.FuckPrice = false;
                    checkBox.Visible = false;
                }
            }

            this.FixEdit2(Lib5.Rnd(), offset);


            Label lbl1 = (Label)this.GetControl("lbFHint1");
            Label lbl2 = (Label)this.GetControl("lbFHint2");
            lbl1.Text = "Если это последний раунд торгов, и Вы планируете участвовать в торгах имуществом заявленным сверх его балансовой оценки, заполните";
            lbl2.Text = "поля Вашего дизайна внизу, а текущую ставку только на данном вставлении устанавливайте за балансом.";

            // When auction buttons are shown, these texts replace the hints set just above.
            if (BusinessLib.ПоказатьКнопкиАукциона)
            {
                lbl1.Text = "Заполняя поля ставки Вы соглашаетесь на условия оплаты торгов.";
                lbl2.Text = "Устанавливайте ставку как правило, с учётом остатка лимита ответственности.";
            }
        }

        public void AnswerNo()
        {
            Label label = (Label)this.GetControl("LabelInfo");
            CheckBox parktronik = (CheckBox)this.GetControl("ParktronikTakPark");
            CheckBox pickYes = (CheckBox)this.GetControl("PickYes");
            CheckBox pickNo = (CheckBox)this.GetControl("PickNo");

            if (BusinessLib.ПоказатьКнопкиАукциона)
            {
                // Reparents pickYes to this control and places it 6 pixels to the right of pickNo
                // before both are hidden below.
                pickYes.Parent = this;
                pickYes.Location = new Point(pickNo.Right + 6, pickYes.Top);
            }

            label.Text = "К сожалению, Вы не выиграли свой лот, победа досталась другому участнику.";

            parktronik.Visible = true;
            parktronik.Enabled = true;
            pickYes.Visible = false;
            pickNo.Visible = false;
        }
        public void AnswerYes()
        {
            Label label = (Label)this.GetControl("LabelInfo");

            label.Text = "Пытаемся завершить выигранный лот...";
            // Rounds are promoted with this.Agreement before the lot is updated as sold.
            Raunds549Form.PromoteRaunds(this.Agreement);

            ЭтотЛот.ОбновитьЛот(LotAction.Продано, false);
        }
    }
}
