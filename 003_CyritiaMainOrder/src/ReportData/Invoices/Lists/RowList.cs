/*
 * Invoice rows for one Header, also grouped by delivery id. Add sets the row's Header and appends
 * it to the list. It then files the row under its INR_DEL_Id in a dictionary, so GetDeliveryRows
 * is a lookup instead of a scan of every row.
 */
#region Using Directives

using System.Collections.Generic;
using Cyritia.Main.Order.ReportData.Invoices;
#endregion

namespace Cyritia.Main.Order.ReportData.Invoices.Lists
{
    public class RowList : ReportDataListWithLookup<Row>
    {
        #region Public Methods

        public List<Row> GetDeliveryRows(int DEL_Id)
        {
            // An unknown id returns a new empty list, never null. A known id returns the internal
            // list itself, so changes a caller makes to it show up in later calls.
            if (_deliveryRows.TryGetValue(DEL_Id, out List<Row> rows))
                return rows;
            else
                return new List<Row>();
        }

        public override void Add(Row itm)
        {
            itm.Header = _header;
            base.Add(itm);

            // Rows stay grouped in the order they were added. For example, rows for deliveries 7,
            // 9, 7 give key 7 two rows and key 9 one row.
            if (!_deliveryRows.TryGetValue(itm.INR_DEL_Id, out List<Row> resultRows))
            {
                resultRows = new List<Row>();
                _deliveryRows.Add(itm.INR_DEL_Id, resultRows);
            }
            resultRows.Add(itm);
        }
        #endregion //Public Methods

        #region Private Methods
        private readonly Header _header;
        private readonly Dictionary<int, List<Row>> _deliveryRows;
        #endregion //Private Methods

        #region Constructors

        public RowList(Header hdr)
        {
            _header = hdr;
            _deliveryRows = new Dictionary<int, List<Row>>();
        }
        #endregion //Constructors
    }
}
