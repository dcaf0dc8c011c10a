/*
 * Builds a new DispatchViewModel on each Create call from a fixed set of collaborators injected
 * once into the constructor. Most collaborators arrive as Lazy wrappers and are resolved only when
 * Create reads their Value. The data source, logger, message service, cache, user office setting
 * and global data are held directly. Because a Lazy returns the same instance once it has been
 * created, every view model built by one factory instance shares the same resolved factories. The
 * short Create overload forwards to the long one with the stored global data and office setting,
 * and the long one lets a caller supply its own for a single view model.
 */
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.ClientUtil;
using Cyritia.Main.Common;
using Cyritia.Main.Message.Server.Library;
using System;
using System.Collections.Generic;
using Cyritia.Main.Order.DispatchV2.Action;
using Cyritia.Main.Order.DispatchV2.ConsignmentsView;
using Cyritia.Main.Order.DispatchV2.DatabaseData;
using Cyritia.Main.Order.DispatchV2.DeliveryData;
using Cyritia.Main.Order.DispatchV2.Filter;
using Cyritia.Main.Order.DispatchV2.Map;
using Cyritia.Main.Order.DispatchV2.ScheduleView;
using Cyritia.Main.Order.DispatchV2.ShipmentsView;
using Cyritia.Main.Order.DispatchV2.Suggestions;
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.Utility;
using Cyritia.Main.Order.Data;

namespace Cyritia.Main.Order.DispatchV2
{
    /// <summary>
    /// Keeps no per-view state: every field is assigned once in the constructor and only read
    /// afterwards, so one instance can serve any number of Create calls.
    /// </summary>
    public class DispatchViewModelFactory : IDispatchViewModelFactory
    {
        /// <summary>
        /// Each Lazy field defers creating its dependency until Create first reads Value. From then
        /// on Lazy returns that same instance, so every DispatchViewModel built here receives the
        /// shared object rather than a fresh one.
        /// </summary>
        private readonly Lazy<IETAOverviewViewModelFactory> _eTAOverviewViewModelFactory;
        private readonly Lazy<IListCollectionViewSafeFactory> _listCollectionViewSafeFactory;
        private readonly Lazy<IDispatchWindowPaneViewModelFactory> _dispatchWindowPaneViewModelFactory;
        private readonly Lazy<IConsignmentsViewModelFactory> _consignmentsViewModelFactory;
        private readonly Lazy<IOfficeAndIdLookupObservableCollectionFactory> _officeAndIdLookupObservableCollectionFactory;
        private readonly Lazy<ISuggestionCalculatorFactory> _suggestionCalculatorFactory;
        /// <summary>
        /// Written with its full namespace because both Implementation and ImplementationV2 are
        /// imported and each declares an IFilteredListFactory, so the short name would be
        /// ambiguous. The V2 counterpart is the field further down.
        /// </summary>
        private readonly Lazy<Cyritia.Main.Common.CacheItems.Implementation.IFilteredListFactory> _implementationFilteredListFactory;
        private readonly Lazy<IDeliveryViewModelFactory> _databaseDataDeliveryViewModelFactory;
        private readonly Lazy<IFerryBookingResourceViewModelFactory> _ferryBookingResourceViewModelFactory;
        private readonly Lazy<IFerryBookingViewModelFactory> _ferryBookingViewModelFactory;
        private readonly Lazy<IFerryDepartureViewModelFactory> _databaseDataFerryDepartureViewModelFactory;
        private readonly Lazy<ICustomerViewModelFactory> _databaseDataCustomerViewModelFactory;
        private readonly Lazy<IWorkingSessionViewModelFactory> _databaseDataWorkingSessionViewModelFactory;
        private readonly Lazy<IShipmentChangeViewModelFactory> _shipmentChangeViewModelFactory;
        private readonly Lazy<IDeliveryFactory> _dataOrderDeliveryFactory;
        private readonly Lazy<IFreeTextMessageViewModelFactory> _freeTextMessageViewModelFactory;
        private readonly Lazy<IUserStateWindowDockSettingFactory> _userStateWindowDockSettingFactory;
        private readonly Lazy<IResourceListFactory> _resourceListFactory;
        private readonly Lazy<IShipmentListFactory> _dispatchV2ShipmentListFactory;
        private readonly Lazy<IFilterViewModelFactory> _filterViewModelFactory;
        private readonly Lazy<ILinkViewModelFactory> _linkViewModelFactory;
        private readonly Lazy<IFerriesViewModelFactory> _ferriesViewModelFactory;
        private readonly Lazy<IMapViewModelFactory> _mapViewModelFactory;
        private readonly Lazy<IScheduledPlannerViewModelFactory> _scheduledPlannerViewModelFactory;
        private readonly Lazy<IRouteListViewModelFactory> _routeListViewModelFactory;
        private readonly Lazy<IResourceListViewModelFactory> _resourceListViewModelFactory;
        private readonly Lazy<IBackgroundTaskWorkerFactory> _backgroundTaskWorkerFactory;
        private readonly Lazy<IObservableCollectionExFactory> _observableCollectionExFactory;
        /// <summary>
        /// Counterpart of the Implementation filtered-list factory above. DispatchViewModel
        /// receives both as separate arguments, Implementation first and ImplementationV2 later.
        /// </summary>
        private readonly Lazy<Cyritia.Main.Common.CacheItems.ImplementationV2.IFilteredListFactory> _implementationV2FilteredListFactory;
        /// <summary>
        /// The data source, logger, message service and cache are plain references rather than Lazy
        /// ones. They must therefore already exist when this factory is constructed, and they are
        /// passed unchanged to every view model.
        /// </summary>
        private readonly IDispatchV2 _dispatchV2DataSource;
        private readonly ICyritiaLogger _cyritiaLogger;
        /// <summary>
        /// Unlike the neighbouring Lazy fields, this wraps an action object rather than a factory.
        /// It follows the same rule: it is resolved on the first Create and then shared.
        /// </summary>
        private readonly Lazy<IShipmentAction> _shipmentAction;
        /// <summary>
        /// Default office setting used by the short Create overload. The long overload ignores it
        /// and uses its own argument instead.
        /// </summary>
        private readonly IUserOfficeSetting _userOfficeSetting;
        private readonly IMessageServiceV2 _messageServer;
        private readonly Lazy<IInternetOrderChecker> _internetOrderChecker;
        private readonly ICache _cache;
        /// <summary>
        /// Default global data for the short Create overload. The long overload replaces it per
        /// call.
        /// </summary>
        private readonly IGlobalData _globalData;

        /// <summary>
        /// Only stores its arguments: no Value is read and nothing is null-checked. A null argument
        /// or a dependency that fails to build goes unnoticed here and first surfaces as an
        /// exception from Create.
        /// </summary>
        public DispatchViewModelFactory(
            Lazy<IETAOverviewViewModelFactory> eTAOverviewViewModelFactory,
            Lazy<IListCollectionViewSafeFactory> listCollectionViewSafeFactory,
            Lazy<IDispatchWindowPaneViewModelFactory> dispatchWindowPaneViewModelFactory,
            Lazy<IConsignmentsViewModelFactory> consignmentsViewModelFactory,
            Lazy<IOfficeAndIdLookupObservableCollectionFactory> officeAndIdLookupObservableCollectionFactory,
            Lazy<ISuggestionCalculatorFactory> suggestionCalculatorFactory,
            Lazy<Cyritia.Main.Common.CacheItems.Implementation.IFilteredListFactory> implementationFilteredListFactory,
            Lazy<IDeliveryViewModelFactory> databaseDataDeliveryViewModelFactory,
            Lazy<IFerryBookingResourceViewModelFactory> ferryBookingResourceViewModelFactory,
            Lazy<IFerryBookingViewModelFactory> ferryBookingViewModelFactory,
            Lazy<IFerryDepartureViewModelFactory> databaseDataFerryDepartureViewModelFactory,
            Lazy<ICustomerViewModelFactory> databaseDataCustomerViewModelFactory,
            Lazy<IWorkingSessionViewModelFactory> databaseDataWorkingSessionViewModelFactory,
            Lazy<IShipmentChangeViewModelFactory> shipmentChangeViewModelFactory,
            Lazy<IDeliveryFactory> dataOrderDeliveryFactory,
            Lazy<IFreeTextMessageViewModelFactory> freeTextMessageViewModelFactory,
            Lazy<IUserStateWindowDockSettingFactory> userStateWindowDockSettingFactory,
            Lazy<IResourceListFactory> resourceListFactory,
            Lazy<IShipmentListFactory> dispatchV2ShipmentListFactory,
            Lazy<IFilterViewModelFactory> filterViewModelFactory,
            Lazy<ILinkViewModelFactory> linkViewModelFactory,
            Lazy<IFerriesViewModelFactory> ferriesViewModelFactory,
            Lazy<IMapViewModelFactory> mapViewModelFactory,
            Lazy<IScheduledPlannerViewModelFactory> scheduledPlannerViewModelFactory,
            Lazy<IRouteListViewModelFactory> routeListViewModelFactory,
            Lazy<IResourceListViewModelFactory> resourceListViewModelFactory,
            Lazy<IBackgroundTaskWorkerFactory> backgroundTaskWorkerFactory,
            Lazy<IObservableCollectionExFactory> observableCollectionExFactory,
            Lazy<Cyritia.Main.Common.CacheItems.ImplementationV2.IFilteredListFactory> implementationV2FilteredListFactory,
            IDispatchV2 dispatchV2DataSource,
            ICyritiaLogger cyritiaLogger,
            Lazy<IShipmentAction> shipmentAction,
            IUserOfficeSetting userOfficeSetting,
            IMessageServiceV2 messageServer,
            Lazy<IInternetOrderChecker> internetOrderChecker,
            ICache cache,
            IGlobalData globalData)
        {
            _eTAOverviewViewModelFactory = eTAOverviewViewModelFactory;
            _listCollectionViewSafeFactory = listCollectionViewSafeFactory;
            _dispatchWindowPaneViewModelFactory = dispatchWindowPaneViewModelFactory;
            _consignmentsViewModelFactory = consignmentsViewModelFactory;
            _officeAndIdLookupObservableCollectionFactory = officeAndIdLookupObservableCollectionFactory;
            _suggestionCalculatorFactory = suggestionCalculatorFactory;
            _implementationFilteredListFactory = implementationFilteredListFactory;
            _databaseDataDeliveryViewModelFactory = databaseDataDeliveryViewModelFactory;
            _ferryBookingResourceViewModelFactory = ferryBookingResourceViewModelFactory;
            _ferryBookingViewModelFactory = ferryBookingViewModelFactory;
            _databaseDataFerryDepartureViewModelFactory = databaseDataFerryDepartureViewModelFactory;
            _databaseDataCustomerViewModelFactory = databaseDataCustomerViewModelFactory;
            _databaseDataWorkingSessionViewModelFactory = databaseDataWorkingSessionViewModelFactory;
            _shipmentChangeViewModelFactory = shipmentChangeViewModelFactory;
            _dataOrderDeliveryFactory = dataOrderDeliveryFactory;
            _freeTextMessageViewModelFactory = freeTextMessageViewModelFactory;
            _userStateWindowDockSettingFactory = userStateWindowDockSettingFactory;
            _resourceListFactory = resourceListFactory;
            _dispatchV2ShipmentListFactory = dispatchV2ShipmentListFactory;
            _filterViewModelFactory = filterViewModelFactory;
            _linkViewModelFactory = linkViewModelFactory;
            _ferriesViewModelFactory = ferriesViewModelFactory;
            _mapViewModelFactory = mapViewModelFactory;
            _scheduledPlannerViewModelFactory = scheduledPlannerViewModelFactory;
            _routeListViewModelFactory = routeListViewModelFactory;
            _resourceListViewModelFactory = resourceListViewModelFactory;
            _backgroundTaskWorkerFactory = backgroundTaskWorkerFactory;
            _observableCollectionExFactory = observableCollectionExFactory;
            _implementationV2FilteredListFactory = implementationV2FilteredListFactory;
            _dispatchV2DataSource = dispatchV2DataSource;
            _cyritiaLogger = cyritiaLogger;
            _shipmentAction = shipmentAction;
            _userOfficeSetting = userOfficeSetting;
            _messageServer = messageServer;
            _internetOrderChecker = internetOrderChecker;
            _cache = cache;
            _globalData = globalData;
        }


        /// <summary>
        /// Supplies the stored global data and office setting. For example, Create(7, regions,
        /// false) is the same call as Create(7, regions, false, _globalData, _userOfficeSetting,
        /// "").
        /// </summary>
        public DispatchViewModel Create(int OFF_Id, List<int> REG_Ids, bool onlyShipments, string callingTestName = "")
        {
            return Create(OFF_Id, REG_Ids, onlyShipments, _globalData, _userOfficeSetting, callingTestName);
        }

        /// <summary>
        /// Lets a caller swap the global data and office setting for this one view model, while
        /// every other dependency still comes from the fields. OFF_Id, onlyShipments and
        /// callingTestName are handed through unchanged. The caller's REG_Ids list reference itself
        /// is passed on, with no copy made in this method.
        /// </summary>
        public DispatchViewModel Create(int OFF_Id, List<int> REG_Ids, bool onlyShipments, IGlobalData globalData, IUserOfficeSetting userOfficeSetting, string callingTestName = "")
        {
            // Arguments are positional and must stay in the order the DispatchViewModel
            // constructor expects. Reading each Value here is what first creates the lazily held
            // dependencies, so the first Create call bears that cost. Any exception raised while
            // creating one propagates out of Create.
            return new DispatchViewModel(
                _eTAOverviewViewModelFactory.Value,
                _listCollectionViewSafeFactory.Value,
                _dispatchWindowPaneViewModelFactory.Value,
                _consignmentsViewModelFactory.Value,
                _officeAndIdLookupObservableCollectionFactory.Value,
                _suggestionCalculatorFactory.Value,
                _implementationFilteredListFactory.Value,
                _databaseDataDeliveryViewModelFactory.Value,
                _ferryBookingResourceViewModelFactory.Value,
                _ferryBookingViewModelFactory.Value,
                _databaseDataFerryDepartureViewModelFactory.Value,
                _databaseDataCustomerViewModelFactory.Value,
                _databaseDataWorkingSessionViewModelFactory.Value,
                _shipmentChangeViewModelFactory.Value,
                _dataOrderDeliveryFactory.Value,
                _freeTextMessageViewModelFactory.Value,
                _userStateWindowDockSettingFactory.Value,
                _resourceListFactory.Value,
                _dispatchV2ShipmentListFactory.Value,
                _filterViewModelFactory.Value,
                _linkViewModelFactory.Value,
                _ferriesViewModelFactory.Value,
                _mapViewModelFactory.Value,
                _scheduledPlannerViewModelFactory.Value,
                _routeListViewModelFactory.Value,
                _resourceListViewModelFactory.Value,
                _backgroundTaskWorkerFactory.Value,
                _observableCollectionExFactory.Value,
                _implementationV2FilteredListFactory.Value,
                _dispatchV2DataSource,
                _cyritiaLogger,
                _shipmentAction.Value,
                userOfficeSetting,
                _messageServer,
                _internetOrderChecker.Value,
                _cache,
                globalData,
                OFF_Id,
                REG_Ids,
                onlyShipments,
                callingTestName);
        }
    }
}
