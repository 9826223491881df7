/*
 * Represents a lot whose price, step count and round are stored in its data row. Changes come
 * through Notify or ОбновитьЛот, which adjust those values and the lot state, then raise
 * LotEventArgs through Changed. Raise queues each event and lets only the outermost call deliver,
 * so events raised by a handler arrive after the current one in order. The state object for the
 * detail window is created on first request and kept.
 */
using System;
using System.Collections.Generic;

namespace Auction.AuctionWin
{
    /// <summary>
    /// One lot of the auction. Its price, step and round live in its row of the auction data, so
    /// SaveState keeps them. Controls tell the lot what happened through Notify; the lot changes
    /// itself and tells everyone through Changed.
    /// </summary>
    [Serializable]
    public class Lot
    {
        public delegate void LotEventHandler(object sender, LotEventArgs la);

        /// <summary>
        /// field: puts NonSerialized on the compiler-made delegate field, so subscribed forms are
        /// not serialized with the lot.
        /// </summary>
        [field: NonSerialized]
        public event LotEventHandler Changed;

        // Events raised while a handler runs wait here, so handlers never nest.
        [NonSerialized]
        private Queue<LotEventArgs> _events = new Queue<LotEventArgs>();
        /// <summary>
        /// Set only while the outermost Raise is draining the queue; a nested Raise sees it and
        /// just enqueues.
        /// </summary>
        [NonSerialized]
        private bool _raising;

        /// <summary>
        /// Created by the current edition on the first GetLotState call and reused afterwards.
        /// </summary>
        private LotState _state;

        public readonly AuctionData Data;
        public readonly AuctionData.LotRow Row;

        public List<int> Bidders = new List<int>();
        public int Accept;
        public int CurrentAccept;
        public LotStateEnum State = LotStateEnum.BeforeStart;
        public string LogFileName;
        public bool IsConsole;

        public Lot(AuctionData data, AuctionData.LotRow lotRow)
        {
            Data = data;
            Row = lotRow;
            // Factory.Current must be set before any lot is built.
            LogFileName = lotRow.Name + Factory.Current.РасширениеФайла();
            Init();
        }

        public string lot { get { return Row.Name; } }
        public decimal StartPrice { get { return Row.StartPrice; } }
        public decimal MinPrice { get { return Row.MinPrice; } }
        public AuctionData.LotRow ПараметрыСравнения { get { return Row; } }

        public decimal Price
        {
            get { return Row.Price; }
            set { Row.Price = value; }
        }

        public int StepN
        {
            get { return Row.StepN; }
            set { Row.StepN = value; }
        }

        public int RoundNumber
        {
            get { return Row.RoundNumber; }
            set { Row.RoundNumber = value; }
        }

        public bool ChangeStep { get { return StepN > 0; } }

        /// <summary>
        /// The change step as a whole percent of the start price and of the current price.
        /// </summary>
        public int FirstPersent { get { return Percent(StartPrice); } }
        public int AskPersent { get { return Percent(Price); } }

        private int Percent(decimal of)
        {
            // Integer division truncates: a step of 50 on 1000 gives 5, a step of 7 on 1000 gives
            // 0. A zero base gives 0 instead of dividing by zero.
            return of == 0 ? 0 : (int)(ПараметрыСравнения.ChangeStepMin * 100 / of);
        }

        public void Init()
        {
            Bidders.Clear();
            // Bidders are numbered 1 to Row.Bidders; zero or a negative count leaves the list
            // empty.
            for (int i = 1; i <= Row.Bidders; i++) Bidders.Add(i);
            Accept = 0;
            CurrentAccept = 0;
        }

        public LotState GetLotState()
        {
            return _state ?? (_state = Factory.Current.GetLotState(this));
        }

        public void SaveState(string file)
        {
            // Writes the whole data set, with the rows of every lot, not only this lot's row.
            Data.WriteXml(file);
        }

        public void Notify(LotAction action)
        {
            switch (action)
            {
                case LotAction.Step:
                    // E.g. price 1000 with step 50 becomes 1050 and StepN 1.
                    Price += ПараметрыСравнения.ChangeStepMin;
                    StepN++;
                    Raise(LotAction.SetPrice);
                    break;
                case LotAction.Undo:
                case LotAction.LoadBack:
                    // A step is removed only while StepN is above zero, so undo stops at StepN 0.
                    // From 1050 with StepN 1 it goes back to 1000, and a further undo leaves the
                    // price as it is.
                    if (StepN > 0)
                    {
                        Price -= ПараметрыСравнения.ChangeStepMin;
                        StepN--;
                    }
                    Raise(LotAction.SetPrice);
                    break;
                case LotAction.Accept:
                    // Accept must be a valid index into Bidders; an empty list throws here.
                    CurrentAccept = Bidders[Accept];
                    Raise(LotAction.Rebuild);
                    break;
                case LotAction.Pass:
                case LotAction.WaitPass:
                case LotAction.SkipPass:
                    Raise(LotAction.NeedPrice);
                    break;
                case LotAction.Refresh:
                case LotAction.Setup:
                    Raise(LotAction.Rebuild);
                    break;
                case LotAction.Winer:
                    State = LotStateEnum.Finished;
                    Raise(LotAction.Rebuild);
                    break;
                default:
                    // Any other action is passed on to subscribers unchanged.
                    Raise(action);
                    break;
            }
        }

        public void Notify(LotAction action, int bidder)
        {
            CurrentAccept = bidder;
            // A bidder not in the list still becomes CurrentAccept, while Accept becomes -1.
            Accept = Bidders.IndexOf(bidder);
            Raise(LotAction.Rebuild);
        }

        public void Notify(LotAction action, string message)
        {
            LotMessages114 text = new LotMessages114();
            text.ShortMessage = message;
            LotEventArgs la = new LotEventArgs(action, this);
            la.Message = text;
            Raise(la);
        }

        /// <summary>
        /// Announces an action on the lot with its short message and subtitle, logs the message,
        /// then has the view and the control re-read the lot.
        /// </summary>
        public void ОбновитьЛот(LotAction action, bool disableSubtitles)
        {
            switch (action)
            {
                case LotAction.ЛотОбъявлен:
                    // Announcing always restarts at round 1, so rounds run 1, then 2 after round 1
                    // ends, then 3 after round 2. Each Много покупателей adds one more.
                    RoundNumber = 1;
                    State = LotStateEnum.OfferToBidders;
                    break;
                case LotAction.Раунд1Завершен:
                case LotAction.Раунд2Завершен:
                case LotAction.МногоПокупателей:
                    RoundNumber++;
                    break;
                case LotAction.Продано:
                    State = LotStateEnum.Finished;
                    break;
            }

            // Subscribers receive, in order: the announcement, the log message if not empty,
            // Refresh, NeedPrice, and, for Продано only, NeedBet.
            LotEventArgs la = new LotEventArgs(action, this, CurrentAccept);
            la.Message = Factory.Current.GetShortMessages(action, this, CurrentAccept);
            // When subtitles are disabled, Subtitle stays unset, so TorgForm's subtitle handler,
            // which checks for null, leaves its text unchanged.
            if (!disableSubtitles) la.Subtitle = Factory.Current.GetSubtitles(action, this, CurrentAccept);
            Raise(la);

            if (!string.IsNullOrEmpty(la.Message.Message)) Notify(LotAction.Log, la.Message.Message);
            Raise(LotAction.Refresh);
            Raise(LotAction.NeedPrice);
            if (action == LotAction.Продано) Raise(LotAction.NeedBet);
        }

        private void Raise(LotAction action)
        {
            Raise(new LotEventArgs(action, this));
        }

        private void Raise(LotEventArgs la)
        {
            _events.Enqueue(la);
            // A nested call returns at once; the outer loop delivers its event after the current
            // handler finishes.
            if (_raising) return;
            _raising = true;
            try
            {
                while (_events.Count > 0)
                {
                    LotEventArgs next = _events.Dequeue();
                    if (Changed != null) Changed(this, next);
                }
            }
            finally
            {
                // If a handler throws, events still queued are dropped and the flag is reset, so
                // the next Raise delivers normally.
                _events.Clear();
                _raising = false;
            }
        }
    }
}
