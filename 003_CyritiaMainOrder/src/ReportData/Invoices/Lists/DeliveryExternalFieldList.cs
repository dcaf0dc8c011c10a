/*
 * A list of external fields owned by one Delivery. Add sets each item's delivery reference before
 * the base Add, and calls no Associate step.
 */
#region Using Directives


using Cyritia.Main.Order.ReportData.Invoices;
#endregion

namespace Cyritia.Main.Order.ReportData.Invoices.Lists
{
    public class DeliveryExternalFieldList : ReportDataListWithLookup<DeliveryExternalField>
    {
        #region Public Methods

        public override void Add(DeliveryExternalField itm)
        {
            itm.delivery = delivery;
            
            base.Add(itm);
        }
        #endregion //Public Methods

        #region Private Methods
        private readonly Delivery delivery;
        #endregion //Private Methods

        #region Constructors

        public DeliveryExternalFieldList(Delivery del)
        {
            delivery = del;
        }
        #endregion //Constructors
    }
}
