/*
 * Supplies the leasing variant of the auction program: its identity strings, file extension, demo
 * file names, registry path, wizard texts and tooltips. It also creates the variant-specific lot,
 * lot control, lot state, lot-list step and auction-start step objects the framework asks its
 * factory for. Two message builders turn a LotAction and the current lot into subtitle lines and a
 * short status text. Static helpers hold the leasing arithmetic that LotControl549.UpdateControls
 * calls, and four static decimals hold values that method reads for its auction start price.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using Auction.AuctionWin;
using CommonUtils;


namespace Auction.Auction549
{
    public class Factory549 : Auction.AuctionWin.FactoryBase
    {
        public static string nameToolTip = "Одно наименование равносильно лоту. Несколько наименований, разделённых ; равносильны нескольким объектам";
        public static string firstStepToolTip = "Первый раунд может обнулить все предложения ранее загруженные самой программой";
        public static string changeStepToolTip = "Шаг изменения - это минимальный РАЗМЕР улучшения";
        public static string minPriceToolTip = "Минимальная цена является ЦЕЛЬЮ торга. Советуем вносить минимальную цену в графу с названием \"начальная цена\"\r\n\r\nПри случае выкупа лота минимальной ценой лизингодатель может называть сумму условной оценки имущества. При этом необходимо отразить в графах настоящего документа оставшиеся арендные платежи и срок аренды соответствующий торгуемому объекту. Сумма арендных платежей плюс сумма условной оценки новой - нам";
        public static string startPriceToolTip = "Первоначальная цена дальше будет возрастать при предложении цены каждого участника за данный объект";

        /// <summary>
        /// Static fields are shared by every lot and control of this variant, not kept per lot.
        /// LotControl549.UpdateControls reads all four to form its auction start price. While they
        /// keep their initial zero values, that price works out to 0 + plus(0, p) - plus(0, p) = 0.
        /// </summary>
        public static decimal MinAukc = 0m;
        public static decimal введеннаяЦена = 0m;
        public static decimal streg = 0m;
        public static decimal RATTE = 0m;


        public override string Id()
        {
            // The identifier carries AuctionVersion.SLicense, so builds with different license
            // suffixes report different ids.
            return "SAAB" + AuctionVersion.SLicense;
        }
        public override byte ProgId()
        {
            return AuctionVersion.NormalProgramId;
        }
        public override string НазваниеПрограммы()
        {
            // The program name includes the license suffix, while the logo line below gives only
            // the version.
            return "Лизинг v" + AuctionVersion.Version + AuctionVersion.SLicense;
        }
        public override string ЛогоНижняяСтрока()
        {
            return "Лизинг v" + AuctionVersion.Version;
        }
        public override string РасширениеФайла()
        {
            return ".808";
        }
        public override string ИмяДемоФайла1Лот()
        {
            // Both demo names share the version and the .808Демо ending and differ only in the
            // lot-count suffix.
            return "Лизинг_v" + AuctionVersion.Version + "_1лот.808Демо";
        }
        public override string ИмяДемоФайлаМноголотовый()
        {
            return "Лизинг_v" + AuctionVersion.Version + "_3лота.808Демо";
        }
        public override string КлючРеестра()
        {
            return @"Software\Belberen\Auction808\Leasing";
        }
        public override string КороткоеОписание()
        {
            return "Многофункциональная программа для проведениия закрытых и открытых торгов, а так же коммерческих тендеров";
        }
        public override string ДлинноеОписание()
        {
            return "";
        }
        public override string AuctionIntroТекст()
        {
            return "Добро пожаловать в программу \"Лизинг v" + AuctionVersion.Version + "\"!";
        }
        public override String AuctionIntroДемоТекст()
        {
            return "Сейчас вы находитесь в открытом демонстрационном режиме";
        }
        public override String AuctionTypeoneLotText()
        {
            return "Введите характеристики имущества и данные его владельца, при необходимости можно добавить ещё один или несколько объектов что-бы составить многообъектный торг (возможно глобальный).";
        }
        public override String AuctionTypenewMultiText()
        {
            return "Нажмите кнопку \"Сделать следующим\" под таблицей с объектами.";
        }
        public override String AuctionTypeloadMultiText()
        {
            return "Вы можете загрузить список торгуемых объектов и данные их владельцев из файла с расширением .xls (Microsoft Excel) или .txt (обычный текстовый файл).\r\n\r\nВ обоих случаях первой строкой должны быть указаны наименования столбцов.";
        }

        public override String AuctionWizardОДемоРежиме() { return ""; }
        /// <summary>
        /// Entries are matched by position. Only the second entry has text, saying that the line is
        /// shown in the quorum at the top right of the main auction window.
        /// </summary>
        public override string[] AuctionStartToolTips() { return new string[] { "", "Строка отображается в кворуме в правом верхнем углу основного окна торгов", "", "", "" }; }
        /// <summary>
        /// Only the first entry has text, saying that it is shown above each lot in the quorum.
        /// </summary>
        public override string[] LotListToolTips() { return new string[] { "Отображается над каждым лотом в кворуме на основном окне торгов.", "", "", "" }; }
        public override string AuctionStartРесурсСОтчетом() { return "РесурсЛизинг.doc"; }
        public override string AuctionStartLStartPrice() { return "Начальная цена"; }
        public override string AuctionStartLStartPriceToolTip() { return "Прейскурантная стоимость объекта торгов."; }
        public override string AuctionStartLotNameToolTip() { return "Наименование объекта, например, Автомобиль Линкольн 1991 г.в. Рег. номер ЕЕ1727Е"; }
        public override string LotListDescription() { return "Расчёт балансовой оценки объектов выставляемых на торги:"; }
        public override string LotListColumnLotNameHeaderText() { return "Объекты торгов"; }

        public override UserControl GetSettingsForm()
        {
            // No settings control is supplied for this variant, so callers receive null.
            return null;
        }
        public override StepLotList GetStepLotList()
        {
            return new StepLotList549();
        }
        public override StepAuctionStart GetStepAuctionStart()
        {
            return new StepAuctionStart549();
        }
        /// <summary>
        /// Adds at most one subtitle, chosen by the action, and leaves Subtitles empty for any
        /// other action. Round messages embed lot.RoundNumber as it stands at call time. Whatever
        /// the action, lot.lot is appended to ShortMessages.
        /// </summary>
        public override LotMessages GetSubtitles(LotAction action, Lot lot, int firstBidder)
        {
            LotMessages messages = new LotMessages124();

            switch (action)
            {
                case LotAction.ЛотОбъявлен:
                    messages.Subtitles.Add("Торги по данному лоту начались.");
                    break;

                case LotAction.Раунд1Завершен:
                    messages.Subtitles.Add("Продавец не принял ставку. Начался раунд " + lot.RoundNumber);
                    break;

                case LotAction.Раунд2Завершен:
                    messages.Subtitles.Add("Продавец задумался. Начался раунд " + lot.RoundNumber);
                    break;

                case LotAction.МногоПокупателей:
                    messages.Subtitles.Add("Иностранный продавец запутался. Начался раунд " + lot.RoundNumber);
                    break;

                case LotAction.Продано:
                    // The "f2" format keeps two decimals in the current culture, so a price of
                    // 1500 is shown as 1500.00 or 1500,00.
                    messages.Subtitles.Add("Объект " + lot.lot + " продан " + lot.Price.ToString("f2") + " раз!");
                    break;
            }

            messages.ShortMessages.Add(lot.lot);
            return messages;
        }
        /// <summary>
        /// Sets ShortMessage for the five listed actions. Any other action returns the message
        /// object with ShortMessage left at its default.
        /// </summary>
        public override LotMessages GetShortMessages(LotAction action, Lot lot, int firstBidder)
        {
            LotMessages114 messages = new LotMessages114();

            switch (action)
            {
                case LotAction.ЛотОбъявлен:
                    messages.ShortMessage = lot.lot + " - выставлен на торги";
                    break;

                case LotAction.Раунд1Завершен:
                    messages.ShortMessage = "сделка не состоялась";
                    break;

                case LotAction.Раунд2Завершен:
                    messages.ShortMessage = "сделка не состоялась по объекту " + lot.lot;
                    break;

                case LotAction.МногоПокупателей:
                    messages.ShortMessage = lot.lot + " - сделка не состоялась";
                    break;

                case LotAction.Продано:
                    messages.ShortMessage = lot.lot + " - сделка состоялась";
                    break;
            }

            return messages;
        }
        public override Lot GetLot(AuctionData data, AuctionData.LotRow lotRow)
        {
            return new Lot549(data, lotRow);
        }
        public override TorgForm GetTorgForm(Lot lot, bool disableSubtitles)
        {
            // A null lot is rejected with InvalidOperationException before any form is built;
            // GetLotControl below does the same.
            if (lot == null) throw new InvalidOperationException();
            return new TorgForm129(lot, disableSubtitles);
        }

        public override LotControl GetLotControl(Lot lot)
        {
            if (lot == null) throw new InvalidOperationException();
            return new LotControl549(lot);
        }
        public override TorgControlPanel GetTorgControlPanel(TorgView view, LotControl control)
        {
            return new TorgControlPanel129(view, control);
        }
        public override LotState GetLotState(Lot lot)
        {
            return new LotState549(lot);
        }

        // Лизинговая арифметика
        public static decimal starka(decimal price, decimal rate)
        {
            // UpdateControls passes the offer cost and Factory.ВАЛЮТНЫЙ_КУРС here, so the result
            // is the offer scaled by that rate.
            return price * rate;
        }
        public static decimal plus(decimal value, decimal percent)
        {
            // Percent is given in whole units, not as a fraction. For example, plus(200, 15) = 200
            // + 200 * 15 / 100 = 230.
            return value + value * percent / 100;
        }
        public static decimal itogs(decimal price, decimal rate, decimal stavka, decimal coefficient, decimal buyout)
        {
            // Adds stavka to the scaled price, applies the coefficient, then subtracts the buyout.
            // For example, price 100, rate 2, stavka 50, coefficient 1.5 and buyout 30 give (200 +
            // 50) * 1.5 - 30 = 345.
            return (price * rate + stavka) * coefficient - buyout;
        }
        public static decimal min(decimal a, decimal b)
        {
            // Wraps Math.Min so the lot control keeps all its arithmetic calls on this class.
            return Math.Min(a, b);
        }
        public static decimal итогсБаланс(decimal price, decimal rate, decimal buyout)
        {
            // Same as itogs without the stavka and coefficient terms. The result goes negative
            // whenever the buyout exceeds price * rate.
            return price * rate - buyout;
        }
    }
}
