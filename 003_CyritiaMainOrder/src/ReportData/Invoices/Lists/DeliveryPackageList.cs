/*
 * A list of packages owned by one Delivery. Add sets each package's Delivery before the base Add.
 * Unlike the expense list, it calls no Associate step.
 */
#region Using Directives


using Cyritia.Main.Order.ReportData.Invoices;
#endregion

namespace Cyritia.Main.Order.ReportData.Invoices.Lists
{
    public class DeliveryPackageList : ReportDataListWithLookup<DeliveryPackage>
    {
        #region Public Methods

        public override void Add(DeliveryPackage itm)
        {
            itm.Delivery = mDelivery;
            
            base.Add(itm);
        }
        #endregion //Public Methods

        #region Private Methods
        private readonly Delivery mDelivery;
        #endregion //Private Methods

        #region Constructors

        public DeliveryPackageList(Delivery del)
        {
            mDelivery = del;
        }
        #endregion //Constructors
    }
}
