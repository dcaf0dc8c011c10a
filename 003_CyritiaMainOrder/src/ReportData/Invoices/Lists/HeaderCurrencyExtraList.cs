/*
 * A list of currency extras owned by one Header. Add sets each item's Header before the base Add
 * and calls no Associate step.
 */
#region Using Directives


using Cyritia.Main.Order.ReportData.Invoices;
#endregion

namespace Cyritia.Main.Order.ReportData.Invoices.Lists
{
    public class HeaderCurrencyExtraList : ReportDataListWithLookup<HeaderCurrencyExtra>
    {
        #region Public Methods

        public override void Add(HeaderCurrencyExtra itm)
        {
            itm.Header = mHeader;
            
            base.Add(itm);
        }
        #endregion //Public Methods

        #region Private Methods
        private readonly Header mHeader;
        #endregion //Private Methods

        #region Constructors

        public HeaderCurrencyExtraList(Header hdr)
        {
            mHeader = hdr;
        }
        #endregion //Constructors
    }
}
