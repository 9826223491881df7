namespace Auction.AuctionWin
{
    /// <summary>
    /// Control panel of the leasing edition: adds the buttons of the leasing rounds.
    /// </summary>
    public class TorgControlPanel129 : TorgControlPanel
    {
        public TorgControlPanel129(TorgView view, LotControl control)
            : base(view, control)
        {
            AddButton("Лот объявлен", (s, e) => control.ЭтотЛот.ОбновитьЛот(LotAction.ЛотОбъявлен, false));
            AddButton("Раунд 1 завершён", (s, e) => control.ЭтотЛот.ОбновитьЛот(LotAction.Раунд1Завершен, false));
            AddButton("Раунд 2 завершён", (s, e) => control.ЭтотЛот.ОбновитьЛот(LotAction.Раунд2Завершен, false));
            AddButton("Много покупателей", (s, e) => control.ЭтотЛот.ОбновитьЛот(LotAction.МногоПокупателей, false));
        }
    }
}
