/*
 * Builds PriceListHelper instances, each bound to one Delivery and to the collaborators injected
 * here. Every collaborator except the cache arrives wrapped in Lazy, so none of them is resolved
 * when this factory is constructed. Each is resolved the first time Create reads its Value. After
 * that, every helper this factory builds receives the same resolved instances. The delivery is the
 * only thing that varies from one call to the next.
 */
using System;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Order.Data;
using Delivery = Cyritia.Main.Order.Data.Delivery;

namespace Cyritia.Main.Order
{
    public class PriceListHelperFactory : IPriceListHelperFactory
    {
        /// <summary>
        /// Because these are Lazy, none of these factories is built until the first Create call
        /// reads its Value.
        /// </summary>
        private readonly Lazy<ILooseItemTypeWrapperFactory> _looseItemTypeWrapperFactory;
        private readonly Lazy<ICapacityTypeWrapperFactory> _capacityTypeWrapperFactory;
        private readonly Lazy<IDeliveryOptionWrapperFactory> _deliveryOptionWrapperFactory;
        private readonly Lazy<IProductWrapperFactory> _productWrapperFactory;
        private readonly Lazy<IObservableCollectionExFactory> _observableCollectionExFactory;
        private readonly Lazy<IFilteredListFactory> _implementationV2FilteredListFactory;
        private readonly Lazy<IPriceListHelperTools> _priceListHelperTools;
        /// <summary>
        /// The cache is held directly rather than lazily, and every helper built here shares this
        /// same instance.
        /// </summary>
        private readonly ICache _cache;

        public PriceListHelperFactory(Lazy<ILooseItemTypeWrapperFactory> looseItemTypeWrapperFactory,
            Lazy<ICapacityTypeWrapperFactory> capacityTypeWrapperFactory,
            Lazy<IDeliveryOptionWrapperFactory> deliveryOptionWrapperFactory, Lazy<IProductWrapperFactory> productWrapperFactory, Lazy<IObservableCollectionExFactory> observableCollectionExFactory, Lazy<IFilteredListFactory> implementationV2FilteredListFactory, Lazy<IPriceListHelperTools> priceListHelperTools, ICache cache)
        {
            _looseItemTypeWrapperFactory = looseItemTypeWrapperFactory;
            _capacityTypeWrapperFactory = capacityTypeWrapperFactory;
            _deliveryOptionWrapperFactory = deliveryOptionWrapperFactory;
            _productWrapperFactory = productWrapperFactory;
            _observableCollectionExFactory = observableCollectionExFactory;
            _implementationV2FilteredListFactory = implementationV2FilteredListFactory;
            _priceListHelperTools = priceListHelperTools;
            _cache = cache;
        }

        /// <summary>
        /// Each call returns a new helper for the given delivery. The Lazy values it passes are the
        /// same instances on every call, since Lazy.Value caches its first result.
        /// </summary>
        public PriceListHelper Create(Delivery delivery)
        {
            return new PriceListHelper(_looseItemTypeWrapperFactory.Value, _capacityTypeWrapperFactory.Value, _deliveryOptionWrapperFactory.Value, _productWrapperFactory.Value, _observableCollectionExFactory.Value, _implementationV2FilteredListFactory.Value, _priceListHelperTools.Value, _cache, delivery);
        }
    }
}
