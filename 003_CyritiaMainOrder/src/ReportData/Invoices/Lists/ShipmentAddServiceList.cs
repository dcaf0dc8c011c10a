/*
 * Add-service items owned by one DeliveryShipment. Add sets each item's Shipment to that owning
 * shipment before the base Add.
 */
#region Using Directives


using Cyritia.Main.Order.ReportData.Invoices;
#endregion

namespace Cyritia.Main.Order.ReportData.Invoices.Lists
{
    public class ShipmentAddServiceList : ReportDataListWithLookup<DeliveryAddService>
    {
        #region Public Methods

        public override void Add(DeliveryAddService itm)
        {
            itm.Shipment = _shipment;
            
            base.Add(itm);
        }
        #endregion //Public Methods

        #region Private Methods
        private readonly DeliveryShipment _shipment;
        #endregion //Private Methods

        #region Constructors

        public ShipmentAddServiceList(DeliveryShipment shi)
        {
            _shipment = shi;
        }
        #endregion //Constructors
    }
}
