/*
 * A list of expenses owned by one Delivery. Add sets each item's Delivery, then calls Associate,
 * then the base Add.
 */
#region Using Directives

using Cyritia.Main.Order.ReportData.Invoices;
#endregion

namespace Cyritia.Main.Order.ReportData.Invoices.Lists
{
    public class DeliveryExpenseList : ReportDataListWithLookup<DeliveryExpense>
    {
        #region Public Methods

        public override void Add(DeliveryExpense itm)
        {
            itm.Delivery = mDelivery;
            // Associate runs after Delivery is assigned and before the item is in the list.
            itm.Associate();
            
            base.Add(itm);
        }
        #endregion //Public Methods

        #region Private Methods
        private readonly Delivery mDelivery;
        #endregion //Private Methods

        #region Constructors

        public DeliveryExpenseList(Delivery del)
        {
            mDelivery = del;
        }
        #endregion //Constructors
    }
}
