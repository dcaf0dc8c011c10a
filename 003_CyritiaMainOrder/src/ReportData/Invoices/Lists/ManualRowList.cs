/*
 * A list of manual rows owned by one Header. Add sets each row's Header before the base Add.
 */
#region Using Directives


using Cyritia.Main.Order.ReportData.Invoices;
#endregion

namespace Cyritia.Main.Order.ReportData.Invoices.Lists
{
    public class ManualRowList : ReportDataListWithLookup<ManualRow>
    {
        #region Public Methods

        public override void Add(ManualRow itm)
        {
            itm.Header = mHeader;
            
            base.Add(itm);
        }
        #endregion //Public Methods

        #region Private Methods
        private readonly Header mHeader;
        #endregion //Private Methods

        #region Constructors

        public ManualRowList(Header hdr)
        {
            mHeader = hdr;
        }
        #endregion //Constructors
    }
}
