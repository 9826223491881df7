using System.Windows.Forms;
using Auction.AuctionWin;

namespace Auction.AuctionWin
{
    /// <summary>
    /// Each program edition derives from this class and supplies its own texts, file details,
    /// wizard steps and bidding views, so shared code can stay free of edition checks.
    /// </summary>
    public abstract class FactoryBase
    {
        /// <summary>
        /// Text form of the layout identifier; ProgId below is the byte form of the same layout,
        /// and an edition should keep the two consistent.
        /// </summary>
        public abstract string Id();                            // AuctionLayout layoutId строка
        public abstract byte ProgId();                          // AuctionLayout layoutId

        public abstract string НазваниеПрограммы();             // Название программы
        public abstract string ЛогоНижняяСтрока();              // Название в левом нижнем углу + версия программы
        /// <summary>
        /// File extension used for this edition's auction files.
        /// </summary>
        public abstract string РасширениеФайла();               // Расширения файлов аукциона
        public abstract string ИмяДемоФайла1Лот();              // имя демо файла
        public abstract string ИмяДемоФайлаМноголотовый();      // имя демо файла
        /// <summary>
        /// Registry key under which this edition keeps its settings.
        /// </summary>
        public abstract string КлючРеестра();                   // Ключ реестра
        public abstract string КороткоеОписание();              // Текст в splash screen вверху
        public abstract string ДлинноеОписание();               // Описание программы в HelpAbout (лицензии)
        public abstract string AuctionIntroТекст();             // Текст AuctionIntro
        public abstract string AuctionIntroДемоТекст();         // Текст AuctionIntro если открыть демо файл
        public abstract string AuctionTypeoneLotText();         // Текст типа аукциона одного лота
        public abstract string AuctionTypenewMultiText();       // Текст типа аукциона многолотовый из готовых
        public abstract string AuctionTypeloadMultiText();      // Текст типа аукциона многолотовый из файла
        public abstract string AuctionWizardОДемоРежиме();      // Текст в СтартАукциона

        /// <summary>
        /// Tooltip texts for the StepAuctionStart step, returned as one array.
        /// </summary>
        public abstract string[] AuctionStartToolTips();        // Подсказки StepAuctionStart
        /// <summary>
        /// Tooltip texts for the StepLotList step, returned as one array.
        /// </summary>
        public abstract string[] LotListToolTips();             // Подсказки StepLotList

        /// <summary>
        /// Resource type named in the report, given without the leading dot.
        /// </summary>
        public abstract string AuctionStartРесурсСОтчетом();    // Тип ресурса в отчете без .
        public abstract string AuctionStartLStartPrice();       // Название текстбокса "Стартовая цена"

        public abstract string AuctionStartLStartPriceToolTip();         // Стартовая цена
        public abstract string AuctionStartLotNameToolTip();             // Тексбокс Имя лота

        public abstract string LotListDescription();                     // Текст в шаге Лоты" в окне создания лота".
        /// <summary>
        /// Возвращает текст с единственным числом колонки таблицы в шаге "Лоты" в окне создания лотов
        /// </summary>
        public abstract string LotListColumnLotNameHeaderText();	     // Название колонки таблицы в шаге "Лоты"

        public abstract UserControl GetSettingsForm();                   // Форма настроек
        public abstract StepLotList GetStepLotList();                    // Шаг лоты в Аукционе      
        public abstract StepAuctionStart GetStepAuctionStart();          // Шаг стартовая цена       
        /// <summary>
        /// Long subtitle texts for a lot action; firstBidder is passed through so the edition can
        /// build its wording around that bidder.
        /// </summary>
        public abstract LotMessages GetSubtitles(LotAction action, Lot lot, int firstBidder);   // Длинные подстроки        
        /// <summary>
        /// Short counterpart of GetSubtitles, taking the same arguments.
        /// </summary>
        public abstract LotMessages GetShortMessages(LotAction action, Lot lot, int firstBidder);  // Короткие подстроки

        public abstract Lot GetLot(AuctionData data, AuctionData.LotRow lotRow);   // лот строки данных аукциона

        /// <summary>
        /// disableSubtitles lets the caller open the bidding form without subtitle output.
        /// </summary>
        public abstract TorgForm GetTorgForm(Lot lot, bool disableSubtitles);   // форма Торги
        public abstract LotControl GetLotControl(Lot lot);                  // получение юзеркнтрол

        /// <summary>
        /// Builds the control panel that links a bidding view to the given lot control.
        /// </summary>
        public abstract TorgControlPanel GetTorgControlPanel(TorgView view, LotControl control);

        /// <summary>
        /// State object shown in the detailed lot state window.
        /// </summary>
        public abstract LotState GetLotState(Lot lot);                      // Состояние лота для окна Подробное состояние лота.
    }
}
