/*
 * Shipments of one Delivery. Add sets each shipment's Delivery, then calls Associate, then the
 * base Add. ActiveItems returns a new plain List on every read, so changing that result does not
 * change this list.
 */
#region Using Directives

using System.Collections.Generic;
using Cyritia.Main.Order.ReportData.Invoices;
#endregion

namespace Cyritia.Main.Order.ReportData.Invoices.Lists
{
    public class DeliveryShipmentList : ReportDataListWithLookup<DeliveryShipment>
    {
        #region Public Methods

        public override void Add(DeliveryShipment itm)
        {
            itm.Delivery = mDelivery;
            itm.Associate();
            
            base.Add(itm);
        }
        #endregion //Public Methods

        #region Public Properties
        public List<DeliveryShipment> ActiveItems
        {
            get
            {
                List<DeliveryShipment> retVal = new List<DeliveryShipment>();
                foreach (DeliveryShipment itm in this)
                {
                    // Skips null entries and trashed shipments. For example, three shipments with
                    // one trashed give two.
                    if (itm != null && !itm.SHI_Trashed)
                        retVal.Add(itm);
                }
                return retVal;
            }
        }
        #endregion //Public Properties

        #region Private Methods
        private readonly Delivery mDelivery;
        #endregion //Private Methods

        #region Constructors

        public DeliveryShipmentList(Delivery del)
        {
            mDelivery = del;
        }
        #endregion //Constructors
    }
}
