/*
 * A list of tax lines owned by one Header. Add sets each line's Header before the base Add.
 */
#region Using Directives

using Cyritia.Main.Order.ReportData.Invoices;
#endregion

namespace Cyritia.Main.Order.ReportData.Invoices.Lists
{
    public class HeaderTaxList : ReportDataListWithLookup<HeaderTax>
    {
        #region Public Methods

        public override void Add(HeaderTax itm)
        {
            itm.Header = mHeader;
            
            base.Add(itm);
        }
        #endregion //Public Methods

        #region Private Methods
        private readonly Header mHeader;
        #endregion //Private Methods

        #region Constructors

        public HeaderTaxList(Header hdr)
        {
            mHeader = hdr;
        }
        #endregion //Constructors
    }
}
