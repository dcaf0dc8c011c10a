/*
 * Builds the dispatch filter panel. It fills nine checkbox lists from the office cache, turns
 * their checked state into a FilterSettings object, and loads, saves and deletes named state
 * window filters through IFilter. Load fills the lists office by office and then selects the
 * user's stored filter. Setting SFI_Id either applies that stored filter or checks every row.
 * Time-span, check-all and commit actions go through UpdateFilterTask, which stores the selection
 * into DispatchViewModel.Filter and raises NewFilterSettings. Per-row and overall DataChanged
 * flags record what a save must write, and they also drive CanSaveFilter.
 */
using Newtonsoft.Json;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Common.ClientUtil;
using Cyritia.Main.Common.MessageBox;
using Cyritia.Main.Common.ViewModel;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server;
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using StateWindowFilter = Cyritia.Main.Common.CacheItems.SelectableItems.StateWindowFilter;
using IFilteredListFactory = Cyritia.Main.Common.CacheItems.ImplementationV2.IFilteredListFactory;

namespace Cyritia.Main.Order.DispatchV2.Filter;

// Choosing a filled in FilterSettings will not show any items that are deleted or not active!

[ClassAccess(AOB_AccessObject.Filter)]
public class FilterViewModel : ViewModelBase
{
    protected readonly IObservableCollectionExFactory _observableCollectionExFactory;
    protected readonly IFilterSettingsFactory _filterSettingsFactory;
    protected readonly IFilteredListFactory _implementationV2FilteredListFactory;
    protected readonly IUserOfficeSetting _userOfficeSetting;
    protected readonly ICache _cache;
    protected readonly IGlobalData _globalData;

    /// <summary>
    /// Source for reading (GetSingle2), saving and deleting stored filters. Save calls it from a
    /// Task.Run worker; every other call here runs on the caller's thread.
    /// </summary>
    protected readonly IFilter _filterDataSource;

    /// <summary>
    /// Set by Save for its whole run. Through CalculateCanSaveFilter it disables the save command
    /// while a save is in progress.
    /// </summary>
    private bool _isBusy;

    /// <summary>
    /// Shared owner of the office id, the user's local setting, the cursor and the active Filter.
    /// SetFilterInteral writes the built settings into it only when it points back at this
    /// instance.
    /// </summary>
    private readonly DispatchViewModel _dispatchViewModel;
    private readonly ICyritiaLogger _logger;

    /// <summary>
    /// StateWindow filter för orderstocken. Anger tidintervall från och med nuvarande tidpunkt
    /// till och med det antal minuter som anges i parametern.
    /// Används för urplockning från orderstocken.
    /// </summary>
    private int? _timeSpanInMinutes;
    /// <summary>
    /// Raised after each filter run with the settings built by Store. It is raised whether or not
    /// this instance is the dispatch view model's active filter.
    /// </summary>
    public event NewFilterSettingsEventHandler NewFilterSettings;
    public class NewFilterSettingsEventArgs : EventArgs
    {
        public FilterSettings FilterSettings { get; set; }
    }
    public delegate void NewFilterSettingsEventHandler(object sender, NewFilterSettingsEventArgs e);

    /// <summary>
    /// Copies nothing and raises on the caller's thread. With no subscribers the settings are
    /// simply dropped.
    /// </summary>
    protected void OnNewFilterSettings(FilterSettings newSettings)
    {
        if (NewFilterSettings != null)
            NewFilterSettings(this, new NewFilterSettingsEventArgs { FilterSettings = newSettings });
    }

    /// <summary>
    /// A change also recomputes CanSaveFilter, so the save command turns off while busy and back on
    /// afterwards.
    /// </summary>
    public bool IsBusy
    {
        get { return _isBusy; }
        set
        {
            if (_isBusy != value)
            {
                _isBusy = value;
                OnPropertyChanged(nameof(IsBusy));
                CalculateCanSaveFilter();
            }
        }
    }

    /// <summary>
    /// When true, each change of SFI_Id is written to the user's office settings. Clearing it lets
    /// SFI_Id change without recording the choice.
    /// </summary>
    private bool _saveUserSelection = true;
    public bool SaveUserSelection
    {
        get { return _saveUserSelection; }
        set
        {
            if (_saveUserSelection != value)
            {
                _saveUserSelection = value;
                OnPropertyChanged(nameof(SaveUserSelection));
            }
        }
    }

    public DispatchViewModel DispatchViewModel => _dispatchViewModel;

    /// <summary>
    /// Id of the stored filter currently applied. Zero means no stored filter, and in that state
    /// every row is checked.
    /// </summary>
    private int _SFI_Id;

    private string _filterName;

    /// <summary>
    /// Overall unsaved-change flag, next to the per-row DataChanged flags on each
    /// FilterSelectionViewModel. Save needs both: this one gates the command, and the row flags
    /// choose the rows to write.
    /// </summary>
    private bool _dataChanged;

    /// <summary>
    /// Each list holds header or separator rows, an optional "[None]" row with Id 0, and one row
    /// per active cache item. Store, SetAllListsDataChanged, SaveSettings and UpdateFilterSetting
    /// all skip rows whose IsHeader is true.
    /// </summary>
    private readonly ObservableCollectionEx<FilterSelectionViewModel> _vehicleTypes;
    private readonly ObservableCollectionEx<FilterSelectionViewModel> _vehicleRegions;
    private readonly ObservableCollectionEx<FilterSelectionViewModel> _employeeRegions;
    private readonly ObservableCollectionEx<FilterSelectionViewModel> _shipmentServiceTypes;
    private readonly ObservableCollectionEx<FilterSelectionViewModel> _shipmentVehicleTypes;
    private readonly ObservableCollectionEx<FilterSelectionViewModel> _shipmentRegions;
    private readonly ObservableCollectionEx<FilterSelectionViewModel> _shipmentTrails;
    private readonly ObservableCollectionEx<FilterSelectionViewModel> _hubsFrom;
    private readonly ObservableCollectionEx<FilterSelectionViewModel> _hubsTo;

    public ObservableCollectionEx<FilterSelectionViewModel> VehicleTypes { get { return _vehicleTypes; } }
    public ObservableCollectionEx<FilterSelectionViewModel> VehicleRegions { get { return _vehicleRegions; } }
    public ObservableCollectionEx<FilterSelectionViewModel> EmployeeRegions { get { return _employeeRegions; } }
    public ObservableCollectionEx<FilterSelectionViewModel> ShipmentServiceTypes { get { return _shipmentServiceTypes; } }
    public ObservableCollectionEx<FilterSelectionViewModel> ShipmentVehicleTypes { get { return _shipmentVehicleTypes; } }
    public ObservableCollectionEx<FilterSelectionViewModel> ShipmentRegions { get { return _shipmentRegions; } }
    public ObservableCollectionEx<FilterSelectionViewModel> ShipmentTrails { get { return _shipmentTrails; } }
    public ObservableCollectionEx<FilterSelectionViewModel> HubsFrom { get { return _hubsFrom; } }
    public ObservableCollectionEx<FilterSelectionViewModel> HubsTo { get { return _hubsTo; } }

    private FilteredList<StateWindowFilter, Model.Cache.StateWindowFilter> _stateWindowFilters;
    /// <summary>
    /// Returns null while no office is known (_OFF_Id is 0). The first read after that builds the
    /// filtered list once and loads the office's filters into it. Later reads return the same view,
    /// even if Load switches to another office.
    /// </summary>
    public Cyritia.Main.Common.CacheItems.ImplementationV2.ListCollectionViewEx<StateWindowFilter> StateWindowFilters
    {
        get
        {
            if (_OFF_Id == 0)
                return null;
            if (_stateWindowFilters == null)
            {
                _stateWindowFilters = _implementationV2FilteredListFactory.Create<StateWindowFilter, Cyritia.Main.Model.Cache.StateWindowFilter>();
                _cache.StateWindowFilters.LoadSelectableItems(_OFF_Id, SelectableItem.Types.FilterManager, _stateWindowFilters);
            }
            return _stateWindowFilters.View;
        }
    }
    /// <summary>
    /// Undefined when no office is set. Otherwise it is the cached right for the Filter access
    /// object; the save and delete checks compare against it.
    /// </summary>
    public ACL_AccessLevel AccessLevel
    {
        get
        {
            if (_OFF_Id == 0)
                return ACL_AccessLevel.Undefined;
            else
                return _cache.AccessRights.GetAccess(_OFF_Id, AOB_AccessObject.Filter);
        }
    }

    private int _progressPercentage;

    public bool DataChanged
    {
        get { return _dataChanged; }
        set
        {
            if (_dataChanged != value)
            {
                _dataChanged = value;
                OnPropertyChanged(nameof(DataChanged));
                CalculateCanSaveFilter();
            }
        }
    }

    /// <summary>
    /// Only stores the dependencies and creates empty lists. Rows appear when Load is called.
    /// _OFF_Id starts from the dispatch view model, so StateWindowFilters can already work before
    /// Load runs.
    /// </summary>
    public FilterViewModel(
        IObservableCollectionExFactory observableCollectionExFactory,
        IFilterSettingsFactory filterSettingsFactory,
        IFilteredListFactory implementationV2FilteredListFactory,
        IFilter filterDataSource,
        IUserOfficeSetting userOfficeSetting,
        ICache cache,
        IGlobalData globalData,
        DispatchViewModel dispatchViewModel,
        ICyritiaLogger logger)
    {
        _observableCollectionExFactory = observableCollectionExFactory;
        _filterSettingsFactory = filterSettingsFactory;
        _implementationV2FilteredListFactory = implementationV2FilteredListFactory;
        _filterDataSource = filterDataSource;
        _userOfficeSetting = userOfficeSetting;
        _cache = cache;
        _globalData = globalData;

        _vehicleTypes = _observableCollectionExFactory.Create<FilterSelectionViewModel>();
        _vehicleRegions = _observableCollectionExFactory.Create<FilterSelectionViewModel>();
        _employeeRegions = _observableCollectionExFactory.Create<FilterSelectionViewModel>();
        _shipmentServiceTypes = _observableCollectionExFactory.Create<FilterSelectionViewModel>();
        _shipmentVehicleTypes = _observableCollectionExFactory.Create<FilterSelectionViewModel>();
        _shipmentRegions = _observableCollectionExFactory.Create<FilterSelectionViewModel>();
        _shipmentTrails = _observableCollectionExFactory.Create<FilterSelectionViewModel>();
        _hubsFrom = _observableCollectionExFactory.Create<FilterSelectionViewModel>();
        _hubsTo = _observableCollectionExFactory.Create<FilterSelectionViewModel>();

        _dispatchViewModel = dispatchViewModel;
        _logger = logger;

        _OFF_Id = _dispatchViewModel.OFF_Id;
    }

    private int _OFF_Id;


    /// <summary>
    /// Rebuilds every list for the office and re-applies the user's stored filter. Passing the same
    /// office again is allowed, because all lists are cleared first.
    /// </summary>
    public void Load(int OFF_Id)
    {
        var _beforOFF_Id = _OFF_Id;
        _OFF_Id = OFF_Id;
        // The StateWindowFilters getter returns null while the office id is 0, so bindings are
        // told to read it again once an id exists.
        if (_beforOFF_Id == 0)
            OnPropertyChanged(nameof(StateWindowFilters));

        _vehicleRegions.Clear();
        _employeeRegions.Clear();
        _shipmentRegions.Clear();
        _shipmentTrails.Clear();
        _hubsFrom.Clear();
        _hubsTo.Clear();
        _vehicleTypes.Clear();
        _shipmentVehicleTypes.Clear();
        _shipmentServiceTypes.Clear();

        // Regions come only from the given office and sit under a separator with a "[None]" row.
        // The other lists are built once per office, each under a header row with that office's
        // name.
        LoadList(OFF_Id, _cache.Regions.GetAll(_OFF_Id).Cast<ICacheItemInterface>(), _vehicleRegions, true, false);
        LoadList(OFF_Id, _cache.Regions.GetAll(_OFF_Id).Cast<ICacheItemInterface>(), _employeeRegions, true, false);
        LoadList(OFF_Id, _cache.Regions.GetAll(_OFF_Id).Cast<ICacheItemInterface>(), _shipmentRegions, true, false);

        var offices = _cache.Offices.GetAll(OFF_Id);
        // Offices are sorted ascending by id, so office sections appear in id order, e.g. 3 before
        // 7.
        offices.Sort((a, b) => a.OFF_Id - b.OFF_Id);

        foreach (var office in offices)
        {
            LoadList(office.OFF_Id, _cache.VehicleTypes.GetAll(office.OFF_Id).Cast<ICacheItemInterface>(), _vehicleTypes, false, true);
            LoadList(office.OFF_Id, _cache.PriceVehicleTypes.GetAll(office.OFF_Id).Cast<ICacheItemInterface>(), _shipmentVehicleTypes, false, true);
            LoadList(office.OFF_Id, _cache.ServiceTypes.GetAll(office.OFF_Id).Cast<ICacheItemInterface>(), _shipmentServiceTypes, false, true);
            LoadList(office.OFF_Id, _cache.Trails.GetAll(office.OFF_Id).Cast<ICacheItemInterface>(), _shipmentTrails, true, true);
            LoadList(office.OFF_Id, _cache.Hubs.GetAll(office.OFF_Id).Cast<ICacheItemInterface>(), _hubsFrom, true, true);
            LoadList(office.OFF_Id, _cache.Hubs.GetAll(office.OFF_Id).Cast<ICacheItemInterface>(), _hubsTo, true, true);
        }

        // If the stored id equals the current SFI_Id, the setter does nothing and the current
        // checks stay. Otherwise it loads or clears the filter. SetFilterName then shows the
        // matching name.
        if (DispatchViewModel.UserOfficeLocalSetting != null)
        {
            SFI_Id = DispatchViewModel.UserOfficeLocalSetting.UOS_SFI_Id;
            SetFilterName(SFI_Id);
        }

        // Building rows and setting the filter can raise row change flags, so they are cleared
        // here so that a fresh load counts as unchanged.
        SetAllListsDataChangedToFalse();
    }

    private void SetAllListsDataChangedToFalse()
    {
        SetAllListsDataChanged();
    }

    private void SetAllListsDataChangedToTrue()
    {
        SetAllListsDataChanged(true);
    }

    /// <summary>
    /// Sets the per-row flag on every non-header row in all nine lists. Passing true makes Save
    /// write each row when a filter is saved as new.
    /// </summary>
    private void SetAllListsDataChanged(bool changed = false)
    {
        foreach (var itm in _vehicleTypes.Where((sfs) => !sfs.IsHeader))
            itm.DataChanged = changed;
        foreach (var itm in _vehicleRegions.Where((sfs) => !sfs.IsHeader))
            itm.DataChanged = changed;
        foreach (var itm in _employeeRegions.Where((sfs) => !sfs.IsHeader))
            itm.DataChanged = changed;
        foreach (var itm in _shipmentServiceTypes.Where((sfs) => !sfs.IsHeader))
            itm.DataChanged = changed;
        foreach (var itm in _shipmentVehicleTypes.Where((sfs) => !sfs.IsHeader))
            itm.DataChanged = changed;
        foreach (var itm in _shipmentRegions.Where((sfs) => !sfs.IsHeader))
            itm.DataChanged = changed;
        foreach (var itm in _shipmentTrails.Where((sfs) => !sfs.IsHeader))
            itm.DataChanged = changed;
        foreach (var itm in _hubsFrom.Where((sfs) => !sfs.IsHeader))
            itm.DataChanged = changed;
        foreach (var itm in _hubsTo.Where((sfs) => !sfs.IsHeader))
            itm.DataChanged = changed;
    }

    /// <summary>
    /// Builds the id set for one list. allSelected is true only when no non-header row is
    /// unchecked. Example: rows None(0) checked, 5 checked, 8 unchecked give ids {0, 5} and
    /// allSelected false. An empty list gives an empty set and true. Office ids are dropped, so
    /// equal ids from two offices become one entry.
    /// </summary>
    private static void Store(ObservableCollectionEx<FilterSelectionViewModel> data, ref HashSet<int> ids, ref bool allSelected)
    {
        var all = true;
        var selected = new HashSet<int>();
        foreach (var itm in data)
        {
            if (!itm.IsHeader)
            {
                if (itm.IsChecked)
                    selected.Add(itm.Id);
                else
                    all = false;
            }
        }

        ids = selected;
        allSelected = all;
    }

    /// <summary>
    /// Takes a snapshot of the current checks into a new FilterSettings bound to this office. The
    /// time span becomes 0 when none is set. It reads only state and fires nothing, so
    /// SetFilterInteral can call it at any time.
    /// </summary>
    public FilterSettings Store()
    {
        var s = _filterSettingsFactory.Create(_dispatchViewModel);

        s.OFF_Id = _OFF_Id;
        
        Store(VehicleTypes, ref s.VHTs, ref s.AllVHTs);
        Store(VehicleRegions, ref s.REGs_Vehicle, ref s.AllREGs_Vehicle);
        Store(EmployeeRegions, ref s.REGs_Driver, ref s.AllREGs_Driver);
        Store(ShipmentVehicleTypes, ref s.PVTs, ref s.AllPVTs);
        Store(ShipmentServiceTypes, ref s.PSTs, ref s.AllPSTs);
        Store(ShipmentRegions, ref s.REGs_Shipment, ref s.AllREGs_Shipment);
        Store(ShipmentTrails, ref s.TRAs_Shipment, ref s.AllTRAs_Shipment);
        Store(HubsFrom, ref s.HUBsFrom, ref s.AllHubsFrom);
        Store(HubsTo, ref s.HUBsTo, ref s.AllHubsTo);
        s.TimeSpanInMinutes = TimeSpanInMinutes ?? 0;
        return s;
    }

    /// <summary>
    /// Adds a header (office name) or a separator row, then an optional "[None]" row with Id 0,
    /// then one row per active source item in source order. Inactive items never get a row, so a
    /// stored setting that points at one finds no match in UpdateFilterSetting. GetSingle must find
    /// the office when includeOffice is true.
    /// </summary>
    private void LoadList(int OFF_Id, IEnumerable<ICacheItemInterface> source, ObservableCollectionEx<FilterSelectionViewModel> dest, bool includeNone, bool includeOffice)
    {
        if (includeOffice)
        {
            dest.Add(new FilterSelectionHeaderViewModel(OFF_Id, _cache.Offices.GetSingle(OFF_Id).OFF_Name));
        }
        else
        {
            dest.Add(new FilterSelectionSeparatorViewModel(OFF_Id, null));
        }

        if (includeNone)
            dest.Add(new FilterSelectionViewModel(OFF_Id, 0, "[" + TerminologyProvider.GetTerminology("COMMON_LVI_None") + "]", this));
        foreach (var itm in source.Where(s => s.Active))
        {
            dest.Add(new FilterSelectionViewModel(OFF_Id, itm.Id, itm.Name, this));
        }
    }

    /// <summary>
    /// Null means no time window. Any change marks the filter as changed and schedules a filter run
    /// without a reload. LoadFilter and ClearFilter later clear DataChanged again after setting it.
    /// </summary>
    public int? TimeSpanInMinutes
    {
        get { return _timeSpanInMinutes; }
        set
        {
            if (_timeSpanInMinutes != value)
            {
                _timeSpanInMinutes = value;
                OnPropertyChanged(nameof(TimeSpanInMinutes));
                // Setting this also recomputes CanSaveFilter through the DataChanged setter.
                DataChanged = true;
                UpdateFilterTask.TriggerTask(false);
            }
        }
    }

    /// <summary>
    /// Changing the id applies the stored filter, or checks every row when it is 0, and both paths
    /// end by scheduling a filter run. Example: setting 12 calls LoadFilter(12); setting 0 calls
    /// ClearFilter. With SaveUserSelection on, the new id is then stored for the office.
    /// </summary>
    public int SFI_Id
    {
        get { return _SFI_Id; }
        set
        {
            if (_SFI_Id != value)
            {
                _SFI_Id = value;
                OnPropertyChanged(nameof(SFI_Id));

                if (SFI_Id != 0)
                {
                    LoadFilter(SFI_Id);
                }
                else
                {
                    ClearFilter();
                }
                if (SaveUserSelection)
                    _userOfficeSetting.SaveDispatchFilter(_OFF_Id, value);
            }
        }
    }

    /// <summary>
    /// A row in StateWindowFilters matches when its name starts with the new text. Example: typing
    /// "Nor" while a filter "North" exists leaves DataChanged as it was. A name that no filter
    /// starts with raises DataChanged. CanSaveFilter is recomputed in both cases.
    /// </summary>
    public string FilterName
    {
        get { return _filterName; }
        set
        {
            if (_filterName != value)
            {
                _filterName = value;
                bool isNew = false;
                if (StateWindowFilters != null)
                {
                    foreach (StateWindowFilter filter in StateWindowFilters)
                    {
                        if (filter.Name.StartsWith(_filterName))
                        {
                            isNew = true;
                            break;
                        }
                    }
                }
                if (!isNew)
                {
                    if (!DataChanged)
                        DataChanged = true;
                }
                OnPropertyChanged(nameof(FilterName));
                CalculateCanSaveFilter();
            }
        }
    }

    private void SetFilterName(int SFI_Id)
    {
        FilterName = GetFilterName(SFI_Id);
    }

    /// <summary>
    /// Returns null when no office is known, the name of the filter whose Id matches, or "" when
    /// none matches. Example: id 0 normally gives "". Save and CalculateCanSaveFilter compare
    /// FilterName against this value.
    /// </summary>
    private string GetFilterName(int SFI_Id)
    {
        if (StateWindowFilters == null)
            return null;

        foreach (ICacheItemInterface filter in StateWindowFilters)
        {
            if (filter.Id == SFI_Id)
            {
                return filter.Name;
            }
        }
        return "";
    }

    /// <summary>
    /// Reads the stored filter, sets its time span (0 becomes null), unchecks every row, and then
    /// checks or unchecks only the rows named by its settings. A row with no stored setting
    /// therefore stays unchecked.
    /// </summary>
    private void LoadFilter(int SFI_Id)
    {
        var filter = _filterDataSource.GetSingle2(SFI_Id);
        if (filter.SFI_Minutes == 0)
            TimeSpanInMinutes = null;
        else
            TimeSpanInMinutes = filter.SFI_Minutes;

        SetItemsChecked(false);

        foreach (var stateFilterSetting in filter.StateWindowFilterSettings)
        {
            // Region settings pass a null office id, so they match by region id alone. The other
            // settings must also match the row's office, because the same id can occur under
            // several offices.
            switch ((SFT_StateWindowFilterSettingType)stateFilterSetting.SFS_SFT_Id)
            {
                case SFT_StateWindowFilterSettingType.VehicleType:
                    UpdateFilterSetting(_vehicleTypes, stateFilterSetting.OFF_Id, stateFilterSetting.SFS_VHT_Id, stateFilterSetting.SFS_Id, stateFilterSetting.SFS_Checked);
                    break;
                case SFT_StateWindowFilterSettingType.VehicleRegion:
                    UpdateFilterSetting(_vehicleRegions, null, stateFilterSetting.SFS_REG_Id_Vehicle, stateFilterSetting.SFS_Id, stateFilterSetting.SFS_Checked);
                    break;
                case SFT_StateWindowFilterSettingType.EmployeeRegion:
                    UpdateFilterSetting(_employeeRegions, null, stateFilterSetting.SFS_REG_Id_Driver, stateFilterSetting.SFS_Id, stateFilterSetting.SFS_Checked);
                    break;
                case SFT_StateWindowFilterSettingType.ServiceType:
                    UpdateFilterSetting(_shipmentServiceTypes, stateFilterSetting.OFF_Id, stateFilterSetting.SFS_PST_Id, stateFilterSetting.SFS_Id, stateFilterSetting.SFS_Checked);
                    break;
                case SFT_StateWindowFilterSettingType.VehicleTypePrice:
                    UpdateFilterSetting(_shipmentVehicleTypes, stateFilterSetting.OFF_Id, stateFilterSetting.SFS_PVT_Id, stateFilterSetting.SFS_Id, stateFilterSetting.SFS_Checked);
                    break;
                case SFT_StateWindowFilterSettingType.ShipmentRegion:
                    UpdateFilterSetting(_shipmentRegions, null, stateFilterSetting.SFS_REG_Id_Shipment, stateFilterSetting.SFS_Id, stateFilterSetting.SFS_Checked);
                    break;
                case SFT_StateWindowFilterSettingType.ShipmentTrail:
                    UpdateFilterSetting(_shipmentTrails, stateFilterSetting.OFF_Id, stateFilterSetting.SFS_TRA_Id, stateFilterSetting.SFS_Id, stateFilterSetting.SFS_Checked);
                    break;
                case SFT_StateWindowFilterSettingType.ShipmentHubFrom:
                    UpdateFilterSetting(_hubsFrom, stateFilterSetting.OFF_Id, stateFilterSetting.SFS_HUB_Id_From, stateFilterSetting.SFS_Id, stateFilterSetting.SFS_Checked);
                    break;
                case SFT_StateWindowFilterSettingType.ShipmentHubTo:
                    UpdateFilterSetting(_hubsTo, stateFilterSetting.OFF_Id, stateFilterSetting.SFS_HUB_Id_To, stateFilterSetting.SFS_Id, stateFilterSetting.SFS_Checked);
                    break;
            }
        }
        // Setting the rows and the time span raised change flags, and these are reset so a freshly
        // loaded filter is not offered for saving. SetFilter(true) then runs the filter as a load.
        SetAllListsDataChangedToFalse();
        DataChanged = false;
        SetFilter(true);
    }

    /// <summary>
    /// Updates the first non-header row that matches the id and, when given, the office. A null id
    /// becomes 0 and so hits the "[None]" row. The row also keeps SFS_Id, which SaveSettings later
    /// uses to choose between update and delete. Example: office 4, id 9 skips rows of other
    /// offices and updates office 4's row with Id 9.
    /// </summary>
    private static void UpdateFilterSetting(ObservableCollectionEx<FilterSelectionViewModel> list, int? OFF_Id, int? id, int SFS_Id, bool isChecked)
    {
        foreach (var itm in list)
        {
            if (!itm.IsHeader)
            {
                if (OFF_Id != null && itm.OFF_Id != OFF_Id)
                    continue;

                if (itm.Id == id.GetValueOrDefault(0))
                {
                    itm.SetCheckedWithoutFiltering(isChecked);
                    itm.SFS_Id = SFS_Id;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Returns to "everything selected, no time window, nothing changed" and runs the filter
    /// without a load. SFI_Id setter calls this for id 0.
    /// </summary>
    public void ClearFilter()
    {
        TimeSpanInMinutes = null;
        SetItemsChecked(true);
        SetAllListsDataChangedToFalse();
        DataChanged = false;
        SetFilter(false);
    }

    /// <summary>
    /// Sets all rows, headers included, without starting a filter run for each row. The caller runs
    /// the filter once afterwards through SetFilter.
    /// </summary>
    public void SetItemsChecked(bool isChecked)
    {
        foreach (FilterSelectionViewModel itm in _vehicleTypes)
        {
            itm.SetCheckedWithoutFiltering(isChecked);
        }
        foreach (FilterSelectionViewModel itm in _vehicleTypes)
        {
            itm.SetCheckedWithoutFiltering(isChecked);
        }
        foreach (FilterSelectionViewModel itm in _vehicleRegions)
        {
            itm.SetCheckedWithoutFiltering(isChecked);
        }
        foreach (FilterSelectionViewModel itm in _employeeRegions)
        {
            itm.SetCheckedWithoutFiltering(isChecked);
        }
        foreach (FilterSelectionViewModel itm in _shipmentServiceTypes)
        {
            itm.SetCheckedWithoutFiltering(isChecked);
        }
        foreach (FilterSelectionViewModel itm in _shipmentVehicleTypes)
        {
            itm.SetCheckedWithoutFiltering(isChecked);
        }
        foreach (FilterSelectionViewModel itm in _shipmentRegions)
        {
            itm.SetCheckedWithoutFiltering(isChecked);
        }
        foreach (FilterSelectionViewModel itm in _shipmentTrails)
        {
            itm.SetCheckedWithoutFiltering(isChecked);
        }
        foreach (FilterSelectionViewModel itm in _hubsFrom)
        {
            itm.SetCheckedWithoutFiltering(isChecked);
        }
        foreach (FilterSelectionViewModel itm in _hubsTo)
        {
            itm.SetCheckedWithoutFiltering(isChecked);
        }
    }

    /// <summary>
    /// Only triggers the lazy task. The actual Store and event happen in SetFilterInteral when the
    /// task runs, so several quick calls can end in a single run.
    /// </summary>
    public void SetFilter(bool load = false)
    {
        UpdateFilterTask.TriggerTask(load);
    }

    /// <summary>
    /// Also raises ProgressVisible, whose value is read from the task, so the bar shows and hides
    /// as the task reports progress.
    /// </summary>
    public int ProgressPercentage
    {
        get { return _progressPercentage; }
        set
        {
            if (_progressPercentage != value)
            {
                _progressPercentage = value;
                OnPropertyChanged(nameof(ProgressPercentage));
                OnPropertyChanged(nameof(ProgressVisible));
            }
        }
    }

    public bool ProgressVisible => UpdateFilterTask.ProgressVisible;

    private LazyTask _UpdateFilterTask;
    /// <summary>
    /// Created on first use, wired to SetFilterInteral as the work and ProgressReport as its
    /// progress callback.
    /// </summary>
    public LazyTask UpdateFilterTask
    {
        get
        {
            // Skapa filterTask först då det behövs (filterViewModel kommer initieras före progressBar i mainView)
            if (_UpdateFilterTask == null)
                _UpdateFilterTask = new LazyTask(SetFilterInteral, 1000, ProgressReport);
            return _UpdateFilterTask;
        }
    }

    public void ProgressReport()
    {
        ProgressPercentage = UpdateFilterTask.ProgressPercentage;
    }

    /// <summary>
    /// When another control uses this instance rather than the dispatch view model's own
    /// FilterViewModel, only the event is raised, with a fresh snapshot. Otherwise the snapshot
    /// becomes DispatchViewModel.Filter under a wait cursor and that same object is passed to
    /// listeners.
    /// </summary>
    private void SetFilterInteral()
    {
        // Om andra kontrollen använder filterListan som FilterViewModel så tilldelas värdet till denna kontroll.
        if (!ReferenceEquals(_dispatchViewModel.FilterViewModel, this))
        {
            OnNewFilterSettings(Store());
            return;
        }

        _dispatchViewModel.CurrentCursor = Cyritia.Main.Common.Cursor.Cursors.Wait;
        _dispatchViewModel.Filter = Store();
        _dispatchViewModel.CurrentCursor = Cyritia.Main.Common.Cursor.Cursors.Default;

        OnNewFilterSettings(_dispatchViewModel.Filter);
    }

    // STORE
    private static void SaveSettings(Model.StateWindowFilter sfi, ObservableCollectionEx<FilterSelectionViewModel> list, SFT_StateWindowFilterSettingType SFT_Id)
    {
        foreach (var itm in list)
        {
            if (itm.IsHeader)
                continue;

            if (itm.DataChanged)
            {
                if (itm.SFS_Id == 0 && !itm.IsChecked) // Was not checked inserted => do not save
                    continue;

                var saveAction = ModelBase.SaveActions.Save;
                if (itm.SFS_Id > 0 && !itm.IsChecked)
                    saveAction = ModelBase.SaveActions.Delete;

                var sfs = new Model.StateWindowFilterSetting
                {
                    OFF_Id = itm.OFF_Id,
                    SFS_Checked = itm.IsChecked,
                    SFS_SFT_Id = (int)SFT_Id,
                    SFS_Id = itm.SFS_Id,
                    SaveAction = saveAction
                };
                // When the whole filter is saved as new, every setting is inserted, even one taken
                // from a row that still carries an old SFS_Id.
                if (sfi.SFI_Id == 0) // Save as new
                    sfs.SFS_Id = 0;

                switch (SFT_Id)
                {
                    case SFT_StateWindowFilterSettingType.VehicleType:
                        sfs.SFS_VHT_Id = itm.Id;
                        break;
                    case SFT_StateWindowFilterSettingType.VehicleRegion:
                        sfs.SFS_REG_Id_Vehicle = itm.Id;
                        break;
                    case SFT_StateWindowFilterSettingType.EmployeeRegion:
                        sfs.SFS_REG_Id_Driver = itm.Id;
                        break;
                    case SFT_StateWindowFilterSettingType.ServiceType:
                        sfs.SFS_PST_Id = itm.Id;
                        break;
                    case SFT_StateWindowFilterSettingType.VehicleTypePrice:
                        sfs.SFS_PVT_Id = itm.Id;
                        break;
                    case SFT_StateWindowFilterSettingType.ShipmentRegion:
                        sfs.SFS_REG_Id_Shipment = itm.Id;
                        break;
                    case SFT_StateWindowFilterSettingType.ShipmentTrail:
                        sfs.SFS_TRA_Id = itm.Id;
                        break;
                    case SFT_StateWindowFilterSettingType.ShipmentHubFrom:
                        sfs.SFS_HUB_Id_From = itm.Id;
                        break;
                    case SFT_StateWindowFilterSettingType.ShipmentHubTo:
                        sfs.SFS_HUB_Id_To = itm.Id;
                        break;
                }
                sfi.StateWindowFilterSettings.Add(sfs);

                itm.DataChanged = false;
            }
        }
    }

    [MethodAccess(ACL_AccessLevel.Change)]
    private async Task Save()
    {
        if (AccessLevel < ACL_AccessLevel.Change)
            return;
        try
        {
            IsBusy = true;

            var sfi = new Model.StateWindowFilter
            {
                OFF_Id = _OFF_Id,
                SFI_Name = FilterName,
                SFI_Minutes = TimeSpanInMinutes ?? 0
            };

            if (FilterName == GetFilterName(SFI_Id))
            {
                // Save to current SFI_ID
                sfi.SFI_Id = SFI_Id;
            }
            else
            {
                // Save as new
                sfi.SFI_Id = 0;
                // A new filter needs every row, so all rows are marked changed and SaveSettings
                // then writes each checked row.
                SetAllListsDataChangedToTrue();
            }

            // Taken before SaveSettings clears the row flags, so that a failed save can mark
            // exactly these rows changed again.
            var queuedRows = new[] { _vehicleTypes, _vehicleRegions, _employeeRegions, _shipmentServiceTypes, _shipmentVehicleTypes, _shipmentRegions, _shipmentTrails, _hubsFrom, _hubsTo }
                .SelectMany(l => l).Where(itm => !itm.IsHeader && itm.DataChanged).ToList();

            SaveSettings(sfi, _vehicleTypes, SFT_StateWindowFilterSettingType.VehicleType);
            SaveSettings(sfi, _vehicleRegions, SFT_StateWindowFilterSettingType.VehicleRegion);
            SaveSettings(sfi, _employeeRegions, SFT_StateWindowFilterSettingType.EmployeeRegion);
            SaveSettings(sfi, _shipmentServiceTypes, SFT_StateWindowFilterSettingType.ServiceType);
            SaveSettings(sfi, _shipmentVehicleTypes, SFT_StateWindowFilterSettingType.VehicleTypePrice);
            SaveSettings(sfi, _shipmentRegions, SFT_StateWindowFilterSettingType.ShipmentRegion);
            SaveSettings(sfi, _shipmentTrails, SFT_StateWindowFilterSettingType.ShipmentTrail);
            SaveSettings(sfi, _hubsFrom, SFT_StateWindowFilterSettingType.ShipmentHubFrom);
            SaveSettings(sfi, _hubsTo, SFT_StateWindowFilterSettingType.ShipmentHubTo);

            // The change flags are cleared only when the data source reports success. On failure
            // the queued rows are marked changed again, so the user can try to save again.
            await Task.Run(() =>
            {
                if (_filterDataSource.Save(sfi))
                {
                    SetAllListsDataChangedToFalse();
                    DataChanged = false;
                }
                else
                {
                    foreach (var itm in queuedRows)
                        itm.DataChanged = true;
                }
            });
            // Both the new or updated filter and the whole office list are marked for reload, so
            // StateWindowFilters can pick up the saved name.
            _cache.StateWindowFilters.SetDataDirtyInternallyInCache(_OFF_Id, sfi.SFI_Id, 0);
            _cache.StateWindowFilters.TriggerGlobalCacheRefresh(_OFF_Id, 0, 0);

            // SFI_Id takes whatever id sfi holds after the save. When it differs from the current
            // one, the setter reloads that filter from the data source and stores the user's
            // choice.
            SFI_Id = sfi.SFI_Id;
            OnPropertyChanged("");
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Detaches the events of the filtered list, if it was ever built. The lists are otherwise left
    /// untouched.
    /// </summary>
    public void ClearEvents()
    {
        _stateWindowFilters?.ClearEvents();
    }

    #region Commands

    #region CheckAll Command

    private ICommand _checkAllCommand;
    public ICommand CheckAllCommand
    {
        get
        {
            if (_checkAllCommand == null)
            {
                _checkAllCommand = new RelayCommand(param => this.CheckAllCommandExecute(param), param => CanCheckAllCommand);
            }
            return _checkAllCommand;
        }
    }
    /// <summary>
    /// Acts on the list passed as the command parameter. If any row, header included, is unchecked,
    /// all rows get checked; otherwise all get unchecked. Example: three checked and one unchecked
    /// → all four checked; all checked → all unchecked. A single filter run follows.
    /// </summary>
    private void CheckAllCommandExecute(object param)
    {
        if (param is ObservableCollectionEx<FilterSelectionViewModel> list)
        {
            var check = list.Any(itm => !itm.IsChecked);
            foreach (var itm in list)
            {
                itm.SetCheckedWithoutFiltering(check);
            }
            SetFilter();
        }
    }

    private static bool CanCheckAllCommand => true;

    #endregion CheckAll Command

    #region CommitFilter Command

    private ICommand _commitFilterCommand;
    public ICommand CommitFilterCommand
    {
        get
        {
            if (_commitFilterCommand == null)
            {
                _commitFilterCommand = new RelayCommand(param => this.CommitFilter(param), param => CanCommitFilter);
            }
            return _commitFilterCommand;
        }
    }
    /// <summary>
    /// Applies the current checks by running the filter as a load.
    /// </summary>
    private void CommitFilter(object o)
    {
        SetFilter(true);
    }

    public static bool CanCommitFilter => true;

    #endregion CommitFilter Command

    // Save
    private bool _canSaveFilter = false;
    /// <summary>
    /// CalculateCanSaveFilter computes this value. The command is told to requery only on
    /// non-background threads; Save's worker thread is a background thread.
    /// </summary>
    public bool CanSaveFilter
    {
        get { return _canSaveFilter; }
        set
        {
            if (_canSaveFilter != value)
            {
                _canSaveFilter = value;
                OnPropertyChanged("CanSaveFilter");
                if (!Thread.CurrentThread.IsBackground)
                    SaveFilterCommand.RaiseCanExecuteChanged();
            }
        }
    }

    #region SaveFilter Command

    private AsyncAwaitBestPractices.MVVM.IAsyncCommand _saveFilterCommand;

    public AsyncAwaitBestPractices.MVVM.IAsyncCommand SaveFilterCommand
    {
        get
        {
            if (_saveFilterCommand == null)
            {
                _saveFilterCommand = new AsyncRelayCommand(() => SaveFilterAsync(), _ => CanSaveFilter);
            }
            return _saveFilterCommand;
        }
    }
    private async Task SaveFilterAsync()
    {
        await Save();
    }

    /// <summary>
    /// Saving needs all four: not busy, a name other than GetFilterName(0) (normally ""), unsaved
    /// changes, and more than read access. Example: name "North" with a changed row and Change
    /// access enables it; an empty name does not.
    /// </summary>
    public void CalculateCanSaveFilter()
    {
        CanSaveFilter = !IsBusy && FilterName != GetFilterName(0) && DataChanged && AccessLevel > ACL_AccessLevel.Read;
    }

    #endregion SaveFilter Command

    #endregion Commands

    #region DeleteFilter Command
    private ICommand _deleteFilterCommand;
    public ICommand DeleteFilterCommand
    {
        get
        {
            if (_deleteFilterCommand == null)
            {
                _deleteFilterCommand = new RelayCommand(param => this.DeleteFilter(), param => CanDeleteFilter());
            }
            return _deleteFilterCommand;
        }
    }
    [MethodAccess(ACL_AccessLevel.Delete)]
    private void DeleteFilter()
    {
        if (AccessLevel < ACL_AccessLevel.Delete)
            return;

        if (SFI_Id == 0)
            return;

        if (_globalData.MessageBox.Show(TerminologyProvider.GetTerminology("DSW_VAL_ConfirmDelete"),
        TerminologyProvider.GetTerminology("COMMON_CAP_ConfirmDelete"), MyMessageBoxButton.YesNo,
            MyMessageBoxImage.Question, MyMessageBoxResult.No) != MyMessageBoxResult.Yes)
            return;

        if (!_filterDataSource.Delete(SFI_Id))
        {
            _globalData.MessageBox?.Show(TerminologyProvider.GetTerminology("DSW_ERR_Deleting") + Environment.NewLine +
                                TerminologyProvider.GetTerminology("COMMON_ERR_ContactAdministrator"),
                                TerminologyProvider.GetTerminology("COMMON_CAP_Error"), MyMessageBoxButton.OK, MyMessageBoxImage.Error);
            return;
        }
        DataChanged = false;
        SFI_Id = 0;
        _cache.StateWindowFilters.TriggerGlobalCacheRefresh(_OFF_Id, 0, 0);
    }
    /// <summary>
    /// Only a stored filter (non-zero id) can be deleted, and only with more than read access.
    /// DeleteFilter itself still checks for Delete access.
    /// </summary>
    public bool CanDeleteFilter()
    {
        return SFI_Id != 0 && AccessLevel > ACL_AccessLevel.Read;
    }
    #endregion DeleteFilter Command
}
