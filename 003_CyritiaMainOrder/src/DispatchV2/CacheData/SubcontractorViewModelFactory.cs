/*
 * Creates SubcontractorViewModel instances that combine the per-call subscription, subcontractor
 * and dispatch view model with the shared cache and the lazily resolved shipment list factory.
 */
using System;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model;
using Subcontractor = Cyritia.Main.Common.CacheItems.SelectableItems.Subcontractor;

namespace Cyritia.Main.Order.DispatchV2.CacheData
{
    public class SubcontractorViewModelFactory : ISubcontractorViewModelFactory
    {
        private readonly Lazy<IShipmentListFactory> _dispatchV2ShipmentListFactory;
        private readonly ICache _cache;

        public SubcontractorViewModelFactory(
            Lazy<IShipmentListFactory> dispatchV2ShipmentListFactory,
            ICache cache)
        {
            _dispatchV2ShipmentListFactory = dispatchV2ShipmentListFactory;
            _cache = cache;
        }

        /// <summary>
        /// The subcontractor parameter is the cache item type aliased above, not a model type. The
        /// shipment list factory is resolved on the first call and reused afterwards.
        /// </summary>
        public SubcontractorViewModel Create(ResourceSubscription resourceSubscription, Subcontractor model, DispatchViewModel dispatchViewModel)
        {
            return new SubcontractorViewModel(
                _dispatchV2ShipmentListFactory.Value,
                _cache,
                resourceSubscription,
                model,
                dispatchViewModel);
        }
    }
}
