/*
 * Gives bindings the dispatch view's current selections, switches and sub view models. Each
 * settable property compares the new value with its backing field through the static
 * object.Equals, which handles null on either side. It raises PropertyChanged under its own name
 * only when the two differ, so assigning the same value again does nothing. The getter-only
 * properties just hand out fields and raise no change from here.
 */
namespace Cyritia.Main.Order.DispatchV2;

/// <summary>
/// The dispatch view's selections, sub view models and display switches over their fields.
/// </summary>
public partial class DispatchViewModel
{
    public ResourceList Resources => _resources;

    /// <summary>
    /// Assigning null clears the single selection; ClearSelection does this together with
    /// SelectedShipments and the windows' own selections.
    /// </summary>
    public Cyritia.Main.Order.DispatchV2.ShipmentsView.ShipmentRowViewModel SelectedShipment
    {
        get => _selectedShipment;
        set { if (!Equals(_selectedShipment, value)) { _selectedShipment = value; OnPropertyChanged(nameof(SelectedShipment)); } }
    }

    /// <summary>
    /// A change is raised only when a value that Equals does not match is assigned. Editing the
    /// current object's own fields notifies nothing through this property.
    /// </summary>
    public Cyritia.Main.Order.DispatchV2.Filter.FilterSettings Filter
    {
        get => _filter;
        set { if (!Equals(_filter, value)) { _filter = value; OnPropertyChanged(nameof(Filter)); } }
    }

    public bool ShowLoadInformation
    {
        get => _showLoadInformation;
        set { if (!Equals(_showLoadInformation, value)) { _showLoadInformation = value; OnPropertyChanged(nameof(ShowLoadInformation)); } }
    }

    /// <summary>
    /// Trailers and vehicles share VehicleViewModel but have separate selections, so choosing a
    /// trailer leaves SelectedVehicle as it is, and the other way round.
    /// </summary>
    public Cyritia.Main.Order.DispatchV2.CacheData.VehicleViewModel SelectedTrailer
    {
        get => _selectedTrailer;
        set { if (!Equals(_selectedTrailer, value)) { _selectedTrailer = value; OnPropertyChanged(nameof(SelectedTrailer)); } }
    }

    public Cyritia.Main.Order.DispatchV2.CacheData.VehicleViewModel SelectedVehicle
    {
        get => _selectedVehicle;
        set { if (!Equals(_selectedVehicle, value)) { _selectedVehicle = value; OnPropertyChanged(nameof(SelectedVehicle)); } }
    }

    public Cyritia.Main.Order.DispatchV2.CacheData.EmployeeViewModel SelectedEmployee
    {
        get => _selectedEmployee;
        set { if (!Equals(_selectedEmployee, value)) { _selectedEmployee = value; OnPropertyChanged(nameof(SelectedEmployee)); } }
    }

    public Cyritia.Main.Order.DispatchV2.CacheData.SubcontractorViewModel SelectedSubcontractor
    {
        get => _selectedSubcontractor;
        set { if (!Equals(_selectedSubcontractor, value)) { _selectedSubcontractor = value; OnPropertyChanged(nameof(SelectedSubcontractor)); } }
    }

    public Cyritia.Main.Order.DispatchV2.CacheData.HubViewModel SelectedHub
    {
        get => _selectedHub;
        set { if (!Equals(_selectedHub, value)) { _selectedHub = value; OnPropertyChanged(nameof(SelectedHub)); } }
    }

    /// <summary>
    /// The setter does nothing beyond storing and notifying; whatever reacts must listen for the
    /// ShowOnlyActiveResources change.
    /// </summary>
    public bool ShowOnlyActiveResources
    {
        get => _showOnlyActiveResources;
        set { if (!Equals(_showOnlyActiveResources, value)) { _showOnlyActiveResources = value; OnPropertyChanged(nameof(ShowOnlyActiveResources)); } }
    }

    public bool ShowShipmentWindowsControl
    {
        get => _showShipmentWindowsControl;
        set { if (!Equals(_showShipmentWindowsControl, value)) { _showShipmentWindowsControl = value; OnPropertyChanged(nameof(ShowShipmentWindowsControl)); } }
    }

    /// <summary>
    /// MapViewModel and OverviewMapViewModel read separate fields, and neither can be reassigned
    /// through these properties.
    /// </summary>
    public MapViewModel MapViewModel => _mapViewModel;

    /// <summary>
    /// This list is separate from UnassignedResourceShipments below; each reads its own
    /// ShipmentList field.
    /// </summary>
    public ShipmentList UnassignedShipments => _unassignedShipments;

    public MapViewModel OverviewMapViewModel => _overviewMapViewModel;

    public Cyritia.Main.Order.DispatchV2.ScheduleView.ScheduledPlannerViewModel SchedulePlannerViewModel => _schedulePlannerViewModel;

    public ShipmentList UnassignedResourceShipments => _unassignedResourceShipments;

    public ResourceListViewModel VehiclesViewModel => _vehiclesViewModel;

    public Cyritia.Main.Order.DispatchV2.CacheData.RouteViewModel SelectedRoute
    {
        get => _selectedRoute;
        set { if (!Equals(_selectedRoute, value)) { _selectedRoute = value; OnPropertyChanged(nameof(SelectedRoute)); } }
    }

    /// <summary>
    /// MultiSearch and the switches after it follow the same store-and-notify pattern and hold no
    /// logic of their own.
    /// </summary>
    public bool MultiSearch
    {
        get => _multiSearch;
        set { if (!Equals(_multiSearch, value)) { _multiSearch = value; OnPropertyChanged(nameof(MultiSearch)); } }
    }

    public bool FilterShipmentsInRealTime
    {
        get => _filterShipmentsInRealTime;
        set { if (!Equals(_filterShipmentsInRealTime, value)) { _filterShipmentsInRealTime = value; OnPropertyChanged(nameof(FilterShipmentsInRealTime)); } }
    }

    public bool ShowColumnFilter
    {
        get => _showColumnFilter;
        set { if (!Equals(_showColumnFilter, value)) { _showColumnFilter = value; OnPropertyChanged(nameof(ShowColumnFilter)); } }
    }

    public bool LoadFreightBillNumberInAutoSearch
    {
        get => _loadFreightBillNumberInAutoSearch;
        set { if (!Equals(_loadFreightBillNumberInAutoSearch, value)) { _loadFreightBillNumberInAutoSearch = value; OnPropertyChanged(nameof(LoadFreightBillNumberInAutoSearch)); } }
    }

    public bool DisableRightClickApproval
    {
        get => _disableRightClickApproval;
        set { if (!Equals(_disableRightClickApproval, value)) { _disableRightClickApproval = value; OnPropertyChanged(nameof(DisableRightClickApproval)); } }
    }

    public bool ShowSuggestions
    {
        get => _showSuggestions;
        set { if (!Equals(_showSuggestions, value)) { _showSuggestions = value; OnPropertyChanged(nameof(ShowSuggestions)); } }
    }

    /// <summary>
    /// There is no setter and no change notification here, so a binding reads FerriesViewModel,
    /// ETAOverviewViewModel and FilterViewModel once unless a change for their name is raised.
    /// </summary>
    public FerriesViewModel FerriesViewModel => _ferriesViewModel;

    public ETAOverviewViewModel ETAOverviewViewModel => _eTAOverviewViewModel;

    public Cyritia.Main.Order.DispatchV2.Filter.FilterViewModel FilterViewModel => _filterViewModel;

}
