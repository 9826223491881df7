/*
 * Adds two groups of boolean flags to this edition's lot state. The constructor creates both
 * groups, so each property already holds an object when the state is built. Each group is a small
 * nested class whose booleans a property grid can show as child entries.
 */
using System;
using System.ComponentModel;

using Auction.AuctionWin;

namespace Auction.Auction549
{
    public partial class LotState549
    {
        public LotState549(Lot lot)
            : base(lot)
        {
            Сообщения = new ФлагиСообщений();
            BadPrices = new ФлагиЦен();
        }

        /// <summary>
        /// Ticked in the state window; LotControl549.UpdateControls applies each flag once.
        /// </summary>
        public ФлагиСообщений Сообщения { get; private set; }

        public ФлагиЦен BadPrices { get; private set; }

        /// <summary>
        /// ExpandableObjectConverter makes a PropertyGrid show this object as an expandable node
        /// with its boolean as a child entry that can be ticked, instead of as one read-only text.
        /// </summary>
        [Serializable]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public class ФлагиСообщений
        {
            public bool НеПочинюПродавца { get; set; }
        }

        [Serializable]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public class ФлагиЦен
        {
            public bool FuckPrice { get; set; }
        }
    }
}
