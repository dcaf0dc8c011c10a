/*
 * A list of options owned by one Delivery. Add sets each option's Delivery before the base Add.
 * Unlike the expense list, it calls no Associate step.
 */
#region Using Directives

using Cyritia.Main.Order.ReportData.Invoices;
#endregion

namespace Cyritia.Main.Order.ReportData.Invoices.Lists
{
    public class DeliveryOptionList : ReportDataListWithLookup<DeliveryOption>
    {
        #region Public Methods

        public override void Add(DeliveryOption itm)
        {
            itm.Delivery = mDelivery;
            
            base.Add(itm);
        }
        #endregion //Public Methods

        #region Private Methods
        private readonly Delivery mDelivery;
        #endregion //Private Methods

        #region Constructors

        public DeliveryOptionList(Delivery del)
        {
            mDelivery = del;
        }
        #endregion //Constructors
    }
}
