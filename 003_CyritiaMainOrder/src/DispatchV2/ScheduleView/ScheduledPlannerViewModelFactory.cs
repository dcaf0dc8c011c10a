/*
 * Creates ScheduledPlannerViewModel instances for a given DispatchViewModel. The scheduling,
 * collection view, resource list and shipment action dependencies are held as Lazy wrappers and
 * resolved at the first Create call, while the cache and global data are held directly. Every
 * planner it creates shares the same resolved dependencies; only the DispatchViewModel differs
 * between calls.
 */
using System;
using Cyritia.Main.Common;
using Cyritia.Main.Order.DispatchV2.Action;

namespace Cyritia.Main.Order.DispatchV2.ScheduleView
{
    public class ScheduledPlannerViewModelFactory : IScheduledPlannerViewModelFactory
    {
        private readonly Lazy<IScheduleDataFactory> _scheduleDataFactory;
        private readonly Lazy<IListCollectionViewSafeFactory> _listCollectionViewSafeFactory;
        private readonly Lazy<IResourceListViewModelFactory> _resourceListViewModelFactory;
        private readonly Lazy<IShipmentAction> _shipmentAction;
        private readonly ICache _cache;
        private readonly IGlobalData _globalData;

        public ScheduledPlannerViewModelFactory(
            Lazy<IScheduleDataFactory> scheduleDataFactory, 
            Lazy<IListCollectionViewSafeFactory> listCollectionViewSafeFactory,
            Lazy<IResourceListViewModelFactory> resourceListViewModelFactory,
            Lazy<IShipmentAction> shipmentAction,
            ICache cache,
            IGlobalData globalData) 
        {
            _scheduleDataFactory = scheduleDataFactory;
            _listCollectionViewSafeFactory = listCollectionViewSafeFactory;
            _resourceListViewModelFactory = resourceListViewModelFactory;
            _shipmentAction = shipmentAction;
            _cache = cache;
            _globalData = globalData;
        }
        
        public ScheduledPlannerViewModel Create(DispatchViewModel dispatchViewModel)
        {
            // Each call reads the Lazy values, which are built only on the first read, and returns
            // a new planner view model.
            return new ScheduledPlannerViewModel(_scheduleDataFactory.Value, _listCollectionViewSafeFactory.Value, _resourceListViewModelFactory.Value, _shipmentAction.Value, _cache, _globalData, dispatchViewModel);
        }
    }
}
