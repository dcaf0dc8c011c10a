/*
 * Creates ConsignedAddress objects for a delivery, supplying the address-related dependencies
 * their constructors need. The logger, cache, address data source and order data structure are
 * held directly. Seven factories are wrapped in Lazy and their values are read on every Create, so
 * each is resolved at the first Create and shared by all addresses built afterwards. The two
 * Create overloads mirror the two ConsignedAddress constructors, with or without the from and to
 * shipments.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Order.Data.AutoComplete;
using Cyritia.Main.Order.Lists;
using Cyritia.Main.Server.Interfaces.Addresses;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Data
{
    public class ConsignedAddressFactory : IConsignedAddressFactory
    {
        private readonly Lazy<IResourceCreditingUnitListFactory> _resourceCreditingUnitListFactory;
        private readonly ICache _cache;
        private readonly ICyritiaLogger _cyritiaLogger;
        /// <summary>
        /// Held directly and handed unchanged to every created address, like the cache and logger.
        /// </summary>
        private readonly IAddress _addressDataSource;
        private readonly Lazy<IObservableCollectionExFactory> _observableCollectionExFactory;
        private readonly Lazy<IAutoCompleteProviderAddressFactory> _autoCompleteProviderAddressFactory;
        private readonly Lazy<IResourceCreditingUnitFactory> _resourceCreditingUnitFactory;
        private readonly Lazy<IFilteredListFactory> _implementationV2FilteredListFactory;
        private readonly Lazy<IListBaseFactory> _listBaseFactory;
        private readonly Lazy<IAddressFactory> _dataAddressFactory;
        /// <summary>
        /// Every address from this factory shares this one order data structure instance.
        /// </summary>
        private readonly IOrderDataStructure _orderDataStructureDataSource;

        /// <summary>
        /// The constructor only stores its arguments and reads no Lazy value, so building the
        /// factory resolves none of the wrapped factories.
        /// </summary>
        public ConsignedAddressFactory(
                Lazy<IResourceCreditingUnitListFactory> resourceCreditingUnitListFactory,
                ICache cache,
                ICyritiaLogger cyritiaLogger,
                IAddress addressDataSource,
                Lazy<IObservableCollectionExFactory> observableCollectionExFactory,
                Lazy<IAutoCompleteProviderAddressFactory> autoCompleteProviderAddressFactory,
                Lazy<IResourceCreditingUnitFactory> resourceCreditingUnitFactory,
                Lazy<IFilteredListFactory> implementationV2FilteredListFactory,
                Lazy<IListBaseFactory> listBaseFactory,
                Lazy<IAddressFactory> dataAddressFactory,
                IOrderDataStructure orderDataStructureDataSource)
        {
            _resourceCreditingUnitListFactory = resourceCreditingUnitListFactory;
            _cache = cache;
            _cyritiaLogger = cyritiaLogger;
            _addressDataSource = addressDataSource;
            _observableCollectionExFactory = observableCollectionExFactory;
            _autoCompleteProviderAddressFactory = autoCompleteProviderAddressFactory;
            _resourceCreditingUnitFactory = resourceCreditingUnitFactory;
            _implementationV2FilteredListFactory = implementationV2FilteredListFactory;
            _listBaseFactory = listBaseFactory;
            _dataAddressFactory = dataAddressFactory;
            _orderDataStructureDataSource = orderDataStructureDataSource;
        }

        /// <summary>
        /// The arguments follow the ConsignedAddress constructor's order, which differs from the
        /// base Address order. Any reordering has to match that signature. No shipments are passed
        /// in this overload.
        /// </summary>
        public ConsignedAddress Create(Delivery parent)
        {
            return new ConsignedAddress(
                            _resourceCreditingUnitListFactory.Value,
                            _cache,
                            _cyritiaLogger,
                            _addressDataSource,
                            _observableCollectionExFactory.Value,
                            _autoCompleteProviderAddressFactory.Value,
                            _resourceCreditingUnitFactory.Value,
                            _implementationV2FilteredListFactory.Value,
                            _listBaseFactory.Value,
                            _dataAddressFactory.Value,
                            _orderDataStructureDataSource,
                            parent);
        }

        /// <summary>
        /// Same dependencies as the single-argument overload, plus the from and to shipments, which
        /// the address assigns after its base construction.
        /// </summary>
        public ConsignedAddress Create(Delivery parent, Shipment shipmentFrom, Shipment shipmentTo)
        {
            return new ConsignedAddress(
                           _resourceCreditingUnitListFactory.Value,
                           _cache,
                           _cyritiaLogger,
                           _addressDataSource,
                           _observableCollectionExFactory.Value,
                           _autoCompleteProviderAddressFactory.Value,
                           _resourceCreditingUnitFactory.Value,
                           _implementationV2FilteredListFactory.Value,
                           _listBaseFactory.Value,
                           _dataAddressFactory.Value,
                           _orderDataStructureDataSource,
                           parent,
                           shipmentFrom,
                           shipmentTo);
        }
    }
}
