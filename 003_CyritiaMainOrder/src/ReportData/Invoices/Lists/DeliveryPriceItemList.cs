/*
 * Price items for one Delivery, with filtered views. Add sets Delivery only when this list has
 * one, so a list built with null keeps whatever Delivery the item already had. It then calls
 * Associate and the base Add. Each Excluding property builds a new list on every read and copies
 * items in through this Add, so Associate runs again for every copied item.
 */
#region Using Directives


using Cyritia.Main.Order.ReportData.Invoices;
#endregion

namespace Cyritia.Main.Order.ReportData.Invoices.Lists
{
    public class DeliveryPriceItemList : ReportDataListWithLookup<DeliveryPriceItem>
    {
        #region Public Methods

        public override void Add(DeliveryPriceItem itm)
        {
            // Leaves an item's existing Delivery alone when the list was built without one.
            if (mDelivery != null)
                itm.Delivery = mDelivery;

            itm.Associate();

            base.Add(itm);
        }
        #endregion //Public Methods

        #region Public Properties
        
        public DeliveryPriceItemList ExcludingNoPrice
        {
            get
            {
                DeliveryPriceItemList retval = new DeliveryPriceItemList(mDelivery);
                foreach (DeliveryPriceItem dpi in this)
                {
                    // Keeps only customer totals strictly above zero. For prices 0, -5 and 12,
                    // only the 12 item is kept.
                    if (dpi.TotalPrice_Customer > 0)
                        retval.Add(dpi);
                }
                return retval;
            }
        }

        public DeliveryPriceItemList ExcludingSubItems
        {
            get
            {
                DeliveryPriceItemList retval = new DeliveryPriceItemList(mDelivery);
                foreach (DeliveryPriceItem dpi in this)
                {
                    // Keeps only items that are not sub-items. Because each result is a
                    // DeliveryPriceItemList, views can be chained, as in
                    // ExcludingSubItems.ExcludingNoPrice.
                    if (dpi.IsSubItem == false)
                        retval.Add(dpi);
                }
                return retval;
            }
        }

        public DeliveryPriceItemList ExcludingAutomatic
        {
            get
            {
                DeliveryPriceItemList retval = new DeliveryPriceItemList(mDelivery);
                foreach (DeliveryPriceItem dpi in this)
                {
                    // Despite the property names, ExcludingAutomatic keeps the non-automatic items
                    // and ExcludingNotAutomatic keeps the automatic ones.
                    if (dpi.PIT_Automatic == false)
                        retval.Add(dpi);
                }
                return retval;
            }
        }

        public DeliveryPriceItemList ExcludingNotAutomatic
        {
            get
            {
                DeliveryPriceItemList retval = new DeliveryPriceItemList(mDelivery);
                foreach (DeliveryPriceItem dpi in this)
                {
                    if (dpi.PIT_Automatic == true)
                        retval.Add(dpi);
                }
                return retval;
            }
        }

        #endregion //Public Properties

        #region Private Methods
        private readonly Delivery mDelivery;
        #endregion //Private Methods

        #region Constructors

        public DeliveryPriceItemList(Delivery del)
        {
            mDelivery = del;
        }
        #endregion //Constructors
    }
}
