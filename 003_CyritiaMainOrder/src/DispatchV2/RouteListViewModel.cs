/*
 * Drives the route list in the dispatch screen. On first demand it builds a sorted, filtered
 * collection view over the dispatch view model's routes, which can be narrowed by route group and
 * by keyword. Column flags come from the dispatch settings, with a fallback when settings are
 * absent. The result column also depends on the user's price access right. The busy indicator
 * stays on until the view has been built or MakeVisible has run.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.ClientUtil;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.DispatchV2.CacheData;
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Cyritia.Main.Order.DispatchV2;

public class RouteListViewModel : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler PropertyChanged;

    public void OnPropertyChanged(string propertyName)
    {
        ClientUtil.HandleOnPropertyChanged(this, PropertyChanged, propertyName);
    }
    /// <summary>
    /// Starts true, so the indicator shows until Resources first builds the view or MakeVisible
    /// turns it off.
    /// </summary>
    private bool _showBusyIndicator = true;

    public bool ShowBusyIndicator
    {
        get { return _showBusyIndicator; }
        set
        {
            if (_showBusyIndicator != value)
            {
                _showBusyIndicator = value;
                OnPropertyChanged("ShowBusyIndicator");
            }
        }
    }
    protected readonly IListCollectionViewSafeFactory _listCollectionViewSafeFactory;
    protected readonly ICache _cache;
    protected readonly IGlobalData _globalData;
    private DispatchViewModel _dispatchViewModel;
    private ListCollectionViewSafe<ResourceBaseViewModel> _listCollectionView = null;

    /// <summary>
    /// Zero means no route group is chosen. The setter refreshes the view so IsIncluded runs again
    /// with the new group.
    /// </summary>
    private int _ROG_Id_Filter = 0;
    public int ROG_Id_Filter
    {
        get
        {
            return _ROG_Id_Filter;
        }
        set
        {
            if (_ROG_Id_Filter != value)
            {
                _ROG_Id_Filter = value;
                OnPropertyChanged("ROG_Id_Filter");
                _listCollectionView?.Refresh();
            }
        }
    }

    private int _DEO_Id_Filter = 0;
    public int DEO_Id_Filter
    {
        get
        {
            return _DEO_Id_Filter;
        }
        set
        {
            if (_DEO_Id_Filter != value)
            {
                _DEO_Id_Filter = value;
                OnPropertyChanged("DEO_Id_Filter");
            }
        }
    }

    /// <summary>
    /// Changing the text refreshes the view, which re-runs IsIncludedByKeywordFilter for every
    /// route.
    /// </summary>
    private string _filterText;
    public string FilterText
    {
        get
        {
            return _filterText;
        }
        set
        {
            if (_filterText != value)
            {
                _filterText = value;
                OnPropertyChanged("FilterText");
                _listCollectionView?.Refresh();
            }
        }
    }

    public static object DeliveryOptions
    {
        get
        {
            return null;
        }
    }

    public static bool DeliveryOptionSelectionVisible
    {
        get
        {
            return false;
        }
    }

    public static bool RouteGroupSelectionVisible
    {
        get
        {
            return true;
        }
    }

    /// <summary>
    /// When DispatchViewModel or its DispatchSetting is null, each flag below falls back to the
    /// value after ??. Total count, weight, area and load meters default to hidden.
    /// Affects-vehicle-load count and not-assigned count default to shown.
    /// </summary>
    public bool ShowTotalCount
    {
        get
        {
            return DispatchViewModel?.DispatchSetting?.SWG_RoutesShowTotalCount ?? false;
        }
    }

    public bool ShowTotalAffectsVehicleLoadCount
    {
        get
        {
            return DispatchViewModel?.DispatchSetting?.SWG_RoutesShowAffectsVehicleLoadCount ?? true;
        }
    }

    public bool ShowNotAssignedShipmentCount
    {
        get
        {
            return DispatchViewModel?.DispatchSetting?.SWG_RoutesShowNotAssignedCount ?? true;
        }
    }

    public bool ShowWeight
    {
        get
        {
            return DispatchViewModel?.DispatchSetting?.SWG_RoutesShowWeight ?? false;
        }
    }

    public bool ShowArea
    {
        get
        {
            return DispatchViewModel?.DispatchSetting?.SWG_RoutesShowArea ?? false;
        }
    }

    public bool ShowLoadMeters
    {
        get
        {
            return DispatchViewModel?.DispatchSetting?.SWG_RoutesShowLoadMeters ?? false;
        }
    }

    public static bool ShowQueuePosition
    {
        get
        {
            return false;
        }
    }

    public static bool ShowQueueZoneEntryTime
    {
        get
        {
            return false;
        }
    }

    public static bool ShowQueueEmptyTime
    {
        get
        {
            return false;
        }
    }

    /// <summary>
    /// Price access is checked first. Without it the result column is hidden whatever
    /// SWG_RoutesShowResult says; with it, a missing setting means shown.
    /// </summary>
    public bool ShowResult
    {
        get
        {
            return ShowPrices && (DispatchViewModel?.DispatchSetting?.SWG_RoutesShowResult ?? true);
        }
    }

    /// <summary>
    /// True when the access level for the route prices object, for the default office, is above
    /// zero. The cache is queried on every read, not stored.
    /// </summary>
    private bool ShowPrices
    {
        get
        {
            return _cache.AccessRights.GetAccess(_globalData.OFF_Id_Default, AOB_AccessObject.PRC_Prices_TabRouteprisers) > 0;
        }
    }

    /// <summary>
    /// Runs on a worker task. Raising the change makes bindings read Resources again, which builds
    /// the view on its first non-hidden read; then the busy indicator is cleared.
    /// </summary>
    public void MakeVisible()
    {
        Task.Run(() =>
        {
            OnPropertyChanged("Resources");
            ShowBusyIndicator = false;
        });
    }

    /// <summary>
    /// While HideListData is true this returns null and builds nothing. The first read otherwise
    /// wraps the dispatch routes, attaches the comparer and filter, and caches the view; every
    /// later read returns that same instance.
    /// </summary>
    public ListCollectionViewSafe<ResourceBaseViewModel> Resources
    {
        get
        {
            if (_dispatchViewModel.HideListData)
                return null;

            if (_listCollectionView == null)
            {
                _listCollectionView = _listCollectionViewSafeFactory.Create(_dispatchViewModel.Routes);
                _listCollectionView.CustomSort = new ResourceBaseComparer(_dispatchViewModel);
                _listCollectionView.Filter = IsIncluded;

                ShowBusyIndicator = false;
            }

            return _listCollectionView;
        }
    }

    /// <summary>
    /// An empty or null filter, or an item that is not a ResourceBaseViewModel, passes. Otherwise
    /// Code or Name must contain the text, ignoring case. For example, "ab" matches code "XAB1".
    /// </summary>
    private bool IsIncludedByKeywordFilter(object obj)
    {
        if (string.IsNullOrEmpty(_filterText))
            return true;

        ResourceBaseViewModel resourceBaseViewModel = obj as ResourceBaseViewModel;

        if (resourceBaseViewModel == null)
            return true;

        return
            resourceBaseViewModel.Code.Contains(_filterText, StringComparison.CurrentCultureIgnoreCase) ||
            resourceBaseViewModel.Name.Contains(_filterText, StringComparison.CurrentCultureIgnoreCase);
    }

    /// <summary>
    /// Offices always pass and any other type besides routes is excluded. A route must be a
    /// scheduled template and pass the keyword filter. Then, with ROG_Id_Filter 0, an active route
    /// passes. With a group set, say 5, only routes whose BelongsToRouteGroup(5) returns true pass,
    /// active or not.
    /// </summary>
    private bool IsIncluded(object obj)
    {
        if (obj is OfficeViewModel)
            return true;

        if (obj is RouteViewModel)
        {
            RouteViewModel rvm = (RouteViewModel)obj;

            if (!rvm.Model.ROU_ScheduledTemplate)
                return false;

            if (!IsIncludedByKeywordFilter(rvm))
                return false;

            return ((((RouteViewModel)obj).Model.Active) && (ROG_Id_Filter == 0)) || ((RouteViewModel)obj).Model.BelongsToRouteGroup(ROG_Id_Filter);
        }

        return false;
    }

    /// <summary>
    /// Created once on first access. Its can-execute check reads CanClearFilterText, so the command
    /// is enabled only while some text is entered.
    /// </summary>
    private ICommand _clearFilterTextCommand;
    public ICommand ClearFilterTextCommand
    {
        get
        {
            if (_clearFilterTextCommand == null)
            {
                _clearFilterTextCommand = new RelayCommand(param => ClearFilterText(param), param => this.CanClearFilterText);
            }
            return _clearFilterTextCommand;
        }
    }

    /// <summary>
    /// Assigning through the property, not the field, raises the change and refreshes the view.
    /// </summary>
    private void ClearFilterText(object o)
    {
        FilterText = "";
    }

    public bool CanClearFilterText
    {
        get
        {
            return !string.IsNullOrEmpty(_filterText);
        }
    }

    public DispatchViewModel DispatchViewModel
    {
        get
        {
            return _dispatchViewModel;
        }
        set
        {
            if (_dispatchViewModel != value)
            {
                _dispatchViewModel = value;
            }
        }
    }

    public RouteListViewModel(IListCollectionViewSafeFactory listCollectionViewSafeFactory, ICache cache, IGlobalData globalData, DispatchViewModel dispatchViewModel)
    {
        _listCollectionViewSafeFactory = listCollectionViewSafeFactory;
        _cache = cache;
        _globalData = globalData;
        _dispatchViewModel = dispatchViewModel;
    }

    /// <summary>
    /// Forwards to the dispatch view model's selected route. Setting anything that is not a
    /// RouteViewModel stores null, because of the as cast.
    /// </summary>
    public ResourceBaseViewModel SelectedResource
    {
        get
        {
            return _dispatchViewModel.SelectedRoute;
        }
        set
        {
            _dispatchViewModel.SelectedRoute = value as RouteViewModel;
        }
    }

    /// <summary>
    /// Lets callers make bindings re-read SelectedResource after SelectedRoute was changed on the
    /// dispatch view model directly.
    /// </summary>
    public void UpdateSelectedResource()
    {
        OnPropertyChanged("SelectedResource");
    }

    /// <summary>
    /// Does nothing if Resources was never built, since the view is only created there.
    /// </summary>
    public void ClearEvents()
    {
        if (_listCollectionView != null)
            _listCollectionView.ClearEvents();
    }
}
