/*
 * A list of reminder fees owned by one Header. Add sets each fee's Header before the base Add.
 */
#region Using Directives


using Cyritia.Main.Order.ReportData.Invoices;
#endregion

namespace Cyritia.Main.Order.ReportData.Invoices.Lists
{
    public class ReminderFeeList : ReportDataListWithLookup<ReminderFee>
    {
        #region Public Methods

        public override void Add(ReminderFee itm)
        {
            itm.Header = mHeader;
            
            base.Add(itm);
        }
        #endregion //Public Methods

        #region Private Methods
        private readonly Header mHeader;
        #endregion //Private Methods

        #region Constructors

        public ReminderFeeList(Header hdr)
        {
            mHeader = hdr;
        }
        #endregion //Constructors
    }
}
