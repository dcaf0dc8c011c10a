/*
 * Builds a FerriesViewModel for a given DispatchViewModel from services supplied by the container.
 * Most services are held as Lazy wrappers, so none is resolved until Create first reads its Value.
 * The logger, cache and global data are held directly. Lazy<T>.Value returns the same instance on
 * every later read, so all view models made by one factory instance share those services and
 * differ only in the dispatch view model passed in.
 */
using System;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Order.DispatchV2.Action;
using Cyritia.Main.Order.DispatchV2.DatabaseData;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.DispatchV2
{
    public class FerriesViewModelFactory : IFerriesViewModelFactory
    {
        /// <summary>
        /// Lazy wrappers delay resolving each factory or helper until the first Create, which keeps
        /// building this factory cheap.
        /// </summary>
        private readonly Lazy<IListCollectionViewSafeFactory> _listCollectionViewSafeFactory;
        private readonly Lazy<IFerryBookingResourceViewModelFactory> _ferryBookingResourceViewModelFactory;
        private readonly Lazy<IDeliveryFactory> _dataOrderDeliveryFactory;
        private readonly Lazy<IFerryBookingViewModelFactory> _ferryBookingViewModelFactory;
        private readonly Lazy<IFilteredListFactory> _implementationV2FilteredListFactory;
        private readonly Lazy<IObservableCollectionExFactory> _observableCollectionExFactory;
        private readonly ICyritiaLogger _cyritiaLogger;
        private readonly Lazy<IFerryAction> _ferryAction;
        private readonly Lazy<IDeliveryHelper> _deliveryHelper;
        private readonly ICache _cache;
        private readonly IGlobalData _globalData;

        /// <summary>
        /// Only stores the wrappers and never reads Value, so no lazy dependency is built here.
        /// </summary>
        public FerriesViewModelFactory(
            Lazy<IListCollectionViewSafeFactory> listCollectionViewSafeFactory, 
            Lazy<IFerryBookingResourceViewModelFactory> ferryBookingResourceViewModelFactory, 
            Lazy<IDeliveryFactory> dataOrderDeliveryFactory, 
            Lazy<IFerryBookingViewModelFactory> ferryBookingViewModelFactory, 
            Lazy<IFilteredListFactory> implementationV2FilteredListFactory, 
            Lazy<IObservableCollectionExFactory> observableCollectionExFactory, 
            ICyritiaLogger cyritiaLogger, 
            Lazy<IFerryAction> ferryAction, 
            Lazy<IDeliveryHelper> deliveryHelper, 
            ICache cache, 
            IGlobalData globalData)
        {
            _listCollectionViewSafeFactory = listCollectionViewSafeFactory;
            _ferryBookingResourceViewModelFactory = ferryBookingResourceViewModelFactory;
            _dataOrderDeliveryFactory = dataOrderDeliveryFactory;
            _ferryBookingViewModelFactory = ferryBookingViewModelFactory;
            _implementationV2FilteredListFactory = implementationV2FilteredListFactory;
            _observableCollectionExFactory = observableCollectionExFactory;
            _cyritiaLogger = cyritiaLogger;
            _ferryAction = ferryAction;
            _deliveryHelper = deliveryHelper;
            _cache = cache;
            _globalData = globalData;
        }

        /// <summary>
        /// Reading each Value here builds any dependency not yet resolved, so an error while
        /// resolving one comes out of the first Create call rather than out of the constructor. The
        /// dispatchViewModel goes last, after the shared services, matching the FerriesViewModel
        /// constructor order.
        /// </summary>
        public FerriesViewModel Create(DispatchViewModel dispatchViewModel)
        {
            return new FerriesViewModel(
                _listCollectionViewSafeFactory.Value,
                _ferryBookingResourceViewModelFactory.Value,
                _dataOrderDeliveryFactory.Value,
                _ferryBookingViewModelFactory.Value,
                _implementationV2FilteredListFactory.Value,
                _observableCollectionExFactory.Value,
                _cyritiaLogger, 
                _ferryAction.Value,
                _deliveryHelper.Value,
                _cache,
                _globalData,
                dispatchViewModel);
        }
    }
}
