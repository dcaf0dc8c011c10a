/*
 * Builds CreditUnitCreator instances from injected dependencies. The price factory, shipment
 * action and delivery helper are held as Lazy wrappers and resolved through Value only on the
 * first Create call; later calls reuse the same resolved instances. The data sources, logger and
 * cache pass straight through. Each Create returns a new creator with its own cancellation,
 * progress and lock state.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Order.DispatchV2.Action;
using Cyritia.Main.Order.Price;
using Cyritia.Main.Order.ResourceCrediting;
using Cyritia.Main.Server.Interfaces.Economy.SupplierBills;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.ResourceCrediting
{
    public class CreditUnitCreatorFactory : ICreditUnitCreatorFactory
    {
        /// <summary>
        /// Lazy defers resolving these three services until a creator is actually built.
        /// </summary>
        private readonly Lazy<IResourcePriceFactory> _priceResourcePriceFactory;
        private readonly IResourceCrediting _resourceCreditingDataSource;
        private readonly IOrderDataStructure _orderDataStructureDataSource;
        private readonly ICyritiaLogger _cyritiaLogger;
        private readonly Lazy<IShipmentAction> _shipmentAction;
        private readonly Lazy<IDeliveryHelper> _deliveryHelper;
        private readonly ICache _cache;

        public CreditUnitCreatorFactory(
            Lazy<IResourcePriceFactory> priceResourcePriceFactory,
            IResourceCrediting resourceCreditingDataSource,
            IOrderDataStructure orderDataStructureDataSource,
            ICyritiaLogger cyritiaLogger,
            Lazy<IShipmentAction> shipmentAction,
            Lazy<IDeliveryHelper> deliveryHelper,
            ICache cache)
        {
            _priceResourcePriceFactory = priceResourcePriceFactory;
            _resourceCreditingDataSource = resourceCreditingDataSource;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            _cyritiaLogger = cyritiaLogger;
            _shipmentAction = shipmentAction;
            _deliveryHelper = deliveryHelper;
            _cache = cache;
        }

        /// <summary>
        /// The factory keeps no reference to the returned creator, so disposing it is left to the
        /// caller.
        /// </summary>
        public CreditUnitCreator Create()
        {
            return new CreditUnitCreator(
                _priceResourcePriceFactory.Value,
                _resourceCreditingDataSource,
                _orderDataStructureDataSource,
                _cyritiaLogger,
                _shipmentAction.Value,
                _deliveryHelper.Value,
                _cache
            );
        }
    }
}
