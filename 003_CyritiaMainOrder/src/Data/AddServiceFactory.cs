/*
 * Builds AddService objects. Each one gets the shared logger and cache, the values of four lazily
 * resolved factories and an order data source obtained by invoking a delegate. It also gets this
 * factory itself, so an AddService can create further AddService objects. The two Create overloads
 * differ only in whether a parent Delivery and an optional PriceAddService model are passed on.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Order.Lists;
using Cyritia.Main.Order.Price;
using Cyritia.Main.Order.Price.PriceContainers;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Data
{
    public class AddServiceFactory : IAddServiceFactory
    {
        /// <summary>
        /// The four factories are wrapped in Lazy. Each is resolved on the first Create that reads
        /// its Value, and that same instance is reused by later calls.
        /// </summary>
        private readonly Lazy<IResourceCreditingUnitListFactory> _resourceCreditingUnitListFactory;
        private readonly Lazy<IResourcePriceFactory> _priceResourcePriceFactory;
        private readonly Lazy<IResourceCreditingUnitFactory> _resourceCreditingUnitFactory;
        private readonly Lazy<IAddServicePriceContainerFactory> _addServicePriceContainerFactory;
        /// <summary>
        /// This delegate is invoked again on every Create rather than kept as one stored instance,
        /// so each AddService gets whatever the delegate returns at that moment.
        /// </summary>
        private readonly Func<IOrderDataStructure> _orderDataStructureDataSource;
        private readonly ICyritiaLogger _cyritiaLogger;
        private readonly ICache _cache;

        public AddServiceFactory(Lazy<IResourceCreditingUnitListFactory> resourceCreditingUnitListFactory, Lazy<IResourcePriceFactory> priceResourcePriceFactory, Lazy<IResourceCreditingUnitFactory> resourceCreditingUnitFactory, Lazy<IAddServicePriceContainerFactory> addServicePriceContainerFactory, Func<IOrderDataStructure> orderDataStructureDataSource, ICyritiaLogger cyritiaLogger, ICache cache)
        {
            _resourceCreditingUnitListFactory = resourceCreditingUnitListFactory;
            _priceResourcePriceFactory = priceResourcePriceFactory;
            _resourceCreditingUnitFactory = resourceCreditingUnitFactory;
            _addServicePriceContainerFactory = addServicePriceContainerFactory;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            _cyritiaLogger = cyritiaLogger;
            _cache = cache;
        }

        public AddService Create()
        {
            return new AddService(_resourceCreditingUnitListFactory.Value, _priceResourcePriceFactory.Value, this, _resourceCreditingUnitFactory.Value, _addServicePriceContainerFactory.Value, _orderDataStructureDataSource(), _cyritiaLogger, _cache);
        }

        public AddService Create(Delivery parent, PriceAddService? model = null)
        {
            return new AddService(_resourceCreditingUnitListFactory.Value, _priceResourcePriceFactory.Value, this, _resourceCreditingUnitFactory.Value, _addServicePriceContainerFactory.Value, _orderDataStructureDataSource(), _cyritiaLogger, _cache, parent, model);
        }
    }
}
