/*
 * Builds container rows for dispatch, adding the shipment-list factory that each
 * ContainerViewModel needs to the caller's subscription, model and parent.
 */
namespace Cyritia.Main.Order.DispatchV2.CacheData {
    public class ContainerViewModelFactory : IContainerViewModelFactory {
        private readonly Lazy<IShipmentListFactory> _dispatchV2ShipmentListFactory;

        public ContainerViewModelFactory(Lazy<IShipmentListFactory> dispatchV2ShipmentListFactory) {
            _dispatchV2ShipmentListFactory = dispatchV2ShipmentListFactory;
        }

        public ContainerViewModel Create(ResourceSubscription resourceSubscription, Common.CacheItems.SelectableItems.Container model, DispatchViewModel dispatchViewModel) {
            // The Lazy factory is created on the first Create call, and that same instance is then
            // shared by every row this factory builds.
            return new ContainerViewModel(_dispatchV2ShipmentListFactory.Value, resourceSubscription, model, dispatchViewModel);
        }
    }
}
