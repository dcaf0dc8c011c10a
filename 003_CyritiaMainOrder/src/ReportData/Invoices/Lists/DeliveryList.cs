/*
 * A list of deliveries owned by one Header. Add sets each delivery's Header, then calls Associate,
 * then the base Add, so Associate sees the header.
 */
#region Using Directives


using Cyritia.Main.Order.ReportData.Invoices;
#endregion

namespace Cyritia.Main.Order.ReportData.Invoices.Lists
{
    public class DeliveryList : ReportDataListWithLookup<Delivery>
    {
        #region Public Methods

        public override void Add(Delivery itm)
        {
            itm.Header = _header;
            itm.Associate();
            
            base.Add(itm);
        }
        #endregion //Public Methods

        #region Private Methods
        private readonly Header _header;
        #endregion //Private Methods

        #region Constructors

        public DeliveryList(Header hdr)
        {
            _header = hdr;
        }
        #endregion //Constructors
    }
}
