/*
 * Builds ShipmentsAndContainersViewModelList instances for a given row collection and container
 * type, supplying the row factory and logger they need.
 */
using System;

namespace Cyritia.Main.Order.DispatchV2.ShipmentsView
{
    public class ShipmentsAndContainersViewModelListFactory : IShipmentsAndContainersViewModelListFactory
    {
        private readonly Lazy<IShipmentRowViewModelFactory> _shipmentRowViewModelFactory;
        private readonly Utility.ICyritiaLogger _cyritiaLogger;

        public ShipmentsAndContainersViewModelListFactory(Lazy<IShipmentRowViewModelFactory> shipmentRowViewModelFactory, Utility.ICyritiaLogger cyritiaLogger)
        {
            _shipmentRowViewModelFactory = shipmentRowViewModelFactory;
            _cyritiaLogger = cyritiaLogger;
        }

        public ShipmentsAndContainersViewModelList Create(Common.ObservableCollectionEx<ShipmentRowViewModel> items, ShipmentRowViewModel.ContainerTypes type)
        {
            // The row factory is resolved through Lazy on the first Create call, and every later
            // list receives that same instance.
            return new ShipmentsAndContainersViewModelList(_shipmentRowViewModelFactory.Value, _cyritiaLogger, items, type);
        }
    }
}
