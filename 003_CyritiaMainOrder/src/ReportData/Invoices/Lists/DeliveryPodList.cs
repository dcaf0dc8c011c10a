/*
 * A list of proof-of-delivery items owned by one Delivery. Add sets each item's Delivery before
 * the base Add, and calls no Associate step.
 */
#region Using Directives


using Cyritia.Main.Order.ReportData.Invoices;
#endregion

namespace Cyritia.Main.Order.ReportData.Invoices.Lists
{
    public class DeliveryPodList : ReportDataListWithLookup<DeliveryPod>
    {
        #region Public Methods

        public override void Add(DeliveryPod itm)
        {
            itm.Delivery = mDelivery;
            
            base.Add(itm);
        }
        #endregion //Public Methods

        #region Private Methods
        private readonly Delivery mDelivery;
        #endregion //Private Methods

        #region Constructors

        public DeliveryPodList(Delivery del)
        {
            mDelivery = del;
        }
        #endregion //Constructors
    }
}
