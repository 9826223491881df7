/*
 * Turns a Lot's Changed events into view updates, or into further requests back to the lot through
 * Notify, depending on the LotAction. View operations live in delegate fields. SetDummyDelegates
 * fills them with no-op lambdas so the controller can run without a view, and AttachView swaps in
 * view-backed ones. Both Init and the event handler run inside a batch bracket that is checked by
 * debug assertions.
 */
using System;

using System.Windows.Forms;
using System.Diagnostics;

using CommonUtils;
using Auction.AuctionWin;

namespace Auction
{
    public partial class LotControl
    {
        #region Private fields 

        /// <summary>
        /// The lot this controller listens to. It is fixed at construction and is read by the event
        /// handler for prices, steps, bidders and log-file settings.
        /// </summary>
        protected readonly Lot _lot;
        /// <summary>
        /// True while Init or LotEventProc is running. Begin/EndBatchUpdate assert on it to catch
        /// an unbalanced or nested bracket.
        /// </summary>
        protected bool _inBatchUpdtate = false;

        /// <summary>
        /// Cleared at the start of each event. UpdateControls runs at the end of the event only if
        /// the flag was set true during handling.
        /// </summary>
        protected bool _needUpdate;
        protected string _logMessages;
        #endregion

        #region Public interface

        /// <summary>
        /// View-backed delegates are wired before subscribing, so the first Changed event already
        /// reaches the view.
        /// </summary>
        public LotControl(Lot lot, ILotView view)
        {
            _lot = lot;

            SetUIDelegates(view);
            lot.Changed += LotEventProc;
        }
        /// <summary>
        /// With no view, every view delegate is a no-op. Events still trigger calls back to the lot
        /// but change nothing on screen.
        /// </summary>
        public LotControl(Lot lot)
        {
            _lot = lot;
            SetDummyDelegates();
            lot.Changed += LotEventProc;
        }

        /// <summary>
        /// Only the delegates are replaced; the subscription to the lot's Changed event stays as it
        /// was.
        /// </summary>
        public void AttachView(ILotView view)
        {
            SetUIDelegates(view);
        }

        /// <summary>
        /// Restores the no-op delegates, so later events no longer reach any view.
        /// </summary>
        public void DeAttachView(ILotView view)
        {
            SetDummyDelegates();
        }

        /// <summary>
        /// The check is debug-only. In a release build the assertion is removed, and a second Begin
        /// simply leaves the flag true.
        /// </summary>
        protected void BeginBatchUpdate()
        {
            Debug.Assert(!_inBatchUpdtate);
            _inBatchUpdtate = true;
        }
        protected void EndBatchUpdate()
        {
            Debug.Assert(_inBatchUpdtate);
            _inBatchUpdtate = false;
        }

        public virtual void Initialize()
        {

        }

        /// <summary>
        /// Runs the overridable Initialize and a forced UpdateControls inside one batch bracket.
        /// The finally block clears the flag even if either call throws, so the next event does not
        /// trip the assertion.
        /// </summary>
        public void Init()
        {

            BeginBatchUpdate();
            try
            {

                Initialize();

                // Forces the refresh for this call only, then clears the request so a later event
                // does not repeat it.
                _needUpdate = true;
                UpdateControls();
                _needUpdate = false;
            }
            finally
            {
                EndBatchUpdate();
            }
        }
        #endregion

        #region Event processing

        /// <summary>
        /// Handles every lot change by mapping the action to view delegates or to a Notify back to
        /// the lot, then re-enables the controls.
        /// </summary>
        protected void LotEventProc(object sender, LotEventArgs la)
        {
            BeginBatchUpdate();
            try
            {
                _needUpdate = false;
                switch (la.Action)
                {


                    case LotAction.Init:
                        InitView(la.Lot);
                        break;

                    case LotAction.Reset:
                        ResetConrol();
                        break;

                    case LotAction.Pass:
                        Notify(LotAction.Pass);
                        break;

                    case LotAction.Accept:
                        // The accepting bidder is looked up in Bidders by the lot's Accept index.
                        // An index outside the list throws here, and the finally block still
                        // closes the batch.
                        PriceAccepted(la.Lot.Bidders[la.Lot.Accept],la.Lot.Price);
                        break;

                    case LotAction.Step:
                        Notify(LotAction.Step);
                        break;

                    case LotAction.NeedBet:
                        // If the log-file check passes, the lot's state is saved to that file.
                        // Otherwise the view is sent a Refresh instead.
                        if (UDF.CheckAndClose(_lot.LogFileName,! _lot.IsConsole))
                        {
                            _lot.SaveState(_lot.LogFileName);
                        }
                        else
                        {
                            Notify(LotAction.Refresh);
                        }
                        break;

                    case LotAction.Refresh:
                        Notify(LotAction.Refresh);
                        break;

                    case LotAction.Undo:
                        Notify(LotAction.Undo);
                        break;

                    case LotAction.Winer:
                        Notify(LotAction.Winer);
                        break;


                    case LotAction.SetPrice:
                        SetCurrentPrice(la.Lot.Price, la.Lot.StepN);
                        break;

                    case LotAction.Setup:
                        // The lot is reinitialised before Setup is announced.
                        _lot.Init();
                        Notify(LotAction.Setup);
                        break;

                    case LotAction.WaitPass:
                        Notify(LotAction.WaitPass);
                        break;

                    case LotAction.NeedPrice:
                        // Start and minimum prices are passed as null, so only the current price
                        // changes.
                        SetAditionalPrices(null, null, la.Lot.Price);

                        // NeedPrice refreshes unconditionally instead of waiting for the
                        // _needUpdate check at the end.
                        UpdateControls();
                        EnableControls();

                        break;

                    case LotAction.Message:
                        break;

                    case LotAction.Log:
                        AppendLog(la.Message.Message);
                        break;

                    case LotAction.Files:
                        SetAditionalPrices(null, null, la.Lot.Price);
                        break;

                    // Pushes the lot's messages, prices, step percentages, step state, current
                    // price and bidder list to the view in one pass.
                    case LotAction.Rebuild:
                        SetMessages();
                        SetStartPrice(_lot.StartPrice);
                        SetMinPrice(_lot.MinPrice);

                        AddBiddersListItem();
                        SetAditionalPrices(null, null, _lot.Price);

                        SetFirstStepPercent(_lot.FirstPersent);
                        SetLastStepPercent(_lot.AskPersent);

                        SetChangeStep(_lot.ChangeStep);
                        SetCurrentStep(_lot.StepN);
                        SetCurrentPrice(_lot.Price, -1);
                        SetStepN(_lot.StepN);

                        // A lot with no bidders has no first place to show.
                        if (_lot.Bidders.Count > 0) SetFirstPlaceBidder(_lot.Bidders[0]);

                        break;

                    // Logs the resume message, then sends Setup and SkipPass, in that order.
                    case LotAction.Load:

                        Notify(LotAction.Log, "Аукцион продолжен с того же места.");
                        Notify(LotAction.Setup);
                        Notify(LotAction.SkipPass);

                        break;

                    default:
                        break;
                }

                // Runs after every action, including Message and any unlisted action.
                EnableControls();
                if (_needUpdate) UpdateControls();
            }
            finally
            {
                EndBatchUpdate();
            }
        }

        #endregion
        #region  Set dommy delegates

        /// <summary>
        /// Each lambda matches its delegate's signature and ignores its arguments, so any view
        /// delegate can be called without a null check.
        /// </summary>
        protected void SetDummyDelegates()
        {
            SetFirstStepPercent = (int FirstStepPercent) => { };
            SetLastStepPercent = (int LastStepPercent) => { };
            SetChangeStep = (bool ChangeStep) => { };
            SetCurrentStep = (int StepN) => { };
            SetCurrentPrice = (decimal Price, int StepN) => { };
            SetStepN = (int StepN) => { };
            InitView = (l) => { };
            SetLotName = (n, c) => { };
            SetStartPrice = (StartPrice) => { };
            SetMinPrice = (MinPrice) => { };
            AddBiddersListItem = () => { };
            SetFirstPlaceBidder = (b) => { };
            SetSecondPlaceBidder = (b) => { };
            ResetConrol = () => { };
            ShowResult = () => { };
            HideResult = () => { };
            AppendLog = (s) => { };
            EnableControls = () => { };
            SetAditionalPrices = (s, m, p) => { };
        }
        #endregion

        #region Methods
        /// <summary>
        /// Both overloads pass straight through to the lot's own Notify.
        /// </summary>
        protected void Notify(LotAction action)
        {
            _lot.Notify(action);
        }
        protected void Notify(LotAction action, int firstBidder)
        {
            _lot.Notify(action, firstBidder);
        }
        #endregion  

        #region  set client delegates

        /// <summary>
        /// Each view operation is a delegate field, so it can point at a view method or at a no-op
        /// without subclassing.
        /// </summary>
        protected delegate void DInitView(Lot lot);
        protected DInitView InitView;

        protected delegate void DSetLotName(String name, int code);
        protected DSetLotName SetLotName;

        protected delegate void DSetStartPrice(decimal StartPrice);
        protected DSetStartPrice SetStartPrice;

        protected delegate void DSetMinPrice(decimal MinPrice);
        protected DSetMinPrice SetMinPrice;

        protected delegate void DAddBiddersListItem();
        protected DAddBiddersListItem AddBiddersListItem;

        protected delegate void DSetFirstStepPercent(int FirstStepPercent);
        protected DSetFirstStepPercent SetFirstStepPercent;

        protected delegate void DSetLastStepPercent(int LastStepPercent);
        protected DSetLastStepPercent SetLastStepPercent;

        protected delegate void DSetChangeStep(bool ChangeStep);
        protected DSetChangeStep SetChangeStep;

        protected delegate void DSetCurrentStep(int StepN);
        protected DSetCurrentStep SetCurrentStep;

        protected delegate void DSetCurrentPrice(decimal Price, int StepN);
        protected DSetCurrentPrice SetCurrentPrice;

        protected delegate void DSetStepN(int StepN);
        protected DSetStepN SetStepN;

        protected delegate void DSetFirstPlaceBidder(int Bidder);
        protected DSetFirstPlaceBidder SetFirstPlaceBidder;

        protected delegate void DSetSecondPlaceBidder(int Bidder);
        protected DSetSecondPlaceBidder SetSecondPlaceBidder;

        protected delegate void DResetConrol();
        protected DResetConrol ResetConrol;

        protected delegate void DShowResult();
        protected DShowResult ShowResult;

        protected delegate void DHideResult();
        protected DHideResult HideResult;

        protected delegate void DAppendLog(string message);
        protected DAppendLog AppendLog;

        protected delegate void DEnableControls();
        protected DEnableControls EnableControls;

        /// <summary>
        /// The nullable start and minimum prices let callers update only the current price, as the
        /// event handler does.
        /// </summary>
        protected delegate void DSetAditionalPrices(decimal? StartPrice,
                                         decimal? MinPrice,
                                         decimal Price);
        protected DSetAditionalPrices SetAditionalPrices;

        #endregion

        public event Lot.LotEventHandler LotEvent;

        #region Virtual methods

        /// <summary>
        /// A positive CurrentAccept re-sends Accept for that bidder; otherwise a new price is
        /// requested. For example, CurrentAccept 2 sends Accept with 2, while 0 sends SetPrice.
        /// </summary>
        public virtual void PriceNotAccepted()
        {
            if (_lot.CurrentAccept > 0)
            {
                Notify(LotAction.Accept, _lot.CurrentAccept);
            }
            else
            {
                Notify(LotAction.SetPrice);
            }
        }

        /// <summary>
        /// With a single bidder, Accept and then NeedBet are sent. With more bidders, the view
        /// shows this bidder in first place, marks the step as changed and shows the lot's current
        /// step, then a Refresh is sent.
        /// </summary>
        public virtual void PriceAccepted(int bidder, decimal price)
        {
            if (_lot.Bidders.Count == 1)
            {
                Notify(LotAction.Accept);
                Notify(LotAction.NeedBet);
            }
            else
            {
                SetFirstPlaceBidder(bidder);
                SetChangeStep(true);
                SetCurrentStep(_lot.StepN);

                Notify(LotAction.Refresh);
            }

        }
        #endregion

        /// <summary>
        /// Empty hook for derived controls. It is called by Init, by the NeedPrice case, and at the
        /// end of an event when _needUpdate is set.
        /// </summary>
        protected virtual void UpdateControls()
        {

        }
        /// <summary>
        /// Undo sends LoadBack to the lot, not Undo.
        /// </summary>
        public void Undo()
        {
            Notify(LotAction.LoadBack);
        }

        /// <summary>
        /// Starting trade sends Load, the same action whose case in LotEventProc logs the resume
        /// and requests Setup and SkipPass.
        /// </summary>
        public void StartTrade()
        {
            Notify(LotAction.Load);

        }
    }
}
