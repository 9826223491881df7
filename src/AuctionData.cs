/*
 * Builds the auction's data set in code: a Lot table with a fixed column set and a LotRow type
 * whose properties read and write those columns by name. The table's overrides make NewRow create
 * LotRow objects, so a row is created with NewLotRow, filled, then added with AddLotRow. One extra
 * column is an expression column that mirrors Price.
 */
using System;
using System.Data;

namespace Auction
{
    /// <summary>
    /// Typed data set of an auction: one row of the table Lot for each lot. WriteXml and ReadXml
    /// save and load it.
    /// </summary>
    [Serializable]
    public class AuctionData : DataSet
    {
        public AuctionData()
        {
            DataSetName = "AuctionData";
            // The table must be added here under the name Lot, because the Lot property finds it
            // by that name and casts it.
            Tables.Add(new LotDataTable());
        }

        public LotDataTable Lot
        {
            get { return (LotDataTable)Tables["Lot"]; }
        }

        public class LotDataTable : DataTable
        {
            public LotDataTable()
                : base("Lot")
            {
                Columns.Add("Name", typeof(string));
                Columns.Add("StartPrice", typeof(decimal));
                Columns.Add("MinPrice", typeof(decimal));
                Columns.Add("ChangeStepMin", typeof(decimal));
                Columns.Add("Bidders", typeof(int));
                Columns.Add("Price", typeof(decimal));
                Columns.Add("StepN", typeof(int));
                Columns.Add("RoundNumber", typeof(int));
                // Expression column computed from Price. DataTable keeps expression columns
                // read-only and recomputes them whenever Price changes.
                Columns.Add("СТОИМОСТЬ ОФЕРЫ", typeof(decimal), "Price");
            }

            public LotRow NewLotRow()
            {
                // The cast holds because NewRowFromBuilder returns LotRow. The row is detached
                // until AddLotRow puts it into the table.
                return (LotRow)NewRow();
            }

            public void AddLotRow(LotRow row)
            {
                Rows.Add(row);
            }

            /// <summary>
            /// Lets DataTable.Clone and Copy produce a LotDataTable rather than a plain DataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new LotDataTable();
            }

            protected override Type GetRowType()
            {
                return typeof(LotRow);
            }

            /// <summary>
            /// Together with GetRowType, this makes every row of this table a LotRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new LotRow(builder);
            }
        }

        public class LotRow : DataRow
        {
            internal LotRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public string Name
            {
                // Each getter casts the cell directly, so a cell still holding DBNull (a row whose
                // column was never set) throws InvalidCastException. Every column therefore needs
                // a value before it is read.
                get { return (string)this["Name"]; }
                set { this["Name"] = value; }
            }

            public decimal StartPrice
            {
                get { return (decimal)this["StartPrice"]; }
                set { this["StartPrice"] = value; }
            }

            public decimal MinPrice
            {
                get { return (decimal)this["MinPrice"]; }
                set { this["MinPrice"] = value; }
            }

            public decimal ChangeStepMin
            {
                get { return (decimal)this["ChangeStepMin"]; }
                set { this["ChangeStepMin"] = value; }
            }

            public int Bidders
            {
                get { return (int)this["Bidders"]; }
                set { this["Bidders"] = value; }
            }

            public decimal Price
            {
                get { return (decimal)this["Price"]; }
                set { this["Price"] = value; }
            }

            public int StepN
            {
                get { return (int)this["StepN"]; }
                set { this["StepN"] = value; }
            }

            public int RoundNumber
            {
                get { return (int)this["RoundNumber"]; }
                set { this["RoundNumber"] = value; }
            }
        }
    }
}
