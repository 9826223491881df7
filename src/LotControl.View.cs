/*
 * Connects a lot to an ILotView. SetUIDelegates points the control's delegates at view calls.
 * Along the way it turns numbers into text, bidder numbers into "Участник N" names and prices into
 * two-decimal strings. SetMessages then goes through those delegates to show the lot name, and
 * shows or hides the result by the lot's state. Notify hands actions straight on to the lot.
 */
using System.Windows.Forms;

using Auction.AuctionWin;

namespace Auction
{
    /// <summary>
    /// The control side of a lot: it shows the lot in an ILotView through the delegates.
    /// </summary>
    public partial class LotControl : UserControl
    {
        public Lot ЭтотЛот
        {
            get { return _lot; }
        }

        /// <summary>
        /// Points each delegate at the view method of the same name.
        /// </summary>
        protected void SetUIDelegates(ILotView view)
        {
            SetFirstStepPercent = (int FirstStepPercent) => view.SetFirstStepPercent(FirstStepPercent.ToString());
            SetLastStepPercent = (int LastStepPercent) => view.SetLastStepPercent(LastStepPercent.ToString());
            // The bool argument is not used; the view gets the lot's ChangeStepMin instead.
            SetChangeStep = (bool ChangeStep) => view.SetChangeStep(_lot.ПараметрыСравнения.ChangeStepMin);
            // StepN is not passed on; the view gets the lot's step minimum and AskPersent.
            SetCurrentStep = (int StepN) => view.SetCurrentStep(_lot.ПараметрыСравнения.ChangeStepMin, _lot.AskPersent);
            SetCurrentPrice = (decimal Price, int StepN) => view.SetCurrentPrice(Price);
            SetStepN = (int StepN) => view.SetStepN(StepN.ToString());
            InitView = (l) => view.InitView();
            SetLotName = (n, c) => view.SetLotName(n);
            SetStartPrice = view.SetStartPrice;
            SetMinPrice = view.SetMinPrice;
            // The lambda reads _lot.Bidders when it runs, so it lists the bidders the lot has at
            // that moment, one view item each.
            AddBiddersListItem = () => _lot.Bidders.ForEach(b => view.AddBiddersListItem(BidderName(b)));
            // Both places get the lot's current price, not a price of their own. For bidder 1 at
            // 1200 the view receives "Участник 1" and "1200.00".
            SetFirstPlaceBidder = (b) => view.SetFirstPlaceBidder(BidderName(b), _lot.Price.ToString("f2"));
            SetSecondPlaceBidder = (b) => view.SetSecondPlaceBidder(BidderName(b), _lot.Price.ToString("f2"));
            ResetConrol = view.ResetConrol;
            // With no accepted bidder (CurrentAccept 0 or less) the winner text is empty.
            ShowResult = () => view.ShowResult(_lot.lot, _lot.CurrentAccept > 0 ? BidderName(_lot.CurrentAccept) : "", _lot.Price.ToString("f2"));
            HideResult = view.HideResult;
            AppendLog = view.AppendLog;
            // The first flag stays true until the lot is finished; the second turns true once a
            // bidder is accepted.
            EnableControls = () => view.EnableControls(_lot.State != LotStateEnum.Finished, _lot.CurrentAccept > 0);
            // A null start or minimum price falls back to the lot's own value; p is passed as
            // given. The array order is start, min, p.
            SetAditionalPrices = (s, m, p) => view.SetAditionalPrices(new decimal[] { s ?? _lot.StartPrice, m ?? _lot.MinPrice, p });
        }

        /// <summary>
        /// Bidder 3 gives "Участник 3".
        /// </summary>
        private static string BidderName(int bidder)
        {
            return "Участник " + bidder;
        }

        /// <summary>
        /// Puts the lot's name in the view and shows its result once it is finished.
        /// </summary>
        protected void SetMessages()
        {
            SetLotName(_lot.lot, 0);
            if (_lot.State == LotStateEnum.Finished) ShowResult();
            else HideResult();
        }

        public void Notify(LotAction action, string message)
        {
            _lot.Notify(action, message);
        }
    }
}
