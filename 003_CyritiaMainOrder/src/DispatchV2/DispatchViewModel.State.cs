/*
 * Holds the dispatch window's loaded records in lookup lists keyed by office and id. It also keeps
 * the panel visibility flags, the selected shipment rows and a text log of load steps with their
 * durations. Several helpers pass one call on to every window in WindowsViewModels, so a refresh,
 * a colour update or a cleared selection reaches all windows at once. The office-setting
 * properties read the cache on each access.
 */
using System.Collections.Concurrent;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Order.DispatchV2.CacheData;
using Cyritia.Main.Order.DispatchV2.DatabaseData;

namespace Cyritia.Main.Order.DispatchV2;

/// <summary>
/// The loaded dispatch data by office and id and the panel visibility flags.
/// </summary>
public partial class DispatchViewModel
{
    /// <summary>
    /// Each list is indexed by office id and record id, as GetCustomer's [OFF_Id, CUS_Id] shows.
    /// The fields are readonly, so only the lists' contents can change.
    /// </summary>
    private readonly OfficeAndIdLookupList<CustomerViewModel> _customers = new();
    private readonly OfficeAndIdLookupList<DeliveryViewModel> _deliveries = new();
    private readonly OfficeAndIdLookupList<ShipmentViewModel> _shipments = new();
    private readonly OfficeAndIdLookupList<TrashedShipmentViewModel> _trashedShipments = new();
    private readonly OfficeAndIdLookupList<WorkingSessionViewModel> _workingSessions = new();
    /// <summary>
    /// Vehicle and employee entries live in separate lists, so a vehicle and an employee with the
    /// same id in one office do not overwrite each other.
    /// </summary>
    private readonly OfficeAndIdLookupList<PositionLog> _vehiclePositionLogs = new();
    private readonly OfficeAndIdLookupList<PositionLog> _employeePositionLogs = new();
    private readonly OfficeAndIdLookupList<QueuePosition> _vehicleQueuePositions = new();
    private readonly OfficeAndIdLookupList<QueuePosition> _employeeQueuePositions = new();
    private readonly Dictionary<Tuple<int, int>, int> _statusDestinationRows = new();
    /// <summary>
    /// A ConcurrentQueue lets messages be enqueued from several threads without a lock.
    /// </summary>
    private readonly ConcurrentQueue<ModelBase> _incomingMessageQueue = new();
    private readonly System.Threading.Lock _requestCloseLock = new();

    /// <summary>
    /// True until MasterResources has preselected its first item once.
    /// </summary>
    private bool firstLoad = true;

    private bool _vehiclesVisible;
    private bool _trailersVisible;
    private bool _employeesVisible;
    private bool _subcontractorsVisible;
    private bool _hubsVisible;
    private bool _routesVisible;
    private bool _queueVisible;
    private bool _mapVisible;
    private bool _linkVisible;
    private bool _filterVisible;
    private bool _messagesVisible;
    private bool _pendingChangesVisible;
    private bool _addressesVisible;
    private bool _resourceInformationVisible;
    private bool _shipmentInformationVisible;
    private bool _shipmentSuggestionsVisible;
    private bool _driverSuggestionsVisible;
    private bool _sendPushMessages;
    private string _shipmentMessage;
    private MessageDisplayTypes _messageDisplayType;
    private int _syncMarginMinutes;

    public int OFF_Id => _OFF_Id;

    public List<int> REG_Ids => _REG_Ids;

    public OfficeAndIdLookupList<CustomerViewModel> Customers => _customers;

    public OfficeAndIdLookupList<ShipmentViewModel> Shipments => _shipments;

    public List<ShipmentViewModel> ShipmentsClone => _shipments.ItemsClone;

    public CustomerViewModel GetCustomer(int OFF_Id, int CUS_Id) => _customers[OFF_Id, CUS_Id];

    /// <summary>
    /// Yields null while _ferryBookings is null; otherwise it returns whatever that list's indexer
    /// gives for the office and id.
    /// </summary>
    public FerryBookingViewModel GetFerryBooking(int OFF_Id, int FBO_Id) => _ferryBookings?[OFF_Id, FBO_Id];

    public List<Cyritia.Main.Order.DispatchV2.ShipmentsView.DispatchWindowPaneViewModel> Panes { get; set; }

    public string DataLoadInformation => _dataLoadInformation;

    /// <summary>
    /// Looks the office up in the cache on every read and is false when GetSingle returns null;
    /// none of these three properties raises a change of its own.
    /// </summary>
    public bool OFF_UseScheduledPlanning => _cache.Offices.GetSingle(OFF_Id)?.OFF_UseScheduledPlanning ?? false;

    public bool OFF_AllowToRecalculateETAAutomatically => _cache.Offices.GetSingle(OFF_Id)?.OFF_AllowToRecalculateETAAutomatically ?? false;

    public bool OFF_AllowToRecalculateRouteAutomatically => _cache.Offices.GetSingle(OFF_Id)?.OFF_AllowToRecalculateRouteAutomatically ?? false;

    /// <summary>
    /// One pane view model per stored pane of the setting, each with its windows.
    /// </summary>
    private void LoadPanes(Cyritia.Main.Model.StateWindowSettings swg)
    {
        // ConvertAll keeps the order of StateWindowPanes and calls the factory once per pane.
        // Panes is an auto-property whose setter raises nothing, so the change is raised here.
        Panes = swg.StateWindowPanes.ConvertAll(swp => _dispatchWindowPaneViewModelFactory.Create(this, swp));
        OnPropertyChanged(nameof(Panes));
    }

    private void ClearDataLoadInformation()
    {
        _dataLoadInformation = "";
        OnPropertyChanged(nameof(DataLoadInformation));
    }

    /// <summary>
    /// Adds a load step with the milliseconds since start (an Environment.TickCount value).
    /// </summary>
    private void AddDataLoadInformation(string text, int start)
    {
        // For example, a start of 1000 read when TickCount is 1250 adds the line "Shipments 250
        // ms". Unchecked int subtraction keeps the difference right across a TickCount wrap.
        AddDataLoadInformationTicks(text, Environment.TickCount - start);
    }

    private void AddDataLoadInformationTicks(string text, int ticks)
    {
        // Each step appends one line, so the text only grows until ClearDataLoadInformation
        // empties it. Every append raises a change.
        _dataLoadInformation += text + " " + ticks + " ms" + Environment.NewLine;
        OnPropertyChanged(nameof(DataLoadInformation));
    }

    /// <summary>
    /// RefreshWindows, UpdateDelayColors, UpdateMissingPackages and LocalUpdateSummaries each
    /// forward one call to every window in WindowsViewModels, in list order.
    /// </summary>
    public void RefreshWindows() => WindowsViewModels.ForEach(w => w.RefreshAll());

    /// <summary>
    /// Clears the selection of every window but the one given (the one where the user just
    /// selected), or of all windows when none is given.
    /// </summary>
    public void ClearShipmentSelectionsInWindows(Cyritia.Main.Order.DispatchV2.ShipmentsView.DispatchWindowViewModel except = null) => WindowsViewModels.ForEach(w => { if (w != except) w.ClearSelection(); });

    public void UpdateDelayColors() => WindowsViewModels.ForEach(w => w.UpdateDelayColors());

    public void UpdateMissingPackages() => WindowsViewModels.ForEach(w => w.UpdateMissingPackages());

    private void LocalUpdateSummaries() => WindowsViewModels.ForEach(w => w.LocalUpdateSummary());

    private bool _hideListData;
    private bool _showShipmentsBusyIndicator;
    private bool _showOnlyFreeResourcesInQueue;
    private bool _resortShipmentsInRealTime;
    private List<Cyritia.Main.Order.DispatchV2.ShipmentsView.ShipmentRowViewModel> _selectedShipments;

    /// <summary>
    /// These setters compare with != instead of Equals, which for bool gives the same result: a
    /// change is raised only when the value differs.
    /// </summary>
    public bool HideListData
    {
        get => _hideListData;
        set { if (_hideListData != value) { _hideListData = value; OnPropertyChanged(nameof(HideListData)); } }
    }

    public bool ShowShipmentsBusyIndicator
    {
        get => _showShipmentsBusyIndicator;
        set { if (_showShipmentsBusyIndicator != value) { _showShipmentsBusyIndicator = value; OnPropertyChanged(nameof(ShowShipmentsBusyIndicator)); } }
    }

    public bool ShowOnlyFreeResourcesInQueue
    {
        get => _showOnlyFreeResourcesInQueue;
        set { if (_showOnlyFreeResourcesInQueue != value) { _showOnlyFreeResourcesInQueue = value; OnPropertyChanged(nameof(ShowOnlyFreeResourcesInQueue)); } }
    }

    public bool ResortShipmentsInRealTime
    {
        get => _resortShipmentsInRealTime;
        set { if (_resortShipmentsInRealTime != value) { _resortShipmentsInRealTime = value; OnPropertyChanged(nameof(ResortShipmentsInRealTime)); } }
    }

    /// <summary>
    /// Compared by reference, so adding to or removing from the current list raises nothing; a new
    /// list must be assigned for bindings to see a change.
    /// </summary>
    public List<Cyritia.Main.Order.DispatchV2.ShipmentsView.ShipmentRowViewModel> SelectedShipments
    {
        get => _selectedShipments;
        set { if (_selectedShipments != value) { _selectedShipments = value; OnPropertyChanged(nameof(SelectedShipments)); } }
    }

    /// <summary>
    /// Drops the selected shipment rows, here and in every window.
    /// </summary>
    public void ClearSelection()
    {
        // SelectedShipment and SelectedShipments each raise their change only if they were not
        // already null. The windows are then cleared with no exception given, so ClearSelection
        // runs on every window.
        SelectedShipment = null;
        SelectedShipments = null;
        ClearShipmentSelectionsInWindows();
    }
}
