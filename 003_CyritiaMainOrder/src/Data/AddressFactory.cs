/*
 * Creates Address objects by handing each one this factory, the resolved factory dependencies and
 * the shared services the factory was built with. The factory-type dependencies arrive as Lazy
 * wrappers and are resolved only when Create first reads their Value. The data source, logger,
 * cache and order data structure are stored directly. The parameterless Create builds an address
 * with no parent; the other overload ties it to a Delivery, with optional from and to shipments
 * and an optional model.
 */
using Microsoft.Extensions.DependencyInjection;
using Cyritia.Main.Common;
using Cyritia.Main.Order.Data.AutoComplete;
using Cyritia.Main.Order.Lists;
using Cyritia.Main.Server.Interfaces.Addresses;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Data
{
    /// <summary>
    /// Holds no per-address state, so one instance can serve any number of Create calls.
    /// </summary>
    public class AddressFactory : IAddressFactory
    {
        /// <summary>
        /// Each Lazy resolves its factory on the first Value access and returns that same instance
        /// for every later address.
        /// </summary>
        private readonly Lazy<IResourceCreditingUnitListFactory> _resourceCreditingUnitListFactory;
        private readonly Lazy<IListBaseFactory> _listBaseFactory;
        private readonly Lazy<Cyritia.Main.Common.CacheItems.ImplementationV2.IFilteredListFactory> _implementationV2FilteredListFactory;
        private readonly Lazy<IResourceCreditingUnitFactory> _resourceCreditingUnitFactory;
        private readonly Lazy<IAutoCompleteProviderAddressFactory> _autoCompleteProviderAddressFactory;
        private readonly Lazy<IObservableCollectionExFactory> _observableCollectionExFactory;
        /// <summary>
        /// These services are stored directly rather than lazily, and every address created shares
        /// the same instances.
        /// </summary>
        private readonly IAddress _addressDataSource;
        private readonly ICyritiaLogger _cyritiaLogger;
        private readonly Cyritia.Main.Common.ICache _cache;
        private readonly Cyritia.Main.Server.Interfaces.Orders.IOrderDataStructure _orderDataStructureDataSource;

        public AddressFactory(Lazy<IResourceCreditingUnitListFactory> resourceCreditingUnitListFactory,
                              Lazy<Cyritia.Main.Order.Lists.IListBaseFactory> listBaseFactory,
                              Lazy<Cyritia.Main.Common.CacheItems.ImplementationV2.IFilteredListFactory> implementationV2FilteredListFactory, 
                              Lazy<IResourceCreditingUnitFactory> resourceCreditingUnitFactory,
                              Lazy<IAutoCompleteProviderAddressFactory> autoCompleteProviderAddressFactory,
                              Lazy<IObservableCollectionExFactory> observableCollectionExFactory,
                              IAddress addressDataSource,
                              ICyritiaLogger cyritiaLogger,
                              Cyritia.Main.Common.ICache cache,
                              Cyritia.Main.Server.Interfaces.Orders.IOrderDataStructure orderDataStructureDataSource)
        {
            this._resourceCreditingUnitListFactory = resourceCreditingUnitListFactory;
            _listBaseFactory = listBaseFactory;
            _implementationV2FilteredListFactory = implementationV2FilteredListFactory;
            _resourceCreditingUnitFactory = resourceCreditingUnitFactory;
            _autoCompleteProviderAddressFactory = autoCompleteProviderAddressFactory;
            _observableCollectionExFactory = observableCollectionExFactory;
            _addressDataSource = addressDataSource;
            _cyritiaLogger = cyritiaLogger;
            _cache = cache;
            this._orderDataStructureDataSource = orderDataStructureDataSource;
        }

        public Address Create()
        {            
            // Passes itself as the address factory, so each Address receives the factory that
            // built it.
            return new Address(_resourceCreditingUnitListFactory.Value,
                               this,
                               _listBaseFactory.Value,
                               _implementationV2FilteredListFactory.Value,
                               _resourceCreditingUnitFactory.Value,
                               _autoCompleteProviderAddressFactory.Value,
                               _observableCollectionExFactory.Value,
                               _addressDataSource,
                               _cyritiaLogger,
                               _cache,
                               _orderDataStructureDataSource);
        }

        /// <summary>
        /// Takes the same dependencies as the parameterless Create, followed by the parent
        /// delivery, the optional shipments and the model. All of these are passed through without
        /// checks.
        /// </summary>
        public Address Create(Delivery parent, Shipment shipmentFrom = null, Shipment shipmentTo = null, Cyritia.Main.Model.Order.Address model = null)
        {
            return new Address(_resourceCreditingUnitListFactory.Value,
                               this, 
                               _listBaseFactory.Value,
                               _implementationV2FilteredListFactory.Value,
                               _resourceCreditingUnitFactory.Value, 
                               _autoCompleteProviderAddressFactory.Value,
                               _observableCollectionExFactory.Value,
                               _addressDataSource,
                               _cyritiaLogger,
                               _cache,
                               _orderDataStructureDataSource,
                               parent,
                               shipmentFrom,
                               shipmentTo,
                               model);
        }
    }
}
