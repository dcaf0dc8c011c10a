#region Using Directives


using Cyritia.Main.Order.ReportData.Invoices;
#endregion

namespace Cyritia.Main.Order.ReportData.Invoices.Lists
{
    /// <summary>
    /// Collection of products for one delivery; each added product is linked to that delivery.
    /// </summary>
    public class DeliveryProductList : ReportDataListWithLookup<DeliveryProduct>
    {
        #region Public Methods

        /// <summary>
        /// Overwrites the product's delivery with this list's delivery, replacing any earlier
        /// owner.
        /// </summary>
        public override void Add(DeliveryProduct itm)
        {
            itm.Delivery = mDelivery;
            
            base.Add(itm);
        }
        #endregion //Public Methods

        #region Private Methods
        private readonly Delivery mDelivery;
        #endregion //Private Methods

        #region Constructors

        public DeliveryProductList(Delivery del)
        {
            mDelivery = del;
        }
        #endregion //Constructors
    }
}
