/*
 * Presents the resources of a parent DispatchViewModel as a filtered, live-shaped view for an ETA
 * overview. The view is built the first time Resources is read, wrapping the parent's Resources
 * collection and filtering it with FilterResources. That filter keeps only active, non-trailer
 * vehicles and active drivers that pass the parent's settings. RefreshResourceList re-applies it
 * after those settings change, and ClearEvents drops both the view and the parent link.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.ClientUtil;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Order.DispatchV2.CacheData;
using System.ComponentModel;

namespace Cyritia.Main.Order.DispatchV2
{
    public class ETAOverviewViewModel : INotifyPropertyChanged
    {
        protected readonly IListCollectionViewSafeFactory _listCollectionViewSafeFactory;
        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string propertyName)
        {
            ClientUtil.HandleOnPropertyChanged(this, PropertyChanged, propertyName);
        }

        #region Service references
        /// <summary>
        /// Read through the parent on every access, so it tracks the parent's value and throws once
        /// ClearEvents has set DispatchViewModel to null.
        /// </summary>
        public int OFF_Id => DispatchViewModel.OFF_Id;
        #endregion //Service references
        
        #region View Models
        public DispatchViewModel DispatchViewModel { get; private set; }
        #endregion //View Models


        #region ViewModel constructors
        public ETAOverviewViewModel(IListCollectionViewSafeFactory listCollectionViewSafeFactory, DispatchViewModel dispatchViewModel)
        {
            _listCollectionViewSafeFactory = listCollectionViewSafeFactory;
            DispatchViewModel = dispatchViewModel;
        }
        #endregion //ViewModel constructors


        #region Resources/Filter
        public ListCollectionViewSafe<ResourceBaseViewModel> _resources;
        public ListCollectionViewSafe<ResourceBaseViewModel> Resources
        {
            get
            {
                if (_resources == null)
                {
                    _resources = _listCollectionViewSafeFactory.Create(DispatchViewModel.Resources);
                    _resources.IsLiveFiltering = true;
                    _resources.IsLiveSorting = true;
                    // With live shaping on, these names mark which item property notifications
                    // should trigger re-filtering and re-sorting.
                    _resources.LiveFilteringProperties.Add("FilterChanged");
                    _resources.LiveSortingProperties.Add("SortingChanged");
                    _resources.Filter = FilterResources;
                }

                return _resources;
            }
        }

        private bool FilterResources(object obj)
        {
            // Covers filtering that still runs after ClearEvents has cleared the parent; every
            // item is then hidden.
            if (DispatchViewModel?.Resources == null)
            {
                return false;
            }

            if (obj is VehicleDriverResourceBaseViewModel resource)
            {
                // Applies to vehicles and drivers alike: with ShowOnlyActiveResources on, a
                // resource whose WorkingSession is null is hidden before any type-specific check.
                if (DispatchViewModel.ShowOnlyActiveResources && resource.WorkingSession == null)
                {
                    return false;
                }

                if (obj is VehicleViewModel vehicle)
                {
                    if (!((CacheItem<Vehicle>)vehicle.Model).Active)
                    {
                        return false;
                    }

                    // A missing VehicleType or a null VHT_IsTrailer counts as not a trailer, so
                    // only vehicles explicitly flagged as trailers are dropped.
                    if (vehicle.Model.VehicleType?.VHT_IsTrailer ?? false)
                    {
                        return false;
                    }

                    if (!DispatchViewModel.VehiclesViewModel.IsIncludedByFilter(vehicle))
                    {
                        return false;
                    }

                    return true;
                }

                if (obj is EmployeeViewModel driver)
                {
                    if (!((CacheItem<Employee>)driver.Model).Active)
                    {
                        return false;
                    }

                    // Drivers are matched against the parent's filter only when a Filter is set,
                    // whereas vehicles always go through IsIncludedByFilter. With Filter null,
                    // every active driver is shown.
                    if (DispatchViewModel.Filter != null)
                    {
                        if (!DispatchViewModel.VehiclesViewModel.IsIncludedByFilter(driver))
                        {
                            return false;
                        }
                    }

                    return true;
                }
            }

            // Reached by anything that is not a vehicle/driver resource, or by a subtype other
            // than VehicleViewModel or EmployeeViewModel; such items are hidden.
            return false;
        }

        public void RefreshResourceList()
        {
            Resources.Refresh();
        }
        #endregion //Resources/Filter
        
        /// <summary>
        /// After this, Resources, RefreshResourceList and OFF_Id would dereference a null parent,
        /// so none of them may be used on this instance again.
        /// </summary>
        internal void ClearEvents()
        {
            _resources = null;
            DispatchViewModel = null;
        }
    }
}
