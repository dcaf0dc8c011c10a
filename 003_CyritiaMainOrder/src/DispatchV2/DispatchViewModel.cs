/*
 * Holds the state behind the dispatch screen. The constructor stores every injected service,
 * builds the collections and child view models used in every mode, and builds the extra resource,
 * map, ferry, link, ETA, schedule and consignment view models only when onlyShipments is false.
 * Most public properties follow one pattern: the setter ignores an equal value, stores the new one
 * and raises PropertyChanged, and the resource-information setters also raise
 * HasAnyResourceInformationSelected. SWG_Id, ActiveDate and DEL_Id_Consignment do more: they save
 * a setting, refresh the windows and map, or run SearchConsignment. The delivery option, route
 * group and report lists are loaded from _cache for OFF_Id on first read and reused after that.
 */
using Microsoft.Maui.Graphics;
using NodaTime;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.Cursor;
using Cyritia.Main.Common.ViewModel;
using Cyritia.Main.FileStorage.Retriever.Core;
using Cyritia.Main.GisProvider;
using Cyritia.Main.Message.Server.Library;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Order.DispatchV2.Action;
using Cyritia.Main.Order.DispatchV2.CacheData;
using Cyritia.Main.Order.DispatchV2.ConsignmentsView;
using Cyritia.Main.Order.DispatchV2.DatabaseData;
using Cyritia.Main.Order.DispatchV2.DeliveryData;
using Cyritia.Main.Order.DispatchV2.Filter;
using Cyritia.Main.Order.DispatchV2.ScheduleView;
using Cyritia.Main.Order.DispatchV2.ShipmentsView;
using Cyritia.Main.Order.DispatchV2.Suggestions;
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.Utility;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Newtonsoft.Json;
using Cyritia.Main.AdjustedTime;

namespace Cyritia.Main.Order.DispatchV2
{
    [Cyritia.Main.Model.ClassAccess(Cyritia.Main.Model.Tables.AOB_AccessObject.DispatchV2)]
    public partial class DispatchViewModel : Cyritia.Main.Common.ViewModel.ViewModelBase, System.ComponentModel.INotifyPropertyChanged, System.IDisposable
    {

        /// <summary>
        /// The constructor builds _eTAOverviewViewModel from this factory, and only when
        /// onlyShipments is false.
        /// </summary>
        protected readonly IETAOverviewViewModelFactory _eTAOverviewViewModelFactory;

        protected readonly IListCollectionViewSafeFactory _listCollectionViewSafeFactory;

        protected readonly Cyritia.Main.Order.DispatchV2.ShipmentsView.IDispatchWindowPaneViewModelFactory _dispatchWindowPaneViewModelFactory;

        /// <summary>
        /// Builds _consignmentsViewModel in the constructor, outside onlyShipments mode only.
        /// </summary>
        protected readonly Cyritia.Main.Order.DispatchV2.ConsignmentsView.IConsignmentsViewModelFactory _consignmentsViewModelFactory;

        /// <summary>
        /// The constructor calls Create on this factory six times. This gives separate collections
        /// for free-text messages, their history, shipment changes, ferry departures, ferry
        /// bookings and ferry booking resources, and all six exist in every mode.
        /// </summary>
        protected readonly IOfficeAndIdLookupObservableCollectionFactory _officeAndIdLookupObservableCollectionFactory;

        protected readonly Cyritia.Main.Order.DispatchV2.Suggestions.ISuggestionCalculatorFactory _suggestionCalculatorFactory;

        protected readonly Cyritia.Main.Common.CacheItems.Implementation.IFilteredListFactory _implementationFilteredListFactory;

        protected readonly Cyritia.Main.Order.DispatchV2.DatabaseData.IDeliveryViewModelFactory _databaseDataDeliveryViewModelFactory;

        protected readonly Cyritia.Main.Order.DispatchV2.DatabaseData.IFerryBookingResourceViewModelFactory _ferryBookingResourceViewModelFactory;

        protected readonly Cyritia.Main.Order.DispatchV2.DatabaseData.IFerryBookingViewModelFactory _ferryBookingViewModelFactory;

        protected readonly Cyritia.Main.Order.DispatchV2.DatabaseData.IFerryDepartureViewModelFactory _databaseDataFerryDepartureViewModelFactory;

        protected readonly Cyritia.Main.Order.DispatchV2.DatabaseData.ICustomerViewModelFactory _databaseDataCustomerViewModelFactory;

        protected readonly Cyritia.Main.Order.DispatchV2.DatabaseData.IWorkingSessionViewModelFactory _databaseDataWorkingSessionViewModelFactory;

        protected readonly Cyritia.Main.Order.DispatchV2.DeliveryData.IShipmentChangeViewModelFactory _shipmentChangeViewModelFactory;

        protected readonly Cyritia.Main.Order.Data.IDeliveryFactory _dataOrderDeliveryFactory;

        protected readonly Cyritia.Main.Order.DispatchV2.DatabaseData.IFreeTextMessageViewModelFactory _freeTextMessageViewModelFactory;

        protected readonly IUserStateWindowDockSettingFactory _userStateWindowDockSettingFactory;

        /// <summary>
        /// Builds _resources in every mode, and _containers and _routes only when onlyShipments is
        /// false.
        /// </summary>
        protected readonly IResourceListFactory _resourceListFactory;

        /// <summary>
        /// The constructor calls this twice with identical arguments, which yields two distinct
        /// lists: _unassignedShipments and _unassignedResourceShipments.
        /// </summary>
        protected readonly IShipmentListFactory _dispatchV2ShipmentListFactory;

        /// <summary>
        /// Builds _filterViewModel in every mode, before any resource list view model is created.
        /// </summary>
        protected readonly Cyritia.Main.Order.DispatchV2.Filter.IFilterViewModelFactory _filterViewModelFactory;

        protected readonly ILinkViewModelFactory _linkViewModelFactory;

        protected readonly IFerriesViewModelFactory _ferriesViewModelFactory;

        /// <summary>
        /// Called twice outside onlyShipments mode, so _mapViewModel and _overviewMapViewModel are
        /// distinct instances built from the same factory.
        /// </summary>
        protected readonly IMapViewModelFactory _mapViewModelFactory;

        protected readonly Cyritia.Main.Order.DispatchV2.ScheduleView.IScheduledPlannerViewModelFactory _scheduledPlannerViewModelFactory;

        protected readonly IRouteListViewModelFactory _routeListViewModelFactory;

        /// <summary>
        /// One factory serves every ResourceListViewModel. The instances differ only in which
        /// Include flag the constructor sets to true right after Create. Vehicles and employees are
        /// built in every mode; trailers, subcontractors, hubs and queue items are built only
        /// outside onlyShipments mode.
        /// </summary>
        protected readonly IResourceListViewModelFactory _resourceListViewModelFactory;

        /// <summary>
        /// The constructor calls Create once, and the result is kept in the readonly
        /// _backgroundTaskWorker.
        /// </summary>
        protected readonly IBackgroundTaskWorkerFactory _backgroundTaskWorkerFactory;

        /// <summary>
        /// Supplies the two suggestion collections, _suggestedShipments and _suggestedResources, in
        /// every mode.
        /// </summary>
        protected readonly IObservableCollectionExFactory _observableCollectionExFactory;

        /// <summary>
        /// Makes the lazily built lists behind DeliveryOptions, RouteGroups, FreightBillReports and
        /// PackageLabelReports. Each list is created on the first read of its property.
        /// </summary>
        protected readonly Cyritia.Main.Common.CacheItems.ImplementationV2.IFilteredListFactory _implementationV2FilteredListFactory;

        protected readonly ICyritiaLogger _cyritiaLogger;

        protected readonly Cyritia.Main.Order.DispatchV2.Action.IShipmentAction _shipmentAction;

        /// <summary>
        /// The SWG_Id setter saves the chosen value through this service, but only when both the
        /// old and the new value are non-zero.
        /// </summary>
        protected readonly IUserOfficeSetting _userOfficeSetting;

        protected readonly IMessageServiceV2 _messageServer;

        protected readonly IInternetOrderChecker _internetOrderChecker;

        /// <summary>
        /// Source for the lazily loaded lists, for SelectedShipmentsDeliveryOptions and for
        /// ActiveHubs. The reads in these properties pass OFF_Id.
        /// </summary>
        protected readonly ICache _cache;

        protected readonly IGlobalData _globalData;

        protected readonly IDispatchV2 _dispatchV2DataSource;

        private bool _multiSearch;

        private bool _showSuggestions;

        private bool _showOnlyActiveResources;

        private bool _showColumnFilter;

        private bool _disableRightClickApproval;

        private bool _chooseAddresses = false;

        private bool _choosePrinter;

        /// <summary>
        /// Backing field of ChangedShipmentsBold.
        /// </summary>
        private bool _changedShipmentsBold;

        private bool _loadFreightBillNumberInAutoSearch;

        private bool _filterShipmentsInRealTime;

        /// <summary>
        /// Backing field of ActiveDate. LocalDate is a struct, so the setter's != compares by date
        /// value.
        /// </summary>
        private NodaTime.LocalDate _activeDate;

        /// <summary>
        /// Null until DeliveryOptions is first read. After that the same list is returned, so a
        /// later OFF_Id change does not reload it.
        /// </summary>
        private Cyritia.Main.Common.CacheItems.ImplementationV2.FilteredList<Cyritia.Main.Common.CacheItems.SelectableItems.DeliveryOption, Cyritia.Main.Model.Cache.DeliveryOption> _deliveryOptions;

        /// <summary>
        /// Null until RouteGroups is first read, then reused in the same way as _deliveryOptions.
        /// </summary>
        private Cyritia.Main.Common.CacheItems.ImplementationV2.FilteredList<Cyritia.Main.Common.CacheItems.SelectableItems.RouteGroup, Cyritia.Main.Model.Cache.RouteGroup> _routeGroups;

        /// <summary>
        /// Both this list and _packageLabelReports load the Shipment-type reports from the cache.
        /// They are separate instances, so each View can carry its own Filter.
        /// </summary>
        private Cyritia.Main.Common.CacheItems.ImplementationV2.FilteredList<Cyritia.Main.Common.CacheItems.SelectableItems.Report, Cyritia.Main.Model.Cache.Report> _freightBillReports;

        /// <summary>
        /// Built on the first read of PackageLabelReports and filtered by FilterPackageLabelReport.
        /// </summary>
        private Cyritia.Main.Common.CacheItems.ImplementationV2.FilteredList<Cyritia.Main.Common.CacheItems.SelectableItems.Report, Cyritia.Main.Model.Cache.Report> _packageLabelReports;

        private Cyritia.Main.Common.CacheItems.ImplementationV2.FilteredList<Cyritia.Main.Common.CacheItems.SelectableItems.Report, Cyritia.Main.Model.Cache.Report> _assignmentListReports;

        private Cyritia.Main.Common.CacheItems.ImplementationV2.FilteredList<Cyritia.Main.Common.CacheItems.SelectableItems.StateWindowSettings, Cyritia.Main.Model.Cache.StateWindowSettings> _stateWindowSettings;

        private Cyritia.Main.Order.DispatchV2.ConsignmentsView.ConsignmentRowViewModel _selectedConsignment;

        /// <summary>
        /// Set from the constructor argument. The same value is passed straight to both shipment
        /// lists when they are created.
        /// </summary>
        protected int _OFF_Id;

        /// <summary>
        /// The constructor stores the caller's list reference without copying it, so later changes
        /// the caller makes to that list are visible here.
        /// </summary>
        private List<int> _REG_Ids;

        private UserStateWindowDockSetting _userStateWindowDockSetting;

        /// <summary>
        /// Readonly, so only a constructor can assign it. The vehicle and employee lists are
        /// created in every mode.
        /// </summary>
        private readonly ResourceListViewModel _vehiclesViewModel;

        private readonly ResourceListViewModel _employeesViewModel;

        /// <summary>
        /// This field and the other readonly view models assigned inside the !onlyShipments block
        /// stay null in onlyShipments mode. Code that uses them has to allow for null, as
        /// ActiveDate does with _mapViewModel.
        /// </summary>
        private readonly ResourceListViewModel _trailersViewModel;

        private readonly ResourceListViewModel _subcontractorsViewModel;

        private readonly ResourceListViewModel _hubsViewModel;

        private readonly RouteListViewModel _routesViewModel;

        private readonly Cyritia.Main.Order.DispatchV2.ScheduleView.ScheduledPlannerViewModel _schedulePlannerViewModel;

        private readonly MapViewModel _mapViewModel;

        /// <summary>
        /// A separate instance from _mapViewModel, made by the same factory. The ActiveDate setter
        /// updates only _mapViewModel.
        /// </summary>
        private readonly MapViewModel _overviewMapViewModel;

        private readonly FerriesViewModel _ferriesViewModel;

        private readonly ETAOverviewViewModel _eTAOverviewViewModel;

        private readonly LinkViewModel _linkViewModel;

        private readonly ResourceListViewModel _queueViewModel;

        private readonly Cyritia.Main.Order.DispatchV2.Filter.FilterViewModel _filterViewModel;

        private readonly SuggestionsViewModel _suggestionsViewModel;

        private readonly Cyritia.Main.Order.DispatchV2.ConsignmentsView.ConsignmentsViewModel _consignmentsViewModel;

        /// <summary>
        /// Created in every mode through _observableCollectionExFactory; _suggestedResources is
        /// created the same way.
        /// </summary>
        private readonly ObservableCollectionEx<Cyritia.Main.Order.DispatchV2.Suggestions.ShipmentSuggestion> _suggestedShipments;

        private readonly ObservableCollectionEx<Cyritia.Main.Order.DispatchV2.Suggestions.ResourceSuggestion> _suggestedResources;

        private bool _showShipmentWindowsControl;

        private bool _showLoadInformation;

        private string _dataLoadInformation;

        private bool _loadFailed;

        private EventHandler _requestClose;

        private Thread _incomingMessageThread;

        private AutoResetEvent _incomingMessageReset;

        private bool _incomingMessageStopped;

        /// <summary>
        /// Created in the constructor in every mode. It is separate from
        /// _freeTextMessagesHistoryData, although both hold FreeTextMessageViewModel items.
        /// </summary>
        private readonly OfficeAndIdLookupObservableCollection<Cyritia.Main.Order.DispatchV2.DatabaseData.FreeTextMessageViewModel> _freeTextMessagesData;

        private int _pendingFreeTextMessages;

        private readonly OfficeAndIdLookupObservableCollection<Cyritia.Main.Order.DispatchV2.DatabaseData.FreeTextMessageViewModel> _freeTextMessagesHistoryData;

        private readonly OfficeAndIdLookupObservableCollection<Cyritia.Main.Order.DispatchV2.DeliveryData.ShipmentChangeViewModel> _shipmentChangesData;

        private int _pendingChanges;

        private Cyritia.Main.Common.CacheItems.ImplementationV2.FilteredList<Cyritia.Main.Common.CacheItems.SelectableItems.FerryDeparture, Cyritia.Main.Model.Cache.FerryDeparture> _ferryDeparturesCache;

        /// <summary>
        /// A public mutable field, so other code can read it or replace the reference without any
        /// change notification being raised.
        /// </summary>
        public OfficeAndIdLookupObservableCollection<Cyritia.Main.Order.DispatchV2.DatabaseData.FerryDepartureViewModel> _ferryDepartures;

        public OfficeAndIdLookupObservableCollection<Cyritia.Main.Order.DispatchV2.DatabaseData.FerryBookingViewModel> _ferryBookings;

        public OfficeAndIdLookupObservableCollection<Cyritia.Main.Order.DispatchV2.DatabaseData.FerryBookingResourceViewModel> _ferryBookingResources;

        private Cyritia.Main.Model.StateWindowSettings _dispatchSetting;

        private Cyritia.Main.Model.Dispatch.DataContainer _deliveryData;

        private int _deliveryDataLoadTicks;

        private Cyritia.Main.Common.CacheItems.Implementation.FilteredList<Cyritia.Main.Common.CacheItems.SelectableItems.Office> _offices;

        private Cyritia.Main.Common.CacheItems.ImplementationV2.FilteredList<Cyritia.Main.Common.CacheItems.SelectableItems.Vehicle, Cyritia.Main.Model.Cache.Vehicle> _vehicles;

        private Cyritia.Main.Common.CacheItems.ImplementationV2.FilteredList<Cyritia.Main.Common.CacheItems.SelectableItems.Employee, Cyritia.Main.Model.Cache.Employee> _employees;

        private Cyritia.Main.Common.CacheItems.ImplementationV2.ICacheItemInterface _masterResource;

        private int _OFF_Id_MasterResource;

        private ListCollectionViewSafe<Cyritia.Main.Order.DispatchV2.DatabaseData.FreeTextMessageViewModel> _freeTextMessages;

        private ListCollectionViewSafe<Cyritia.Main.Order.DispatchV2.DatabaseData.FreeTextMessageViewModel> _freeTextMessagesHistory;

        private List<int> _shipmentChangeOffice;

        private ListCollectionViewSafe<Cyritia.Main.Order.DispatchV2.DeliveryData.ShipmentChangeViewModel> _shipmentChanges;

        private bool _disposeStarted;

        private bool _shipmentMessageChanged;

        private ICommand _enableSuggestionsCommand;

        /// <summary>
        /// Null in onlyShipments mode, like the other objects created in the !onlyShipments block;
        /// _routes behaves the same way.
        /// </summary>
        private readonly ResourceList _containers;

        private readonly ResourceList _routes;

        private DataSource _unassignedDataSource;

        private Thread _dataVerifierThread;

        private AutoResetEvent _dataVerifierReset;

        private bool _dataVerifierStopped;

        /// <summary>
        /// Readonly and created once in the constructor, in every mode.
        /// </summary>
        private readonly BackgroundTaskWorker _backgroundTaskWorker;

        private bool _verifyDataInProgress;

        private DateTime? _lastVerifyDataServerTime;

        private int _pendingInternetOrders;

        /// <summary>
        /// Created in every mode, unlike _containers and _routes, which share its factory.
        /// </summary>
        private readonly ResourceList _resources;

        private Cyritia.Main.Order.DispatchV2.CacheData.SubcontractorViewModel _selectedSubcontractor;

        private Cyritia.Main.Order.DispatchV2.CacheData.HubViewModel _selectedHub;

        private Cyritia.Main.Order.DispatchV2.CacheData.RouteViewModel _selectedRoute;

        private Cyritia.Main.Order.DispatchV2.CacheData.VehicleViewModel _selectedVehicle;

        private Cyritia.Main.Order.DispatchV2.CacheData.VehicleViewModel _selectedTrailer;

        private Cyritia.Main.Order.DispatchV2.CacheData.EmployeeViewModel _selectedEmployee;

        private Cyritia.Main.Order.DispatchV2.CacheData.ResourceBaseViewModel _lastSelectedResource;

        /// <summary>
        /// A separate instance from _unassignedShipments, although both come from identical Create
        /// arguments (OFF_Id, null, this).
        /// </summary>
        private readonly ShipmentList _unassignedResourceShipments;

        private readonly ShipmentList _unassignedShipments;

        private int _revokedShipments;

        private ShipmentSearch _shipmentSearch;

        private ICommand _searchDefaultCommand;

        private ICommand _searchCustomerCommand;

        private ICommand _searchIdCommand;

        private ICommand _searchGenericCommand;

        private ICommand _searchCreatedByMeCommand;

        /// <summary>
        /// Static, so one value is shared by every DispatchViewModel instance; the same holds for
        /// the colour fields below.
        /// </summary>
        private static Microsoft.Maui.Graphics.Color _driverInactiveBackgroundColor;

        private static Microsoft.Maui.Graphics.Color _driverInactiveForegroundColor;

        private static Microsoft.Maui.Graphics.Color _driverInactiveLoadBackgroundColor;

        private static Microsoft.Maui.Graphics.Color _pastDateBackground;

        private static Microsoft.Maui.Graphics.Color _futureDateBackground;

        private static Microsoft.Maui.Graphics.Color _querySetNotOkBackground;

        private static Microsoft.Maui.Graphics.Color _querySetOkBackground;

        private ICommand _resetIncomingMessageLogValuesCommand;

        #region Selected

        /// <summary>
        /// DispatchV2 has a single shared Selected property amongst its multiple windows. In the case where an item is selected in shipments list, but no windows are visible, a strange issue can sometimes occur. For example: Selection -> SEND -> Delete with one office -> some other office being selected in shipments list -> SEND -> Delete with original selected in shipment list (a shipment is refreshed)
        /// </summary>
        private Cyritia.Main.Order.DispatchV2.ShipmentsView.ShipmentRowViewModel _selectedShipment;

        #endregion Selected

        #region Search criteria

        private Cyritia.Main.Order.DispatchV2.Filter.FilterSettings _filter;

        #endregion



        /// <summary>
        /// Takes its services from DispatchViewModelFactory (argument order as there). With
        /// onlyShipments the view model keeps only the shipment, vehicle and employee lists; the
        /// other resource lists, the map, ferry, link, ETA, schedule and consignment view models
        /// stay null, as the members that use them check. Data is loaded by LoadDataNoUI.
        /// </summary>
        public DispatchViewModel(
            IETAOverviewViewModelFactory eTAOverviewViewModelFactory,
            IListCollectionViewSafeFactory listCollectionViewSafeFactory,
            Cyritia.Main.Order.DispatchV2.ShipmentsView.IDispatchWindowPaneViewModelFactory dispatchWindowPaneViewModelFactory,
            Cyritia.Main.Order.DispatchV2.ConsignmentsView.IConsignmentsViewModelFactory consignmentsViewModelFactory,
            IOfficeAndIdLookupObservableCollectionFactory officeAndIdLookupObservableCollectionFactory,
            Cyritia.Main.Order.DispatchV2.Suggestions.ISuggestionCalculatorFactory suggestionCalculatorFactory,
            Cyritia.Main.Common.CacheItems.Implementation.IFilteredListFactory implementationFilteredListFactory,
            Cyritia.Main.Order.DispatchV2.DatabaseData.IDeliveryViewModelFactory databaseDataDeliveryViewModelFactory,
            Cyritia.Main.Order.DispatchV2.DatabaseData.IFerryBookingResourceViewModelFactory ferryBookingResourceViewModelFactory,
            Cyritia.Main.Order.DispatchV2.DatabaseData.IFerryBookingViewModelFactory ferryBookingViewModelFactory,
            Cyritia.Main.Order.DispatchV2.DatabaseData.IFerryDepartureViewModelFactory databaseDataFerryDepartureViewModelFactory,
            Cyritia.Main.Order.DispatchV2.DatabaseData.ICustomerViewModelFactory databaseDataCustomerViewModelFactory,
            Cyritia.Main.Order.DispatchV2.DatabaseData.IWorkingSessionViewModelFactory databaseDataWorkingSessionViewModelFactory,
            Cyritia.Main.Order.DispatchV2.DeliveryData.IShipmentChangeViewModelFactory shipmentChangeViewModelFactory,
            Cyritia.Main.Order.Data.IDeliveryFactory dataOrderDeliveryFactory,
            Cyritia.Main.Order.DispatchV2.DatabaseData.IFreeTextMessageViewModelFactory freeTextMessageViewModelFactory,
            IUserStateWindowDockSettingFactory userStateWindowDockSettingFactory,
            IResourceListFactory resourceListFactory,
            IShipmentListFactory dispatchV2ShipmentListFactory,
            Cyritia.Main.Order.DispatchV2.Filter.IFilterViewModelFactory filterViewModelFactory,
            ILinkViewModelFactory linkViewModelFactory,
            IFerriesViewModelFactory ferriesViewModelFactory,
            IMapViewModelFactory mapViewModelFactory,
            Cyritia.Main.Order.DispatchV2.ScheduleView.IScheduledPlannerViewModelFactory scheduledPlannerViewModelFactory,
            IRouteListViewModelFactory routeListViewModelFactory,
            IResourceListViewModelFactory resourceListViewModelFactory,
            IBackgroundTaskWorkerFactory backgroundTaskWorkerFactory,
            IObservableCollectionExFactory observableCollectionExFactory,
            Cyritia.Main.Common.CacheItems.ImplementationV2.IFilteredListFactory implementationV2FilteredListFactory,
            IDispatchV2 dispatchV2DataSource,
            ICyritiaLogger cyritiaLogger,
            Cyritia.Main.Order.DispatchV2.Action.IShipmentAction shipmentAction,
            IUserOfficeSetting userOfficeSetting,
            IMessageServiceV2 messageServer,
            IInternetOrderChecker internetOrderChecker,
            ICache cache,
            IGlobalData globalData,
            int OFF_Id,
            List<int> REG_Ids,
            bool onlyShipments,
            string callingTestName = "")
        {
            // Each service is kept in a protected readonly field. It is fixed once construction
            // ends and can be reached from derived classes.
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
            // The office ids are stored before any child is created with this, so a child that
            // reads them back through this during its Create finds them already set.
            _OFF_Id = OFF_Id;
            _REG_Ids = REG_Ids;

            // These collections exist in every mode, so members that use them need no null check
            // for onlyShipments.
            _freeTextMessagesData = officeAndIdLookupObservableCollectionFactory.Create<Cyritia.Main.Order.DispatchV2.DatabaseData.FreeTextMessageViewModel>();
            _freeTextMessagesHistoryData = officeAndIdLookupObservableCollectionFactory.Create<Cyritia.Main.Order.DispatchV2.DatabaseData.FreeTextMessageViewModel>();
            _shipmentChangesData = officeAndIdLookupObservableCollectionFactory.Create<Cyritia.Main.Order.DispatchV2.DeliveryData.ShipmentChangeViewModel>();
            _ferryDepartures = officeAndIdLookupObservableCollectionFactory.Create<Cyritia.Main.Order.DispatchV2.DatabaseData.FerryDepartureViewModel>();
            _ferryBookings = officeAndIdLookupObservableCollectionFactory.Create<Cyritia.Main.Order.DispatchV2.DatabaseData.FerryBookingViewModel>();
            _ferryBookingResources = officeAndIdLookupObservableCollectionFactory.Create<Cyritia.Main.Order.DispatchV2.DatabaseData.FerryBookingResourceViewModel>();
            _suggestedShipments = observableCollectionExFactory.Create<Cyritia.Main.Order.DispatchV2.Suggestions.ShipmentSuggestion>();
            _suggestedResources = observableCollectionExFactory.Create<Cyritia.Main.Order.DispatchV2.Suggestions.ResourceSuggestion>();
            // The one BackgroundTaskWorker for this view model, created in every mode.
            _backgroundTaskWorker = backgroundTaskWorkerFactory.Create();

            // These lists take this view model as owner. The shipment lists also receive OFF_Id
            // and a null second argument.
            _resources = resourceListFactory.Create(this);
            _unassignedShipments = dispatchV2ShipmentListFactory.Create(OFF_Id, null, this);
            _unassignedResourceShipments = dispatchV2ShipmentListFactory.Create(OFF_Id, null, this);
            _filterViewModel = filterViewModelFactory.Create(this);
            // Vehicles and employees get a list view model in every mode. The Include flag set
            // right after each Create is the only thing that tells the lists apart.
            _vehiclesViewModel = resourceListViewModelFactory.Create(this);
            _vehiclesViewModel.IncludeVehicles = true;
            _employeesViewModel = resourceListViewModelFactory.Create(this);
            _employeesViewModel.IncludeEmployees = true;

            // The readonly fields below can only be assigned in a constructor, so when
            // onlyShipments is true they keep null. For example, with onlyShipments true,
            // _mapViewModel stays null and the map check in ActiveDate evaluates to false.
            if (!onlyShipments)
            {
                _trailersViewModel = resourceListViewModelFactory.Create(this);
                _trailersViewModel.IncludeTrailers = true;
                _subcontractorsViewModel = resourceListViewModelFactory.Create(this);
                _subcontractorsViewModel.IncludeSubcontractors = true;
                _hubsViewModel = resourceListViewModelFactory.Create(this);
                _hubsViewModel.IncludeHubs = true;
                _queueViewModel = resourceListViewModelFactory.Create(this);
                _queueViewModel.IncludeQueueItems = true;
                _containers = resourceListFactory.Create(this);
                _routes = resourceListFactory.Create(this);
                _routesViewModel = routeListViewModelFactory.Create(this);
                _schedulePlannerViewModel = scheduledPlannerViewModelFactory.Create(this);
                // Two map view models come from one factory. _mapViewModel is the one the
                // ActiveDate setter updates.
                _mapViewModel = mapViewModelFactory.Create(this);
                _overviewMapViewModel = mapViewModelFactory.Create(this);
                _ferriesViewModel = ferriesViewModelFactory.Create(this);
                _eTAOverviewViewModel = eTAOverviewViewModelFactory.Create(this);
                _linkViewModel = linkViewModelFactory.Create(this);
                _consignmentsViewModel = consignmentsViewModelFactory.Create(this);
            }
        }

        /// <summary>
        /// Get-only with no initializer, so it returns false unless a constructor assigns it or a
        /// derived class overrides it.
        /// </summary>
        public virtual bool CanEditShipmentMessage { get; }

        /// <summary>
        /// The office id passed together with DEL_Id_Consignment to SearchConsignment. Nothing in
        /// this file assigns it, so it keeps its default of 0 unless set elsewhere.
        /// </summary>
        private int _OFF_Id_Consignment;

        private int _DEL_Id_Consignment;

        /// <summary>
        /// The setter raises no PropertyChanged. Its only visible effect is the pane selection and
        /// the consignment search.
        /// </summary>
        public int DEL_Id_Consignment
        {
            get => _DEL_Id_Consignment;
            set
            {
                // Assigning the current id again does nothing, so the search does not run twice
                // for the same id.
                if (_DEL_Id_Consignment != value)
                {
                    _DEL_Id_Consignment = value;
                    // The pane and the search are skipped when a search exists and its
                    // SelectedConsignmentView is true. When no search object exists yet, they
                    // always run.
                    if (_shipmentSearch == null || !_shipmentSearch.SelectedConsignmentView)
                    {
                        // A positive id requires _selectedShipment to be set, because its
                        // ParentWindow is read. An id of 0 or below clears the pane without
                        // touching _selectedShipment. For example, setting 42 selects the
                        // shipment's window and searching 42; setting 0 gives a null pane and a
                        // search for 0.
                        SelectedConsignmentWindowPane = _DEL_Id_Consignment > 0 ? _selectedShipment.ParentWindow : null;
                        SearchConsignment(_OFF_Id_Consignment, value, false, false, false);
                    }
                }
            }
        }

        /// <summary>
        /// Backing field of SelectedConsignmentWindowPane, written by the DEL_Id_Consignment
        /// setter.
        /// </summary>
        private Cyritia.Main.Order.DispatchV2.ShipmentsView.DispatchWindowViewModel _selectedConsignmentWindowPane;

        public Cyritia.Main.Order.DispatchV2.ShipmentsView.DispatchWindowViewModel SelectedConsignmentWindowPane
        {
            get => _selectedConsignmentWindowPane;
            set
            {
                // Compares by reference and stores the pane without raising PropertyChanged, so a
                // binding to this property does not see the change.
                if (_selectedConsignmentWindowPane != value)
                {
                    _selectedConsignmentWindowPane = value;
                }
            }
        }

        #region Resource Information

        /// <summary>
        /// Four independent slots; any combination may be set. HasAnyResourceInformationSelected
        /// turns true as soon as any one of them is non-null.
        /// </summary>
        private Cyritia.Main.Order.DispatchV2.DatabaseData.WorkingSessionViewModel _resourceInformationWorkingSession;

        private Cyritia.Main.Order.DispatchV2.CacheData.VehicleViewModel _resourceInformationVehicle;

        private Cyritia.Main.Order.DispatchV2.CacheData.EmployeeViewModel _resourceInformationEmployee;

        private Cyritia.Main.Order.DispatchV2.CacheData.SubcontractorViewModel _resourceInformationSubcontractor;

        public Cyritia.Main.Order.DispatchV2.DatabaseData.WorkingSessionViewModel ResourceInformationWorkingSession
        {
            get => _resourceInformationWorkingSession;
            set
            {
                // A reference comparison, so assigning the same object raises nothing, while
                // assigning a different object raises both events.
                if (_resourceInformationWorkingSession != value)
                {
                    _resourceInformationWorkingSession = value;
                    // HasAnyResourceInformationSelected is computed from all four fields. Each of
                    // the four setters therefore raises it too; without that, a binding to it
                    // would keep the old value.
                    OnPropertyChanged("ResourceInformationWorkingSession");
                    OnPropertyChanged("HasAnyResourceInformationSelected");
                }
            }
        }

        public Cyritia.Main.Order.DispatchV2.CacheData.VehicleViewModel ResourceInformationVehicle
        {
            get => _resourceInformationVehicle;
            set
            {
                if (_resourceInformationVehicle != value)
                {
                    _resourceInformationVehicle = value;
                    OnPropertyChanged("ResourceInformationVehicle");
                    OnPropertyChanged("HasAnyResourceInformationSelected");
                }
            }
        }

        public Cyritia.Main.Order.DispatchV2.CacheData.EmployeeViewModel ResourceInformationEmployee
        {
            get => _resourceInformationEmployee;
            set
            {
                if (_resourceInformationEmployee != value)
                {
                    _resourceInformationEmployee = value;
                    OnPropertyChanged("ResourceInformationEmployee");
                    OnPropertyChanged("HasAnyResourceInformationSelected");
                }
            }
        }

        public Cyritia.Main.Order.DispatchV2.CacheData.SubcontractorViewModel ResourceInformationSubcontractor
        {
            get => _resourceInformationSubcontractor;
            set
            {
                if (_resourceInformationSubcontractor != value)
                {
                    _resourceInformationSubcontractor = value;
                    OnPropertyChanged("ResourceInformationSubcontractor");
                    OnPropertyChanged("HasAnyResourceInformationSelected");
                }
            }
        }

        /// <summary>
        /// Example: with only a vehicle set this is true; clearing the vehicle through its setter
        /// makes it false and raises the change.
        /// </summary>
        public bool HasAnyResourceInformationSelected => _resourceInformationWorkingSession != null || _resourceInformationVehicle != null || _resourceInformationEmployee != null || _resourceInformationSubcontractor != null;

        #endregion Resource Information

        #region Search Keywords

        /// <summary>
        /// Backing fields for the three search keyword properties, which only store the text and
        /// notify.
        /// </summary>
        private string _customerSearchKeyWord;

        private string _idSearchKeyWord;

        private string _genericSearchKeyword;

        public string CustomerSearchKeyWord
        {
            get => _customerSearchKeyWord;
            set
            {
                // The string != operator compares content, not reference, so typing back the same
                // text raises no event.
                if (_customerSearchKeyWord != value)
                {
                    _customerSearchKeyWord = value;
                    // The property name is passed as a string literal. Renaming the property
                    // without changing this string would stop the event from reaching bindings.
                    OnPropertyChanged("CustomerSearchKeyWord");
                }
            }
        }

        public string IdSearchKeyWord
        {
            get => _idSearchKeyWord;
            set
            {
                if (_idSearchKeyWord != value)
                {
                    _idSearchKeyWord = value;
                    OnPropertyChanged("IdSearchKeyWord");
                }
            }
        }

        public string GenericSearchKeyword
        {
            get => _genericSearchKeyword;
            set
            {
                if (_genericSearchKeyword != value)
                {
                    _genericSearchKeyword = value;
                    OnPropertyChanged("GenericSearchKeyword");
                }
            }
        }

        #endregion Search Keywords

        #region Side Menu

        #region Item Information

        /// <summary>
        /// The visibility flags from here to ConsignmentsVisible share one pattern: a
        /// change-guarded store and a PropertyChanged with the property's own name. None of them
        /// changes other state or calls other methods.
        /// </summary>
        public bool ShipmentInformationVisible
        {
            get => _shipmentInformationVisible;
            set
            {
                if (_shipmentInformationVisible != value)
                {
                    _shipmentInformationVisible = value;
                    OnPropertyChanged("ShipmentInformationVisible");
                }
            }
        }

        public bool ResourceInformationVisible
        {
            get => _resourceInformationVisible;
            set
            {
                if (_resourceInformationVisible != value)
                {
                    _resourceInformationVisible = value;
                    OnPropertyChanged("ResourceInformationVisible");
                }
            }
        }

        #endregion Item Information

        #region Resources

        /// <summary>
        /// Only stores and notifies. Showing the list does not reload _vehiclesViewModel, which
        /// exists in every mode.
        /// </summary>
        public bool VehiclesVisible
        {
            get => _vehiclesVisible;
            set
            {
                if (_vehiclesVisible != value)
                {
                    _vehiclesVisible = value;
                    OnPropertyChanged("VehiclesVisible");
                }
            }
        }

        public bool EmployeesVisible
        {
            get => _employeesVisible;
            set
            {
                if (_employeesVisible != value)
                {
                    _employeesVisible = value;
                    OnPropertyChanged("EmployeesVisible");
                }
            }
        }

        /// <summary>
        /// The flag can be set in onlyShipments mode even though _trailersViewModel is then null,
        /// because the setter never reads that view model.
        /// </summary>
        public bool TrailersVisible
        {
            get => _trailersVisible;
            set
            {
                if (_trailersVisible != value)
                {
                    _trailersVisible = value;
                    OnPropertyChanged("TrailersVisible");
                }
            }
        }

        public bool SubcontractorsVisible
        {
            get => _subcontractorsVisible;
            set
            {
                if (_subcontractorsVisible != value)
                {
                    _subcontractorsVisible = value;
                    OnPropertyChanged("SubcontractorsVisible");
                }
            }
        }

        public bool HubsVisible
        {
            get => _hubsVisible;
            set
            {
                if (_hubsVisible != value)
                {
                    _hubsVisible = value;
                    OnPropertyChanged("HubsVisible");
                }
            }
        }

        public bool LinkVisible
        {
            get => _linkVisible;
            set
            {
                if (_linkVisible != value)
                {
                    _linkVisible = value;
                    OnPropertyChanged("LinkVisible");
                }
            }
        }

        #endregion Resources

        #region Filters

        public bool FilterVisible
        {
            get => _filterVisible;
            set
            {
                if (_filterVisible != value)
                {
                    _filterVisible = value;
                    OnPropertyChanged("FilterVisible");
                }
            }
        }

        public bool PendingChangesVisible
        {
            get => _pendingChangesVisible;
            set
            {
                if (_pendingChangesVisible != value)
                {
                    _pendingChangesVisible = value;
                    OnPropertyChanged("PendingChangesVisible");
                }
            }
        }

        public bool MessagesVisible
        {
            get => _messagesVisible;
            set
            {
                if (_messagesVisible != value)
                {
                    _messagesVisible = value;
                    OnPropertyChanged("MessagesVisible");
                }
            }
        }

        #endregion

        #region Map

        /// <summary>
        /// Only controls visibility. The map update on a date change is driven by
        /// _mapViewModel.ShowOnlyTodaysShipments, not by this flag.
        /// </summary>
        public bool MapVisible
        {
            get => _mapVisible;
            set
            {
                if (_mapVisible != value)
                {
                    _mapVisible = value;
                    OnPropertyChanged("MapVisible");
                }
            }
        }

        /// <summary>
        /// Backing field of OverviewMapVisible, kept separate from the MapVisible flag.
        /// </summary>
        private bool _overviewMapVisible;

        public bool OverviewMapVisible
        {
            get => _overviewMapVisible;
            set
            {
                if (_overviewMapVisible != value)
                {
                    _overviewMapVisible = value;
                    OnPropertyChanged("OverviewMapVisible");
                }
            }
        }

        private bool _ferriesVisible;

        public bool FerriesVisible
        {
            get => _ferriesVisible;
            set
            {
                if (_ferriesVisible != value)
                {
                    _ferriesVisible = value;
                    OnPropertyChanged("FerriesVisible");
                }
            }
        }

        #endregion

        #region Queue

        public bool QueueVisible
        {
            get => _queueVisible;
            set
            {
                if (_queueVisible != value)
                {
                    _queueVisible = value;
                    OnPropertyChanged("QueueVisible");
                }
            }
        }

        #endregion

        #region Routes

        public bool RoutesVisible
        {
            get => _routesVisible;
            set
            {
                if (_routesVisible != value)
                {
                    _routesVisible = value;
                    OnPropertyChanged("RoutesVisible");
                }
            }
        }

        #endregion

        #region ShipmentSuggestions

        public bool ShipmentSuggestionsVisible
        {
            get => _shipmentSuggestionsVisible;
            set
            {
                if (_shipmentSuggestionsVisible != value)
                {
                    _shipmentSuggestionsVisible = value;
                    OnPropertyChanged("ShipmentSuggestionsVisible");
                }
            }
        }

        #endregion

        #region DriverSuggestions

        public bool DriverSuggestionsVisible
        {
            get => _driverSuggestionsVisible;
            set
            {
                if (_driverSuggestionsVisible != value)
                {
                    _driverSuggestionsVisible = value;
                    OnPropertyChanged("DriverSuggestionsVisible");
                }
            }
        }

        #endregion

        #region Addresses

        public bool AddressesVisible
        {
            get => _addressesVisible;
            set
            {
                if (_addressesVisible != value)
                {
                    _addressesVisible = value;
                    OnPropertyChanged("AddressesVisible");
                }
            }
        }

        #endregion

        #region ETAs

        private bool _ETAOverviewVisible;

        public bool ETAOverviewVisible
        {
            get => _ETAOverviewVisible;
            set
            {
                if (_ETAOverviewVisible != value)
                {
                    _ETAOverviewVisible = value;
                    OnPropertyChanged("ETAOverviewVisible");
                }
            }
        }

        #endregion

        #region Consignments

        private bool _consignmentsVisible;

        public bool ConsignmentsVisible
        {
            get => _consignmentsVisible;
            set
            {
                if (_consignmentsVisible != value)
                {
                    _consignmentsVisible = value;
                    OnPropertyChanged("ConsignmentsVisible");
                }
            }
        }

        #endregion

        #endregion Side Menu

        #region Refresh stuff


        /// <summary>
        /// A plain auto-property with no change notification; it is null until something assigns a
        /// list.
        /// </summary>
        public List<int> ShipmentIdsToRestoreAsSelectedAfterRefresh { get; set; }



        #endregion Refresh stuff

        /// <summary>
        /// Declared here with no use in this file.
        /// </summary>
        private bool _cloneIncomingMessages;

        private Cyritia.Main.Order.DispatchV2.ScheduleView.ScheduleData _scheduleData;

        public Cyritia.Main.Order.DispatchV2.ScheduleView.ScheduleData ScheduleData
        {
            get => _scheduleData;
            set
            {
                // A reference comparison; assigning a changed but identical object raises nothing.
                if (_scheduleData != value)
                {
                    _scheduleData = value;
                    OnPropertyChanged("ScheduleData");
                }
            }
        }

        /// <summary>
        /// A public field. Writing it directly skips everything the SWG_Id setter does: saving,
        /// notifying and calling ChangeStateWindowSetting.
        /// </summary>
        public int _SWG_Id;

        public int SWG_Id
        {
            get => _SWG_Id;
            set
            {
                if (_SWG_Id != value)
                {
                    // The save happens only when both the old and the new value are non-zero. For
                    // example, going from 0 to 5 does not save, going from 5 to 7 saves 7, and
                    // going from 7 to 0 does not save.
                    if (_SWG_Id != 0 && value != 0)
                    {
                        _userOfficeSetting.SaveDispatchSetting(OFF_Id, value);
                    }
                    // The field is updated before ChangeStateWindowSetting runs, so that method
                    // already sees the new SWG_Id.
                    _SWG_Id = value;
                    OnPropertyChanged("SWG_Id");
                    // The wait cursor covers only ChangeStateWindowSetting. The arrow is restored
                    // once that call returns.
                    CurrentCursor = Cursors.Wait;
                    ChangeStateWindowSetting();
                    CurrentCursor = Cursors.Arrow;
                }
            }
        }

        private bool _planningMode;

        public bool PlanningMode
        {
            get => _planningMode;
            set
            {
                if (_planningMode != value)
                {
                    // Only stores and notifies; the setter starts no refresh.
                    _planningMode = value;
                    OnPropertyChanged("PlanningMode");
                }
            }
        }

        /// <summary>
        /// A plain auto-property with no change notification, so bindings do not see later changes
        /// to it.
        /// </summary>
        public bool MobileServerFunctionsEnabled { get; set; }

        public bool ChangedShipmentsBold
        {
            get => _changedShipmentsBold;
            set
            {
                if (_changedShipmentsBold != value)
                {
                    _changedShipmentsBold = value;
                    OnPropertyChanged("ChangedShipmentsBold");
                }
            }
        }

        public bool SendPushMessages
        {
            get => _sendPushMessages;
            set
            {
                // Only stores and notifies; the setter itself sends nothing.
                if (_sendPushMessages != value)
                {
                    _sendPushMessages = value;
                    OnPropertyChanged("SendPushMessages");
                }
            }
        }

        public NodaTime.LocalDate ActiveDate
        {
            get => _activeDate;
            set
            {
                // LocalDate is compared by value, so setting the same calendar date again skips
                // the whole refresh.
                if (_activeDate != value)
                {
                    _activeDate = value;
                    OnPropertyChanged("ActiveDate");
                    // The wait cursor covers only UpdateShipmentsInWindows. RefreshWindows runs
                    // after the arrow is back.
                    CurrentCursor = Cursors.Wait;
                    UpdateShipmentsInWindows();
                    CurrentCursor = Cursors.Arrow;
                    RefreshWindows();
                    // In onlyShipments mode _mapViewModel is null, and ?? false turns that into
                    // false, so the map step is skipped there.
                    if (_mapViewModel?.ShowOnlyTodaysShipments ?? false)
                    {
                        // A pattern match: a null _lastSelectedResource, or any resource type that
                        // is not a VehicleDriverResourceBaseViewModel, skips the map update.
                        if (_lastSelectedResource is Cyritia.Main.Order.DispatchV2.CacheData.VehicleDriverResourceBaseViewModel vehicleDriverResourceBaseViewModel)
                        {
                            // The returned task is not awaited, so the setter returns before the
                            // map update finishes, and any exception stays inside that task.
                            _mapViewModel.UpdateSelectedResource(vehicleDriverResourceBaseViewModel).ConfigureAwait(false);
                        }
                    }
                }
            }
        }

        public Cyritia.Main.Common.CacheItems.ImplementationV2.ListCollectionViewEx<Cyritia.Main.Common.CacheItems.SelectableItems.DeliveryOption> DeliveryOptions
        {
            get
            {
                // Built and loaded on first read only. Every later read returns the same view,
                // even if OFF_Id has changed since.
                if (_deliveryOptions == null)
                {
                    _deliveryOptions = _implementationV2FilteredListFactory.Create<Cyritia.Main.Common.CacheItems.SelectableItems.DeliveryOption, Cyritia.Main.Model.Cache.DeliveryOption>();
                    // Loads the items of type Dispatching for OFF_Id into the new list, which the
                    // View then exposes.
                    _cache.DeliveryOptions.LoadSelectableItems(OFF_Id, Cyritia.Main.Common.CacheItems.Implementation.SelectableItem.Types.Dispatching, _deliveryOptions);
                }
                return _deliveryOptions.View;
            }
        }

        /// <summary>
        /// A getter that builds a new list on every read; nothing is cached and it raises no
        /// notification.
        /// </summary>
        public List<SelectableDeliveryOption> SelectedShipmentsDeliveryOptions
        {
            get
            {
                List<SelectableDeliveryOption> options = new();
                foreach (Cyritia.Main.Common.CacheItems.SelectableItems.DeliveryOption deliveryOption in _cache.DeliveryOptions.GetAll(OFF_Id, false))
                {
                    // Options that are not available for dispatch are left out entirely rather
                    // than shown as unselected.
                    if (deliveryOption.DEO_AvailableForDispatch)
                    {
                        // An option is marked selected only when every selected shipment's
                        // delivery has an option entry with the same DEO_Id. For example, if
                        // shipment A has option 3 and shipment B does not, option 3 is unselected.
                        // TrueForAll returns true on an empty list, so an empty SelectedShipments
                        // marks every option selected, while a null SelectedShipments marks none.
                        bool isSelected = SelectedShipments != null ? SelectedShipments.TrueForAll(shi => shi.Shipment.Delivery.DeliveryDeliveryOptions.Exists(ddo => ddo.DDO_DEO_Id == deliveryOption.DEO_Id)) : false;
                        // Each entry keeps the cache item along with its name and colours, so
                        // callers can reach DEO_Id from it.
                        options.Add(new SelectableDeliveryOption(deliveryOption.DEO_Name, isSelected, deliveryOption, deliveryOption.DEO_Foreground, deliveryOption.DEO_Background));
                    }
                }

                return options;
            }
        }

        /// <summary>
        /// Filters a fresh read from the cache on every access and keeps only hubs whose Active is
        /// true.
        /// </summary>
        public List<Cyritia.Main.Common.CacheItems.SelectableItems.ISelectableHub> ActiveHubs => _cache.Hubs.GetAll(OFF_Id, false).FindAll(e => e.Active);

        public Cyritia.Main.Common.CacheItems.ImplementationV2.ListCollectionViewEx<Cyritia.Main.Common.CacheItems.SelectableItems.RouteGroup> RouteGroups
        {
            get
            {
                // The same lazy pattern as DeliveryOptions: the list is created and loaded once,
                // then reused.
                if (_routeGroups == null)
                {
                    _routeGroups = _implementationV2FilteredListFactory.Create<Cyritia.Main.Common.CacheItems.SelectableItems.RouteGroup, Cyritia.Main.Model.Cache.RouteGroup>();
                    _cache.RouteGroups.LoadSelectableItems(OFF_Id, Cyritia.Main.Common.CacheItems.Implementation.SelectableItem.Types.Dispatching, _routeGroups);
                }
                return _routeGroups.View;
            }
        }

        public Cyritia.Main.Common.CacheItems.ImplementationV2.ListCollectionViewEx<Cyritia.Main.Common.CacheItems.SelectableItems.Report> FreightBillReports
        {
            get
            {
                if (_freightBillReports == null)
                {
                    _freightBillReports = _implementationV2FilteredListFactory.Create<Cyritia.Main.Common.CacheItems.SelectableItems.Report, Cyritia.Main.Model.Cache.Report>();
                    // Loads every Shipment-type report for OFF_Id. The View filter set next
                    // decides which of them are shown.
                    _cache.Reports.LoadSelectableItems(OFF_Id, Cyritia.Main.Common.CacheItems.Implementation.SelectableItem.Types.Shipment, _freightBillReports);
                    // The filter is attached after loading and lives on the View, so the
                    // underlying list still holds every loaded report.
                    _freightBillReports.View.Filter = FilterFreightBillReport;
                }
                return _freightBillReports.View;
            }
        }

        private bool FilterFreightBillReport(object item)
        {
            // Items that are not a Report pass the filter instead of being hidden.
            if (item is not Cyritia.Main.Common.CacheItems.SelectableItems.Report report)
            {
                return true;
            }

            // A report is shown only when it is both freight-bill eligible and active. For
            // example, an active report with REP_EligibleFreightBill false is hidden, and so is an
            // eligible report that is inactive.
            return report.REP_EligibleFreightBill && report.Active;
        }

        public Cyritia.Main.Common.CacheItems.ImplementationV2.ListCollectionViewEx<Cyritia.Main.Common.CacheItems.SelectableItems.Report> PackageLabelReports
        {
            get
            {
                if (_packageLabelReports == null)
                {
                    // A separate list from _freightBillReports, so each one keeps its own
                    // View.Filter.
                    _packageLabelReports = _implementationV2FilteredListFactory.Create<Cyritia.Main.Common.CacheItems.SelectableItems.Report, Cyritia.Main.Model.Cache.Report>();
                    _cache.Reports.LoadSelectableItems(OFF_Id, Cyritia.Main.Common.CacheItems.Implementation.SelectableItem.Types.Shipment, _packageLabelReports);
                    // The same source as FreightBillReports, narrowed by FilterPackageLabelReport
                    // instead.
                    _packageLabelReports.View.Filter = FilterPackageLabelReport;
                }
                return _packageLabelReports.View;
            }
        }
    }
}
