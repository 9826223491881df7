/*
 * Lot control that reaches its child controls by their Name and exposes its lot as the agreement.
 * It reads fields straight from the lot's data row and writes texts into named children. It also
 * keeps six leasing figures that OutputComputedItemStock prints into the ItemStock control.
 * MakeTime must run first; until then the array is empty and the output writes an empty text.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Auction.AuctionWin;
using CommonUtils;

namespace Auction.Auction585
{
    /// <summary>
    /// Lot control whose fields are child controls found by name.
    /// </summary>
    public class LotControl585 : LotControl
    {
        private decimal[] _itemStock = new decimal[0];

        public LotControl585(Lot lot)
            : base(lot)
        {
        }

        public Lot Agreement
        {
            get { return _lot; }
        }

        public AuctionStateEnum AuctionState
        {
            // Only BeforeStart maps to НеВыбрана; every other lot state maps to Выбрана.
            get { return _lot.State == LotStateEnum.BeforeStart ? AuctionStateEnum.НеВыбрана : AuctionStateEnum.Выбрана; }
        }

        public Control GetControl(string name)
        {
            // Find searches nested children too. The first match wins. With no match the array is
            // empty and indexing it throws IndexOutOfRangeException, so every name used here must
            // exist.
            return Controls.Find(name, true)[0];
        }

        public void SetControlValue(string name, MyStr value)
        {
            GetControl(name).Text = value.ToString();
        }

        public object CalcField(string name)
        {
            return _lot.Row[name];
        }

        /// <summary>
        /// Keeps the six leasing figures for OutputComputedItemStock.
        /// </summary>
        public void MakeTime(decimal a, decimal b, decimal c, decimal d, decimal e, decimal f)
        {
            _itemStock = new decimal[] { a, b, c, d, e, f };
        }

        public void OutputComputedItemStock()
        {
            // One figure per line with two decimals, e.g. 1234.5 becomes 1234.50 (separator from
            // the current culture).
            GetControl("ItemStock").Text = string.Join(Environment.NewLine, _itemStock.Select(v => v.ToString("f2")));
        }

        public void FixEdit2(double value, int left)
        {
            Control edit = GetControl("Edit2");
            edit.Text = value.ToString("f2");
            edit.Left = left;
        }
    }
}
