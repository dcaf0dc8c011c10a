/*
 * A list of interest items owned by one Header. Add sets each item's Header before the base Add
 * and calls no Associate step.
 */
#region Using Directives


using Cyritia.Main.Order.ReportData.Invoices;
#endregion

namespace Cyritia.Main.Order.ReportData.Invoices.Lists
{
    public class InvoiceInterestList : ReportDataListWithLookup<InvoiceInterest>
    {
        #region Public Methods

        public override void Add(InvoiceInterest itm)
        {
            itm.Header = mHeader;
            
            base.Add(itm);
        }
        #endregion //Public Methods

        #region Private Methods
        private readonly Header mHeader;
        #endregion //Private Methods

        #region Constructors

        public InvoiceInterestList(Header hdr)
        {
            mHeader = hdr;
        }
        #endregion //Constructors
    }
}
