/*
 * Creates QueueItemViewModel instances in one of two ways: from a resource, whose office, vehicle
 * type, region and queue zone select the group, or from those ids given directly. The
 * shipment-list, helper and collection factories are held as Lazy and resolved at the first
 * Create, while the cache is passed on as it is. Both overloads give the new item the same
 * dependencies, so a group built either way gets its Key and Name from the same helper and
 * lookups.
 */
using Cyritia.Main.Common;
using System;

namespace Cyritia.Main.Order.DispatchV2.CacheData
{
    public class QueueItemViewModelFactory
        : IQueueItemViewModelFactory
    {
        private readonly Lazy<IShipmentListFactory> _dispatchV2ShipmentListFactory;
        private readonly Lazy<IQueueItemViewModelHelperFactory> _queueItemViewModelHelperFactory;
        private readonly Lazy<IObservableCollectionExFactory> _observableCollectionExFactory;
        private readonly ICache _cache;

        public QueueItemViewModelFactory(
            Lazy<IShipmentListFactory> dispatchV2ShipmentListFactory,
            Lazy<IQueueItemViewModelHelperFactory> queueItemViewModelHelperFactory,
            Lazy<IObservableCollectionExFactory> observableCollectionExFactory,
            ICache cache)
        {
            _dispatchV2ShipmentListFactory = dispatchV2ShipmentListFactory;
            _queueItemViewModelHelperFactory = queueItemViewModelHelperFactory;
            _observableCollectionExFactory = observableCollectionExFactory;
            _cache = cache;
        }

        public QueueItemViewModel Create(
            ResourceSubscription resourceSubscription,
            DispatchViewModel dispatchViewModel,
            VehicleDriverResourceBaseViewModel resource)
        {
            // From an existing resource; the queue item copies the resource's ids once and does
            // not follow later changes to them.
            return new QueueItemViewModel(
                _dispatchV2ShipmentListFactory.Value,
                _queueItemViewModelHelperFactory.Value,
                _observableCollectionExFactory.Value,
                _cache,
                resourceSubscription,
                dispatchViewModel,
                resource);
        }

        public QueueItemViewModel Create(
            ResourceSubscription resourceSubscription,
            DispatchViewModel dispatchViewModel,
            int OFF_Id,
            int? VHT_Id,
            int? REG_Id,
            int? GZO_Id)
        {
            // From explicit ids; a null id becomes a placeholder name, and 0 in the key, for each
            // grouping the office enables.
            return new QueueItemViewModel(
                _dispatchV2ShipmentListFactory.Value,
                _queueItemViewModelHelperFactory.Value,
                _observableCollectionExFactory.Value,
                _cache,
                resourceSubscription,
                dispatchViewModel,
                OFF_Id,
                VHT_Id,
                REG_Id,
                GZO_Id);
        }
    }
}
