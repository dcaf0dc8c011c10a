/*
 * Creates ShipmentRowViewModel rows for a shipment, container type and dispatch window, passing
 * each row the logger injected into this factory.
 */
namespace Cyritia.Main.Order.DispatchV2.ShipmentsView
{
    public class ShipmentRowViewModelFactory : IShipmentRowViewModelFactory
    {
        private readonly Utility.ICyritiaLogger _cyritiaLogger;

        public ShipmentRowViewModelFactory(Utility.ICyritiaLogger cyritiaLogger)
        {
            _cyritiaLogger = cyritiaLogger;
        }

        public ShipmentRowViewModel Create(DatabaseData.ShipmentViewModel shipment, ShipmentRowViewModel.ContainerTypes containerType, DispatchWindowViewModel window)
        {
            return new ShipmentRowViewModel(_cyritiaLogger, shipment, containerType, window);
        }
    }
}
