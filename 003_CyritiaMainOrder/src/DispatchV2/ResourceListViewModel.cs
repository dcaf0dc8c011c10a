/*
 * Filters, sorts and selects dispatch resources for one resource list. The list is a live view
 * over DispatchViewModel.Resources, built the first time Resources is read; each Include flag,
 * keyword and delivery option filter setter then re-runs IsIncluded through Refresh. IsIncluded
 * checks each item by its runtime type, so offices, subcontractors, vehicles, trailers, employees,
 * hubs and queue items each have their own rule. SelectedResource pushes the user's choice into
 * the matching Selected... property of DispatchViewModel, and UpdateSelectedResource pulls it
 * back. A delivery option list is loaded lazily from the cache and narrowed by the same Include
 * flags, and DragInitialize makes list rows draggable as a move.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Cyritia.Main.Common;
using Cyritia.Main.Common.DragDrop;
using Cyritia.Main.Common.Helpers;
using Cyritia.Main.Order.DispatchV2;
using Cyritia.Main.Order.DispatchV2.CacheData;
using Cyritia.Main.Order.DispatchV2.Filter;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model.Tables;
using System.Windows.Input;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using DeliveryOption = Cyritia.Main.Common.CacheItems.SelectableItems.DeliveryOption;
using IFilteredListFactory = Cyritia.Main.Common.CacheItems.ImplementationV2.IFilteredListFactory;

namespace Cyritia.Main.Order.DispatchV2
{
    /// <summary>
    /// Raises PropertyChanged for bindings and acts as a drag source whose payload is the dragged
    /// row's Content.
    /// </summary>
    public class ResourceListViewModel : INotifyPropertyChanged, IDragDropManagerDragSource
    {
        /// <summary>
        /// Injected services: the comparer factory is used only for queue sorting, the view factory
        /// builds Resources, the filtered list factory builds DeliveryOptions, and the cache and
        /// global data supply delivery options and access rights.
        /// </summary>
        protected readonly IResourceBaseQueueComparerFactory _resourceBaseQueueComparerFactory;
        protected readonly IListCollectionViewSafeFactory _listCollectionViewSafeFactory;
        protected readonly IFilteredListFactory _implementationV2FilteredListFactory;
        protected readonly ICache _cache;
        protected readonly IGlobalData _globalData;


        #region CTOR

        /// <summary>
        /// Only stores the dependencies; neither the resource view nor the delivery option list
        /// exists until its property is first read.
        /// </summary>
        public ResourceListViewModel(
            IResourceBaseQueueComparerFactory resourceBaseQueueComparerFactory,
            IListCollectionViewSafeFactory listCollectionViewSafeFactory,
            IFilteredListFactory implementationV2FilteredListFactory, 
            ICache cache,
            IGlobalData globalData,
            DispatchViewModel dispatchViewModel
            )
        {
            _resourceBaseQueueComparerFactory = resourceBaseQueueComparerFactory;
            _listCollectionViewSafeFactory = listCollectionViewSafeFactory;
            _implementationV2FilteredListFactory = implementationV2FilteredListFactory;
            _cache = cache;
            _globalData = globalData;
            _dispatchViewModel = dispatchViewModel;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Every flag starts false, so until one is set IsIncluded rejects everything except
        /// OfficeViewModel rows that have no ResourceSubscription.
        /// </summary>
        private bool _includeSubcontractors;
        private bool _includeHubs;
        private bool _includeVehicles;
        private bool _includeTrailers;
        private bool _includeEmployees;
        private bool _includeQueueItems;
        /// <summary>
        /// These three flags only raise PropertyChanged; they do not affect filtering, so their
        /// setters never refresh the view.
        /// </summary>
        private bool _showQueuePosition;
        private bool _showQueueZoneEntryTime;
        private bool _showQueueEmptyTime;

        /// <summary>
        /// Every filtering setter follows this pattern. The inequality guard avoids a needless full
        /// refresh, and the null check skips the refresh before the view exists, because the filter
        /// runs anyway when the view is first built.
        /// </summary>
        public bool IncludeSubcontractors
        {
            get => _includeSubcontractors;
            set
            {
                if (_includeSubcontractors != value)
                {
                    _includeSubcontractors = value;
                    OnPropertyChanged("IncludeSubcontractors");
                    if (_listCollectionView != null)
                    {
                        _listCollectionView.Refresh();
                    }
                }
            }
        }

        public bool IncludeHubs
        {
            get => _includeHubs;
            set
            {
                if (_includeHubs != value)
                {
                    _includeHubs = value;
                    OnPropertyChanged("IncludeHubs");
                    if (_listCollectionView != null)
                    {
                        _listCollectionView.Refresh();
                    }
                }
            }
        }

        public bool IncludeVehicles
        {
            get => _includeVehicles;
            set
            {
                if (_includeVehicles != value)
                {
                    _includeVehicles = value;
                    OnPropertyChanged("IncludeVehicles");
                    if (_listCollectionView != null)
                    {
                        _listCollectionView.Refresh();
                    }
                }
            }
        }

        public bool IncludeTrailers
        {
            get => _includeTrailers;
            set
            {
                if (_includeTrailers != value)
                {
                    _includeTrailers = value;
                    OnPropertyChanged("IncludeTrailers");
                    if (_listCollectionView != null)
                    {
                        _listCollectionView.Refresh();
                    }
                }
            }
        }

        public bool IncludeEmployees
        {
            get => _includeEmployees;
            set
            {
                if (_includeEmployees != value)
                {
                    _includeEmployees = value;
                    OnPropertyChanged("IncludeEmployees");
                    if (_listCollectionView != null)
                    {
                        _listCollectionView.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Besides filtering, this flag hides the summary columns below, makes SelectedResource
        /// ignore assignments and turns on the free-resource check for vehicles and employees.
        /// Resources reads it only when the view is first built, to pick the comparer, so it should
        /// be set before that first read.
        /// </summary>
        public bool IncludeQueueItems
        {
            get => _includeQueueItems;
            set
            {
                if (_includeQueueItems != value)
                {
                    _includeQueueItems = value;
                    OnPropertyChanged("IncludeQueueItems");
                    if (_listCollectionView != null)
                    {
                        _listCollectionView.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// The comparison with true means a missing DispatchViewModel or DispatchSetting hides the
        /// column. For example, a null setting gives null == true, which is false.
        /// </summary>
        public bool ShowTotalCount
        {
            get
            {
                if (IncludeQueueItems)
                {
                    return false;
                }
                return DispatchViewModel?.DispatchSetting?.SWG_SubcontractorsShowTotalCount == true;
            }
        }
        public bool ShowTotalAffectsVehicleLoadCount
        {
            get
            {
                if (IncludeQueueItems)
                {
                    return false;
                }
                // The ?? true fallback shows this column when the setting is missing, unlike the
                // == true columns such as ShowTotalCount and ShowWeight.
                return this.DispatchViewModel?.DispatchSetting?.SWG_SubcontractorsShowAffectsVehicleLoadCount ?? true;
            }
        }
        public bool ShowNotAssignedShipmentCount
        {
            get
            {
                if (IncludeQueueItems)
                {
                    return false;
                }
                return this.DispatchViewModel?.DispatchSetting?.SWG_SubcontractorsShowNotAssignedCount ?? true;
            }
        }
        public bool ShowWeight
        {
            get
            {
                if (IncludeQueueItems)
                {
                    return false;
                }
                return DispatchViewModel?.DispatchSetting?.SWG_SubcontractorsShowWeight == true;
            }
        }
        public bool ShowArea
        {
            get
            {
                if (IncludeQueueItems)
                {
                    return false;
                }
                return DispatchViewModel?.DispatchSetting?.SWG_SubcontractorsShowArea == true;
            }
        }
        public bool ShowLoadMeters
        {
            get
            {
                if (IncludeQueueItems)
                {
                    return false;
                }
                return DispatchViewModel?.DispatchSetting?.SWG_SubcontractorsShowLoadMeters == true;
            }
        }
        public bool ShowQueuePosition
        {
            get => _showQueuePosition;
            set
            {
                if (_showQueuePosition != value)
                {
                    _showQueuePosition = value;
                    OnPropertyChanged("ShowQueuePosition");
                }
            }
        }
        public bool ShowQueueZoneEntryTime
        {
            get => _showQueueZoneEntryTime;
            set
            {
                if (_showQueueZoneEntryTime != value)
                {
                    _showQueueZoneEntryTime = value;
                    OnPropertyChanged("ShowQueueZoneEntryTime");
                }
            }
        }
        public bool ShowQueueEmptyTime
        {
            get => _showQueueEmptyTime;
            set
            {
                if (_showQueueEmptyTime != value)
                {
                    _showQueueEmptyTime = value;
                    OnPropertyChanged("ShowQueueEmptyTime");
                }
            }
        }
        /// <summary>
        /// The result column needs cost access first; only then does the setting decide, defaulting
        /// to shown when it is missing.
        /// </summary>
        public bool ShowResult
        {
            get
            {
                if (ShowPrices)
                {
                    return this.DispatchViewModel?.DispatchSetting?.SWG_SubcontractorsShowResult ?? true;
                }
                return false;
            }
        }

        private bool ShowPrices
        {
            // Asks the cache on every read for the access level on cost calculation in the default
            // office; any level above Hidden counts as allowed.
            get => _cache.AccessRights.GetAccess(_globalData.OFF_Id_Default, AOB_AccessObject.AOB_CalculateCosts)
                               > ACL_AccessLevel.Hidden;
        }


        /// <summary>
        /// Applies only to vehicles and employees, through
        /// IsIncludedByConsignmentResourceFilterKeyword. FilterText is the separate keyword for
        /// subcontractors and hubs.
        /// </summary>
        private string _consignmentResourceFilterKeyword;
        public string ConsignmentResourceFilterKeyword
        {
            get => _consignmentResourceFilterKeyword;
            set
            {
                if (_consignmentResourceFilterKeyword != value)
                {
                    _consignmentResourceFilterKeyword = value;
                    OnPropertyChanged("ConsignmentResourceFilterKeyword");
                    if (_listCollectionView != null)
                    {
                        _listCollectionView.Refresh();
                    }
                }
            }
        }
        /// <summary>
        /// The delivery option picker follows the subcontractor flag, because DEO_Id_Filter only
        /// narrows subcontractors.
        /// </summary>
        public bool DeliveryOptionSelectionVisible
        {
            get => IncludeSubcontractors;
        }
        public static bool RouteGroupSelectionVisible
        {
            get => false;
        }
        /// <summary>
        /// Re-runs IsIncluded over all items. External callers need it when state that this class
        /// reads but does not watch changes, such as DispatchViewModel.Filter,
        /// ShowOnlyActiveResources or ShowOnlyFreeResourcesInQueue.
        /// </summary>
        public void RefreshResources()
        {
            if (_listCollectionView != null)
            {
                _listCollectionView.Refresh();
            }
        }

        /// <summary>
        /// Raising Resources makes bindings read the getter again, which may build the view. The
        /// busy indicator is cleared even if HideListData makes the getter return null.
        /// </summary>
        public void MakeVisible()
        {
            OnPropertyChanged("Resources");
            ShowBusyIndicator = false;
        }

        private DispatchViewModel _dispatchViewModel;
        private ListCollectionViewSafe<ResourceBaseViewModel> _listCollectionView;

        /// <summary>
        /// Returns null while the dispatch hides list data, but an existing view is kept and
        /// returned again once the data is shown.
        /// </summary>
        public ListCollectionViewSafe<ResourceBaseViewModel> Resources
        {
            get
            {
                if (_dispatchViewModel.HideListData)
                {
                    return null;
                }
                if (_listCollectionView == null)
                {
                    // The view wraps the dispatch's shared collection, so several list view models
                    // can show differently filtered views of the same items.
                    _listCollectionView = _listCollectionViewSafeFactory.Create<ResourceBaseViewModel>(_dispatchViewModel.Resources);
                    _listCollectionView.IsLiveFiltering = true;

                    // With live filtering on FilterChanged, a single item raising a change for
                    // that property is re-checked by IsIncluded without a full Refresh.
                    // SortingChanged below does the same for the item's sort position.
                    _listCollectionView.LiveFilteringProperties.Add(nameof(ResourceBaseViewModel.FilterChanged), false); //when this value is changed, please make it also trigger property changed
                    _listCollectionView.Filter = new Predicate<object>(IsIncluded);

                    _listCollectionView.IsLiveSorting = true;
                    _listCollectionView.LiveSortingProperties.Add(nameof(ResourceBaseViewModel.SortingChanged), false);
                    // The comparer is fixed here, once. Changing IncludeQueueItems later refilters
                    // the items but keeps this sort order.
                    if (IncludeQueueItems)
                    {
                        _listCollectionView.CustomSort = _resourceBaseQueueComparerFactory.Create(_dispatchViewModel);
                    }
                    else
                    {
                        _listCollectionView.CustomSort = new ResourceBaseComparer(_dispatchViewModel);
                    }
                }
                ShowBusyIndicator = false;
                return _listCollectionView;
            }
        }

        /// <summary>
        /// Starts true so the list shows as busy until Resources has been read successfully or
        /// MakeVisible is called.
        /// </summary>
        private bool _showBusyIndicator = true;
        public bool ShowBusyIndicator
        {
            get => _showBusyIndicator;
            set
            {
                if (_showBusyIndicator != value)
                {
                    _showBusyIndicator = value;

                    OnPropertyChanged("ShowBusyIndicator");
                }
            }
        }

        /// <summary>
        /// Zero means no delivery option filter. Any other value keeps only subcontractors with a
        /// delivery option whose SDO_DEO_Id equals it.
        /// </summary>
        private int _DEO_Id_Filter;
        public int DEO_Id_Filter
        {
            get => _DEO_Id_Filter;
            set
            {
                if (_DEO_Id_Filter != value)
                {
                    _DEO_Id_Filter = value;
                    OnPropertyChanged("DEO_Id_Filter");
                    if (_listCollectionView != null)
                    {
                        _listCollectionView.Refresh();
                    }
                }
            }
        }

        private int _ROG_Id_Filter;
        public int ROG_Id_Filter
        {
            get => _ROG_Id_Filter;
            set
            {
                if (_ROG_Id_Filter != value)
                {
                    _ROG_Id_Filter = value;
                    OnPropertyChanged("ROG_Id_Filter");
                    if (_listCollectionView != null)
                    {
                        _listCollectionView.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Matched against CodeAndName for subcontractors and hubs only; vehicles and employees use
        /// ConsignmentResourceFilterKeyword.
        /// </summary>
        private string _filterText;
        public string FilterText
        {
            get => _filterText;
            set
            {
                if (_filterText != value)
                {
                    _filterText = value;
                    OnPropertyChanged("FilterText");
                    if (_listCollectionView != null)
                    {
                        _listCollectionView.Refresh();
                    }
                }
            }
        }

        #endregion

        #region IsIncluded

        private bool IsOfficeIncluded(OfficeViewModel off)
        {
            switch (off.ResourceSubscription.ResourceType)
            {
                case ResourceList.ResourceTypes.Employee: return IncludeEmployees;
                case ResourceList.ResourceTypes.Hub: return IncludeHubs;
                case ResourceList.ResourceTypes.Subcontractor: return IncludeSubcontractors;
                case ResourceList.ResourceTypes.Trailer: return IncludeTrailers;
                case ResourceList.ResourceTypes.Vehicle: return IncludeVehicles;
                case ResourceList.ResourceTypes.Container:
                case ResourceList.ResourceTypes.Route:
                default:
                    return false;
            }
        }

        /// <summary>
        /// An empty keyword, or an object that is not a ResourceBaseViewModel, passes. Otherwise
        /// the match is a case-insensitive substring in the current culture, so "ab" matches "Lab
        /// North".
        /// </summary>
        private bool IsIncludedByKeywordFilter(object obj)
        {
            if (string.IsNullOrEmpty(_filterText))
                return true;

            var resource = obj as ResourceBaseViewModel;
            if (resource == null)
                return true;
            return resource.CodeAndName.Contains(_filterText, StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// A missing vehicle type or region becomes 0, so when the filter restricts that list, such
        /// a vehicle passes only if the list contains 0.
        /// </summary>
        public static bool IsIncludedByFilter(VehicleDriverResourceBaseViewModel vhc, FilterSettings filter)
        {
            return IsIncludedByFilter(vhc.VHT_Id ?? 0, vhc.REG_Id ?? 0, filter);
        }

        /// <summary>
        /// A null filter lets everything through; otherwise both the vehicle type and the region
        /// restriction must pass. For example, AllVHTs false with VHTs {3} rejects VHT_Id 5 without
        /// checking the region.
        /// </summary>
        public static bool IsIncludedByFilter(int VHT_Id, int REG_Id, FilterSettings filter)
        {
            if (filter != null)
            {
                if (!filter.AllVHTs)
                {
                    if (!filter.VHTs.Contains(VHT_Id))
                    {
                        return false;
                    }
                }
                if (!filter.AllREGs_Vehicle)
                {
                    if (!filter.REGs_Vehicle.Contains(REG_Id))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Uses the dispatch's current filter, read at each call, so a filter change shows only
        /// after the view refreshes.
        /// </summary>
        public bool IsIncludedByFilter(VehicleViewModel vhc)
        {
            return IsIncludedByFilter((VehicleDriverResourceBaseViewModel)vhc, _dispatchViewModel.Filter);
        }
        /// <summary>
        /// The vehicle type restriction applies only when the employee has a vehicle, so employees
        /// without one skip it. The driver region list is checked against the employee's own
        /// EMP_REG_Id, not a vehicle region.
        /// </summary>
        public static bool IsIncludedByFilter(EmployeeViewModel emp, FilterSettings filter)
        {
            if (filter != null)
            {
                if (!filter.AllVHTs && emp.Vehicle != null)
                {
                    if (!filter.VHTs.Contains(emp.Vehicle.VHT_Id ?? 0))
                    {
                        return false;
                    }
                }
                if (!filter.AllREGs_Driver)
                {
                    if (!filter.REGs_Driver.Contains(emp.Model.EMP_REG_Id))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        public bool IsIncludedByFilter(EmployeeViewModel emp)
        {
            return IsIncludedByFilter(emp, _dispatchViewModel.Filter);
        }
        /// <summary>
        /// Checks the resource's code and name first. Then, for each consignment, it checks the
        /// first shipment's pickup zip code, city and country and the last shipment's delivery zip
        /// code, city and country. The first hit returns true. An empty keyword passes; a resource
        /// with no consignments passes only through its code or name.
        /// </summary>
        private bool IsIncludedByConsignmentResourceFilterKeyword(VehicleDriverResourceBaseViewModel resource)
        {
            if (string.IsNullOrEmpty(ConsignmentResourceFilterKeyword))
                return true;

            if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.IndexOf(resource.Code, ConsignmentResourceFilterKeyword, System.Globalization.CompareOptions.IgnoreCase) >= 0)
                return true;

            if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.IndexOf(resource.Name, ConsignmentResourceFilterKeyword, System.Globalization.CompareOptions.IgnoreCase) >= 0)
                return true; 

            if (resource.Shipments.Consignments != null)
            {
                foreach (var consgnm in resource.Shipments.Consignments)
                {
                    if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.IndexOf(consgnm.FirstShipment.AddressFrom.ADR_ZipCode, ConsignmentResourceFilterKeyword, System.Globalization.CompareOptions.IgnoreCase) >= 0)
                        return true;
                    if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.IndexOf(consgnm.FirstShipment.AddressFrom.ADR_City, ConsignmentResourceFilterKeyword, System.Globalization.CompareOptions.IgnoreCase) >= 0)
                        return true;
                    if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.IndexOf(consgnm.FirstShipment.AddressFrom.Country.Name, ConsignmentResourceFilterKeyword, System.Globalization.CompareOptions.IgnoreCase) >= 0)
                        return true;
                    if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.IndexOf(consgnm.LastShipment.AddressTo.ADR_ZipCode, ConsignmentResourceFilterKeyword, System.Globalization.CompareOptions.IgnoreCase) >= 0)
                        return true;
                    if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.IndexOf(consgnm.LastShipment.AddressTo.ADR_City, ConsignmentResourceFilterKeyword, System.Globalization.CompareOptions.IgnoreCase) >= 0)
                        return true;
                    if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.IndexOf(consgnm.LastShipment.AddressTo.Country.Name, ConsignmentResourceFilterKeyword, System.Globalization.CompareOptions.IgnoreCase) >= 0)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The filter predicate of the Resources view, dispatched on runtime type. Types not listed
        /// here are rejected. Checks inside each branch are ordered so cheap flag tests reject
        /// early.
        /// </summary>
        private bool IsIncluded(object obj)
        {
            if (obj is OfficeViewModel)
            {
                var off = obj as OfficeViewModel;
                // An office without a subscription always shows. An office subscribed to vehicles
                // also shows when only trailers are included, since trailers are vehicles with a
                // trailer type.
                if (off.ResourceSubscription != null)
                {
                    switch (off.ResourceSubscription.ResourceType)
                    {
                        case ResourceList.ResourceTypes.Container:
                            return false;
                        case ResourceList.ResourceTypes.Employee:
                            return IncludeEmployees;
                        case ResourceList.ResourceTypes.Hub:
                            return IncludeHubs;
                        case ResourceList.ResourceTypes.Route:
                            return false;
                        case ResourceList.ResourceTypes.Subcontractor:
                            return IncludeSubcontractors;
                        case ResourceList.ResourceTypes.Trailer:
                            return IncludeTrailers;
                        case ResourceList.ResourceTypes.Vehicle:
                            return IncludeVehicles || IncludeTrailers;
                    }
                }
                return true;
            }
            else if (obj is SubcontractorViewModel)
            {
                // A subcontractor must be included, match FilterText, offer the chosen delivery
                // option and be active, in that order.
                if (!IncludeSubcontractors)
                    return false;

                if (!IsIncludedByKeywordFilter(obj))
                    return false;

                // Example: with DEO_Id_Filter 4 and delivery options whose SDO_DEO_Id values are 2
                // and 4, the loop stops at the second and the subcontractor goes on to the Active
                // check.
                if (DEO_Id_Filter != 0)
                {
                    var subcontractor = obj as SubcontractorViewModel;
                    var found = false;
                    foreach (var item in subcontractor.Model.DeliveryOptions)
                    {
                        if (item.SDO_DEO_Id == DEO_Id_Filter)
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                        return false;
                }
                return ((SubcontractorViewModel)obj).Model.Active;
            }
            else if (obj is VehicleViewModel)
            {
                var vhc = obj as VehicleViewModel;

                // A quick reject when neither kind is wanted. The exact trailer or vehicle flag is
                // checked further down, once the vehicle type is known.
                if (!IncludeVehicles && !IncludeTrailers)
                    return false;

                if (!vhc.Model.Active)
                    return false;

                // In active-only mode, a vehicle needs an open working session to show.
                if (_dispatchViewModel.ShowOnlyActiveResources && vhc.WorkingSession == null)
                    return false;

                if (!IsIncludedByFilter(vhc))
                    return false;


                // In queue mode with free-only set, any vehicle load count above zero hides the
                // vehicle.
                if (_dispatchViewModel.ShowOnlyFreeResourcesInQueue && _includeQueueItems && vhc.Shipments.AffectsVehicleLoadCount > 0)
                    return false;

                // A vehicle with no vehicle type counts as a plain vehicle. For example, with
                // IncludeVehicles true and IncludeTrailers false, a trailer passes the first check
                // but is rejected here.
                var found = false;
                if (((VehicleViewModel)obj).Model.VehicleType != null && ((VehicleViewModel)obj).Model.VehicleType.VHT_IsTrailer)
                {
                    found = IncludeTrailers;
                }
                else
                {
                    found = IncludeVehicles;
                }
                if (!found)
                    return false;

                return IsIncludedByConsignmentResourceFilterKeyword(vhc);
            }
            else if (obj is EmployeeViewModel)
            {
                var emp = obj as EmployeeViewModel;

                // Employees go through the same active, filter and free-resource checks as
                // vehicles; the IncludeEmployees and Active checks come after them, but the
                // outcome does not depend on that order.
                if (_dispatchViewModel.ShowOnlyActiveResources && emp.WorkingSession == null)
                    return false;

                if (!IsIncludedByFilter(emp))
                    return false;

                if (_dispatchViewModel.ShowOnlyFreeResourcesInQueue && _includeQueueItems && emp.Shipments.AffectsVehicleLoadCount > 0)
                    return false;
                var retVal = IncludeEmployees && ((EmployeeViewModel)obj).Model.Active;
                if (!retVal)
                    return false;

                return IsIncludedByConsignmentResourceFilterKeyword(emp);
            }
            else if (obj is HubViewModel)
            {
                // A hub must match FilterText, be included and be active.
                if (!IsIncludedByKeywordFilter(obj))
                    return false;

                return IncludeHubs && ((HubViewModel)obj).Model.Active;
            }
            else if (obj is QueueItemViewModel)
            {
                // A queue item shows if any of its resources passes this same predicate, so the
                // same Include flags apply. A queue item that holds only employees shows only
                // while IncludeEmployees is set.
                if (IncludeQueueItems)
                {
                    foreach (var item in ((QueueItemViewModel)obj).Resources)
                    {
                        if (IsIncluded(item))
                            return true;
                    }
                }
                return false;
            }
            return false;
        }

        #endregion

        #region OnPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Property names are passed as strings, so they must match the property names exactly for
        /// bindings to update.
        /// </summary>
        public void OnPropertyChanged(string propertyName)
        {
            Common.ClientUtil.ClientUtil.HandleOnPropertyChanged(this, PropertyChanged, propertyName);
        }

        #endregion

        /// <summary>
        /// Replacing the instance changes what later filter and selection calls read. An existing
        /// view stays bound to the collection it was built from.
        /// </summary>
        public DispatchViewModel DispatchViewModel
        {
            get => _dispatchViewModel;
            set
            {
                if (_dispatchViewModel != value)
                {
                    _dispatchViewModel = value;
                }
            }
        }

        /// <summary>
        /// Begin and End are used as a pair. Between them SelectedResource only stores values and
        /// does not push them to the dispatch; End then restores the resource saved at Begin and
        /// pushes it. Calling End without Begin assigns null, which clears the selections of every
        /// included type.
        /// </summary>
        private bool IgnoreResourceSelection { get; set; }
        public void BeginIgnoreResourceChanges()
        {
            IgnoreResourceSelection = true;
            _preservedSelectedResource = _selectedResource;
        }
        public void EndIgnoreResourceChanges()
        {
            SelectedResource = _preservedSelectedResource;
            IgnoreResourceSelection = false;
        }
        private ResourceBaseViewModel _selectedResource;
        private ResourceBaseViewModel _preservedSelectedResource;

        /// <summary>
        /// In queue mode assignments are dropped, which leaves the stored selection unchanged. The
        /// setter does not raise PropertyChanged; that happens only in UpdateSelectedResource.
        /// </summary>
        public ResourceBaseViewModel SelectedResource
        {
            get { return _selectedResource; }
            set
            {
                if (_includeQueueItems)
                {
                    return;
                }
                var oldCode = "";
                var valueCode = "";
                if (_selectedResource != null)
                {
                    oldCode = _selectedResource.Code;
                }
                if (value != null)
                {
                    valueCode = value.Code;
                }
                _selectedResource = value;
                if (IgnoreResourceSelection)
                    return;


                // Trailers are tested before plain vehicles because both are VehicleViewModel and
                // only IsTrailer tells them apart.
                if(value is VehicleViewModel && ((VehicleViewModel)value).IsTrailer)
                {
                    _dispatchViewModel.SelectedTrailer = (VehicleViewModel)value;
                    return;
                }
                else if (value is VehicleViewModel)
                {
                    _dispatchViewModel.SelectedVehicle = (VehicleViewModel)value;
                    return;
                }
                else if (value is EmployeeViewModel)
                {
                    _dispatchViewModel.SelectedEmployee = (EmployeeViewModel)value;
                    return;
                }
                else if (value is SubcontractorViewModel)
                {
                    _dispatchViewModel.SelectedSubcontractor = (SubcontractorViewModel)value;
                    return;
                }
                else if (value is HubViewModel)
                {
                    _dispatchViewModel.SelectedHub = (HubViewModel)value;
                    return;
                }
                else
                {
                    // Null or an unrecognised value clears the dispatch's selection, but only for
                    // the types this list includes, so other lists' selections survive.
                    if (_includeEmployees)
                    {
                        _dispatchViewModel.SelectedEmployee = null;
                    }
                    if (_includeHubs)
                    {
                        _dispatchViewModel.SelectedHub = null;
                    }
                    if (_includeSubcontractors)
                    {
                        _dispatchViewModel.SelectedSubcontractor = null;
                    }
                    if (_includeVehicles)
                    {
                        _dispatchViewModel.SelectedVehicle = null;
                    }
                    if (_includeTrailers)
                    {
                        _dispatchViewModel.SelectedTrailer = null;
                    }
                }
            }
        }

        /// <summary>
        /// Pulls the dispatch's selection back into this list without pushing it out again. It
        /// first prefers the dispatch selection of the same kind as the current one. If that is
        /// null, it falls back through the included kinds, and later checks overwrite earlier ones,
        /// so a selected hub wins over a subcontractor, employee, trailer or vehicle. For example,
        /// with vehicles and employees included and both selected in the dispatch, a previous null
        /// selection becomes the employee.
        /// </summary>
        public void UpdateSelectedResource()
        {
            ResourceBaseViewModel newResourceBaseViewModel = null;
            if (_includeTrailers && _selectedResource is VehicleViewModel && ((VehicleViewModel)_selectedResource).IsTrailer)
            {
                newResourceBaseViewModel = _dispatchViewModel.SelectedTrailer;
            }
            else if (_includeVehicles && _selectedResource is VehicleViewModel && !((VehicleViewModel)_selectedResource).IsTrailer)
            {
                newResourceBaseViewModel = _dispatchViewModel.SelectedVehicle;
            }
            else if (_includeEmployees && _selectedResource is EmployeeViewModel)
            {
                newResourceBaseViewModel = _dispatchViewModel.SelectedEmployee;
            }
            else if (_includeSubcontractors && _selectedResource is SubcontractorViewModel)
            {
                newResourceBaseViewModel = _dispatchViewModel.SelectedSubcontractor;
            }
            else if (_includeHubs && _selectedResource is HubViewModel)
            {
                newResourceBaseViewModel = _dispatchViewModel.SelectedHub;
            }
            if(newResourceBaseViewModel == null)
            {
                if(_includeVehicles && _dispatchViewModel.SelectedVehicle != null)
                {
                    newResourceBaseViewModel = _dispatchViewModel.SelectedVehicle;
                }
                if (_includeTrailers && _dispatchViewModel.SelectedTrailer != null)
                {
                    newResourceBaseViewModel = _dispatchViewModel.SelectedTrailer;
                }
                if (_includeEmployees && _dispatchViewModel.SelectedEmployee != null)
                {
                    newResourceBaseViewModel = _dispatchViewModel.SelectedEmployee;
                }

                if (_includeSubcontractors && _dispatchViewModel.SelectedSubcontractor != null)
                {
                    newResourceBaseViewModel = _dispatchViewModel.SelectedSubcontractor;
                }
                if (_includeHubs && _dispatchViewModel.SelectedHub != null)
                {
                    newResourceBaseViewModel = _dispatchViewModel.SelectedHub;
                }

            }
            // The field is set directly so the setter's push to the dispatch does not run, and the
            // change is raised only when the reference differs.
            if (newResourceBaseViewModel != _selectedResource)
            {
                _selectedResource = newResourceBaseViewModel;
                OnPropertyChanged("SelectedResource");
            }
        }

        /// <summary>
        /// Either list may never have been read and so may still be null, hence the separate
        /// checks.
        /// </summary>
        public void ClearEvents()
        {
            if (_listCollectionView != null)
            {
                _listCollectionView.ClearEvents();
            }
            if (_deliveryOptions != null)
            {
                _deliveryOptions.ClearEvents();
            }
        }


        /// <summary>
        /// Created once on first read; the command can run only while FilterText is non-empty.
        /// </summary>
        private ICommand _clearFilterTextCommand;
        public ICommand ClearFilterTextCommand
        {
            get
            {
                if (_clearFilterTextCommand == null)
                    _clearFilterTextCommand = new RelayCommand(param => this.ClearFilterText(param),
                        param => this.CanClearFilterText);

                return _clearFilterTextCommand;
            }
        }

        private void ClearFilterText(object o)
        {
            // Goes through the FilterText setter, so the view refreshes and the command's enabled
            // state follows CanClearFilterText.
            FilterText = "";
        }

        public bool CanClearFilterText
        {
            get
            {
                return !string.IsNullOrEmpty(_filterText);
            }
        }

        private FilteredList<DeliveryOption, Cyritia.Main.Model.Cache.DeliveryOption> _deliveryOptions;
        /// <summary>
        /// Built on first read from the cache's open-list delivery options for the dispatch's
        /// OFF_Id, so DispatchViewModel must be set by then. After that the list is not reloaded;
        /// only its filter runs again.
        /// </summary>
        public Cyritia.Main.Common.CacheItems.ImplementationV2.ListCollectionViewEx<DeliveryOption> DeliveryOptions
        {
            get
            {
                if (_deliveryOptions == null)
                {
                    _deliveryOptions = _implementationV2FilteredListFactory.Create<DeliveryOption, Cyritia.Main.Model.Cache.DeliveryOption>();
                    _cache.DeliveryOptions.LoadSelectableItems(this.DispatchViewModel.OFF_Id, Cyritia.Main.Common.CacheItems.Implementation.SelectableItem.Types.OpenList, _deliveryOptions);
                    _deliveryOptions.View.Filter = new Predicate<object>(FilterSearchResult);
                }
                return _deliveryOptions.View;
            }
        }
        /// <summary>
        /// An entry with Id 0 is always kept by this check. Any other entry needs one availability
        /// flag whose resource type is included; trailers and hubs have no such flag here. For
        /// example, an option available only for vehicles is kept only while IncludeVehicles is
        /// set. The list's own FilterItems must also pass.
        /// </summary>
        private bool FilterSearchResult(object item)
        {
            var found = false;
            DeliveryOption deliveryOption = item as DeliveryOption;
            if (deliveryOption != null)
            {
                if (deliveryOption.Id == 0)
                {
                    found = true;
                }
                if (deliveryOption.DEO_AvailableForEmployee && this.IncludeEmployees)
                {
                    found = true;
                }
                if (deliveryOption.DEO_AvailableForSubcontractor && this.IncludeSubcontractors)
                {
                    found = true;
                }
                if (deliveryOption.DEO_AvailableForVehicle && this.IncludeVehicles)
                {
                    found = true;
                }
            }
            return found && _deliveryOptions.FilterItems(item);
        }

        /// <summary>
        /// Reads Content from the sender through dynamic, so a sender without a Content member
        /// fails at run time. The payload is the row's content and only a move is offered; it
        /// returns true for every sender that has Content.
        /// </summary>
        public bool DragInitialize(object sender, DragDropManagerDragInitializeEventArgs args)
        {
            var Content = ((dynamic)sender).Content;
            args.Data = Content;
            args.AllowedEffects = DragDropEffects.Move;
            return true;
        }

    }
}
