/*
 * Keeps one flat, observable list of dispatch resource view models: office headers,
 * subcontractors, vehicles, employees, hubs, routes, containers and queue items. For each office
 * and resource type, a ResourceSubscription loads a filtered list from the cache and listens to
 * its Data collection, and UpdateItems keeps the view models in step with that list's View. Lookup
 * dictionaries keyed by office and id store earlier search results, so every path that adds or
 * removes items must clear the matching lookup. Working sessions can give a vehicle or employee
 * several view models, one per session, with one of them marked as the master resource. Vehicles
 * and employees are also grouped into queue items by a key from the queue helper.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.DispatchV2.CacheData;
using Cyritia.Main.Order.DispatchV2.DatabaseData;
using Cyritia.Main.Utility;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Container = Cyritia.Main.Common.CacheItems.SelectableItems.Container;
using Employee = Cyritia.Main.Common.CacheItems.SelectableItems.Employee;
using Hub = Cyritia.Main.Common.CacheItems.SelectableItems.Hub;
using Route = Cyritia.Main.Common.CacheItems.SelectableItems.Route;
using Subcontractor = Cyritia.Main.Common.CacheItems.SelectableItems.Subcontractor;
using Vehicle = Cyritia.Main.Common.CacheItems.SelectableItems.Vehicle;
using IFilteredListFactory = Cyritia.Main.Common.CacheItems.ImplementationV2.IFilteredListFactory;

namespace Cyritia.Main.Order.DispatchV2
{
    /// <summary>
    /// All resource kinds share this one collection; the typed properties such as Vehicles and
    /// Routes are filtered snapshots of it, not separate stores.
    /// </summary>
    public class ResourceList : ObservableCollectionEx<ResourceBaseViewModel>
    {
        /// <summary>
        /// Only Subcontractor, Vehicle, Employee, Hub, Route and Container get a filtered list in
        /// GetOrCreateResourceSubscription; Trailer is served by the vehicle lookup in GetItem.
        /// </summary>
        public enum ResourceTypes
        {
            Employee,
            Vehicle,
            Subcontractor,
            Trailer,
            Route,
            Hub,
            Container,
            QueueItem,
        }
        protected readonly IContainerViewModelFactory _cacheDataContainerViewModelFactory;
        protected readonly IHubViewModelFactory _cacheDataHubViewModelFactory;
        protected readonly IEmployeeViewModelFactory _cacheDataEmployeeViewModelFactory;
        protected readonly IOfficeViewModelFactory _cacheDataOfficeViewModelFactory;
        protected readonly IQueueItemViewModelFactory _queueItemViewModelFactory;
        protected readonly IQueueItemViewModelHelperFactory _queueItemViewModelHelperFactory;
        protected readonly IRouteViewModelFactory _cacheDataRouteViewModelFactory;
        protected readonly IVehicleViewModelFactory _cacheDataVehicleViewModelFactory;
        protected readonly ISubcontractorViewModelFactory _cacheDataSubcontractorViewModelFactory;
        /// <summary>
        /// Creates the per-subscription filtered lists whose Data collection raises
        /// CollectionChanged and whose View is enumerated in UpdateItems.
        /// </summary>
        protected readonly IFilteredListFactory _implementationV2FilteredListFactory;
        protected readonly ICache _cache;

        /// <summary>
        /// Passed to every view model the factories create, and the source of the working sessions
        /// in ConnectEmployeesAndVehicles.
        /// </summary>
        private readonly DispatchViewModel _dispatchViewModel;
        public DispatchViewModel DispatchViewModel => _dispatchViewModel;


        /// <summary>
        /// Holds at most one subscription per office and resource type, because
        /// GetOrCreateResourceSubscription returns an existing match before it creates a new one.
        /// </summary>
        private readonly List<ResourceSubscription> _resourceSubscriptions = new List<ResourceSubscription>();
        /// <summary>
        /// Maps a queue key from the queue helper to its queue item, so resources with the same key
        /// share one QueueItemViewModel.
        /// </summary>
        private readonly Dictionary<string, QueueItemViewModel> _queueLookup = new Dictionary<string, QueueItemViewModel>();
        /// <summary>
        /// Stores the results of earlier searches by office and id; a null read counts as a miss,
        /// and a miss falls back to a scan of the collection.
        /// </summary>
        private readonly OfficeAndIdLookupList<SubcontractorViewModel> _subcontractorLookup = new OfficeAndIdLookupList<SubcontractorViewModel>();
        private readonly OfficeAndIdLookupList<HubViewModel> _hubLookup = new OfficeAndIdLookupList<HubViewModel>();
        private readonly OfficeAndIdLookupList<RouteViewModel> _routeLookup = new OfficeAndIdLookupList<RouteViewModel>();
        private readonly OfficeAndIdLookupList<VehicleViewModel> _vehicleLookup = new OfficeAndIdLookupList<VehicleViewModel>();
        /// <summary>
        /// Holds a list per vehicle because the same vehicle can appear several times, once for
        /// each working session; an empty list is stored as well.
        /// </summary>
        private readonly OfficeAndIdLookupList<List<VehicleViewModel>> _vehiclesLookup = new OfficeAndIdLookupList<List<VehicleViewModel>>();
        private readonly OfficeAndIdLookupList<EmployeeViewModel> _employeeLookup = new OfficeAndIdLookupList<EmployeeViewModel>();
        private readonly OfficeAndIdLookupList<List<EmployeeViewModel>> _employeesLookup = new OfficeAndIdLookupList<List<EmployeeViewModel>>();
        private readonly OfficeAndIdLookupList<ContainerViewModel> _containerLookup = new OfficeAndIdLookupList<ContainerViewModel>();
        /// <summary>
        /// Keyed by office and working session id, but the cached list is built by matching WSE_Id
        /// only.
        /// </summary>
        private readonly OfficeAndIdLookupList<List<ResourceBaseViewModel>> _resourcesForWorkingSessionLookup = new OfficeAndIdLookupList<List<ResourceBaseViewModel>>();
        /// <summary>
        /// Only stores dependencies; nothing is loaded until one of the Add* methods or a lookup
        /// with a cache fallback creates a subscription.
        /// </summary>
        public ResourceList
        (
            IContainerViewModelFactory cacheDataContainerViewModelFactory,
            IHubViewModelFactory cacheDataHubViewModelFactory,
            IEmployeeViewModelFactory cacheDataEmployeeViewModelFactory,
            IOfficeViewModelFactory cacheDataOfficeViewModelFactory,
            IGlobalData globalData,
            ICyritiaLogger cyritiaLogger,
            IQueueItemViewModelFactory queueItemViewModelFactory,
            IQueueItemViewModelHelperFactory queueItemViewModelHelperFactory,
            IRouteViewModelFactory cacheDataRouteViewModelFactory,
            IVehicleViewModelFactory cacheDataVehicleViewModelFactory,
            ISubcontractorViewModelFactory cacheDataSubcontractorViewModelFactory,
            IFilteredListFactory implementationV2FilteredListFactory,
            ICache cache,
            DispatchViewModel dispatchViewModel
        ) : base(cyritiaLogger, globalData)
        {
            _cacheDataContainerViewModelFactory= cacheDataContainerViewModelFactory;
            _cacheDataHubViewModelFactory = cacheDataHubViewModelFactory;
            _cacheDataEmployeeViewModelFactory = cacheDataEmployeeViewModelFactory;
            _cacheDataOfficeViewModelFactory = cacheDataOfficeViewModelFactory;
            _queueItemViewModelFactory = queueItemViewModelFactory;
            _queueItemViewModelHelperFactory = queueItemViewModelHelperFactory;
            _cacheDataRouteViewModelFactory = cacheDataRouteViewModelFactory;
            _cacheDataVehicleViewModelFactory = cacheDataVehicleViewModelFactory;
            _cacheDataSubcontractorViewModelFactory = cacheDataSubcontractorViewModelFactory;
            _implementationV2FilteredListFactory = implementationV2FilteredListFactory;
            _cache = cache;
            _dispatchViewModel = dispatchViewModel;
        }

        /// <summary>
        /// Builds a new snapshot on every access, so loops over it can call Add or Remove on this
        /// collection without breaking the enumeration; each call copies the whole list.
        /// </summary>
        private List<ResourceBaseViewModel> ItemsCopy => ToList();


        /// <summary>
        /// Order matters: the items go first, then the CollectionChanged handlers are detached with
        /// the subscriptions' own events left alone (false), then the subscriptions and queue items
        /// are dropped. Last, the lookups are emptied so they cannot return view models that are no
        /// longer in the list.
        /// </summary>
        public void Clear()
        {
            base.Clear();
            ClearEvents(false);
            _resourceSubscriptions.Clear();
            foreach (var item in _queueLookup.Values)
            {
                item.ClearEvents();
            }
            _queueLookup.Clear();
            ClearCache();
        }

        /// <summary>
        /// Matches by subscription reference as well as office id, so the same office can have a
        /// separate header for each resource subscription.
        /// </summary>
        private OfficeViewModel? GetOfficeItem
        (
            int OFF_Id,
            ResourceSubscription rs
        )
        {
            foreach (var item in ItemsCopy)
            {
                if (item is OfficeViewModel)
                {
                    var o = (OfficeViewModel)item;
                    if (o.ResourceSubscription == rs && o.Model.OFF_Id == OFF_Id)
                    {
                        return o;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Adds at most one header per subscription and office. The header is visible only when the
        /// cache holds more than one office; with a single office it is added but hidden.
        /// </summary>
        private void AddOfficeItem
        (
            int OFF_Id,
            ResourceSubscription rs
        )
        {
            var o = GetOfficeItem(OFF_Id, rs);
            if (o == null)
            {
                var list = _cache.Offices.GetAll();
                var office = _cacheDataOfficeViewModelFactory.Create(rs, _cache.Offices.GetSingle(OFF_Id), _dispatchViewModel);
                office.IsVisible = list.Count > 1;
                Add(office);
            }
        }

        /// <summary>
        /// Returns the existing subscription for this office and type, or builds one: it adds the
        /// office header, loads the cache items for dispatch into a new filtered list and hooks its
        /// CollectionChanged. It can be reached from UpdateItems, the Get* fallbacks and the
        /// working session code.
        /// </summary>
        private ResourceSubscription GetOrCreateResourceSubscription
        (
            int OFF_Id,
            ResourceTypes resourceType
        )
        {
            // Iterates over a copy, so a subscription added while this runs does not disturb the
            // loop.
            foreach (var item in new List<ResourceSubscription>(_resourceSubscriptions))
            {
                if (item.OFF_Id == OFF_Id && item.ResourceType == resourceType)
                {
                    return item;
                }
            }
            var rs = new ResourceSubscription()
            {
                ResourceList = this,
                ResourceType = resourceType,
                OFF_Id = OFF_Id,
            };
            // Runs before the subscription is stored; GetOfficeItem compares by reference, so a
            // new subscription always gets its own header.
            AddOfficeItem(OFF_Id, rs);
            // The handler is attached only after LoadSelectableItems has filled the list, so any
            // change raised during the first load does not reach Data_CollectionChanged.
            switch (resourceType)
            {
                case ResourceTypes.Subcontractor:
                    rs.Subcontractors = _implementationV2FilteredListFactory.Create<Subcontractor, Model.Cache.Subcontractor>();
                    _cache.Subcontractors.LoadSelectableItems(OFF_Id, SelectableItem.Types.Dispatch, rs.Subcontractors);
                    rs.Subcontractors.Data.CollectionChanged += Data_CollectionChanged;
                    break;
                case ResourceTypes.Vehicle:
                    rs.Vehicles = _implementationV2FilteredListFactory.Create<Vehicle, Model.Cache.Vehicle>();
                    _cache.Vehicles.LoadSelectableItems(OFF_Id, SelectableItem.Types.Dispatch, rs.Vehicles);
                    rs.Vehicles.Data.CollectionChanged += Data_CollectionChanged;
                    break;
                case ResourceTypes.Employee:
                    rs.Employees = _implementationV2FilteredListFactory.Create<Employee, Model.Cache.Employee>();
                    _cache.Employees.LoadSelectableItems(OFF_Id, SelectableItem.Types.Dispatch, rs.Employees);
                    rs.Employees.Data.CollectionChanged += Data_CollectionChanged;
                    break;
                case ResourceTypes.Hub:
                    rs.Hubs = _implementationV2FilteredListFactory.Create<ISelectableHub, Model.Cache.Hub>();
                    _cache.Hubs.LoadSelectableItems(OFF_Id, SelectableItem.Types.Dispatch, rs.Hubs);
                    rs.Hubs.Data.CollectionChanged += Data_CollectionChanged;
                    break;
                case ResourceTypes.Route:
                    rs.Routes = _implementationV2FilteredListFactory.Create<Route, Model.Cache.Route>();
                    _cache.Routes.LoadSelectableItems(OFF_Id, SelectableItem.Types.Dispatch, rs.Routes);
                    rs.Routes.Data.CollectionChanged += Data_CollectionChanged;
                    break;
                case ResourceTypes.Container:
                    rs.Containers = _implementationV2FilteredListFactory.Create<Container, Model.Cache.Container>();
                    _cache.Containers.LoadSelectableItems(OFF_Id, SelectableItem.Types.Dispatch, rs.Containers);
                    rs.Containers.Data.CollectionChanged += Data_CollectionChanged;
                    break;
            }
            // Registered last; from here on Data_CollectionChanged can map this subscription's
            // Data back to its office and type.
            _resourceSubscriptions.Add(rs);
            return rs;
        }

        /// <summary>
        /// Brings the view models of one office and type into line with the subscription's View.
        /// Existing ones that still match a cache item are kept, missing ones are created, and the
        /// rest are removed. Called for the first load by the Add* methods and for each later
        /// change by Data_CollectionChanged.
        /// </summary>
        private void UpdateItems
        (
            int OFF_Id,
            ResourceTypes resourceType
        )
        {
            var orsb = GetOrCreateResourceSubscription(OFF_Id, resourceType);
            // Filled only for the six types that have a filtered list; Trailer and QueueItem are
            // not passed here by the code in this class.
            object? view = null;
            switch (resourceType)
            {
                case ResourceTypes.Subcontractor:
                    view = orsb.Subcontractors.View;
                    break;
                case ResourceTypes.Vehicle:
                    view = orsb.Vehicles.View;
                    break;
                case ResourceTypes.Employee:
                    view = orsb.Employees.View;
                    break;
                case ResourceTypes.Hub:
                    view = orsb.Hubs.View;
                    break;
                case ResourceTypes.Route:
                    view = orsb.Routes.View;
                    break;
                case ResourceTypes.Container:
                    view = orsb.Containers.View;
                    break;
            }
            // Starts as every non-header item of this subscription; each one matched by a cache
            // item below is struck off, and whatever is left at the end is removed.
            var toRemove = new List<ResourceBaseViewModel>();
            foreach (var item in ItemsCopy)
            {
                if (item.ResourceSubscription == orsb)
                {
                    if (item is not OfficeViewModel)
                    {
                        toRemove.Add(item);
                    }
                }
            }
            foreach (var citem in (System.Collections.IEnumerable)view)
            {
                var itf = (ICacheItemInterface)citem;
                var itemsToAdd = new List<ResourceBaseViewModel>();
                // Vehicles and employees can have several view models, one per working session;
                // all of them are kept, and each one's queue membership is checked again.
                if (resourceType == ResourceTypes.Vehicle)
                {
                    foreach (var v in GetVehicles(itf.OFF_Id, itf.Id))
                    {
                        itemsToAdd.Add(v);
                        UpdateQueue(v);
                    }
                }
                else if (resourceType == ResourceTypes.Employee)
                {
                    foreach (var e in GetEmployees(itf.OFF_Id, itf.Id))
                    {
                        itemsToAdd.Add(e);
                        UpdateQueue(e);
                    }
                }
                else
                {
                    // For routes, GetRoute can itself create a missing view model from the cache
                    // and add it, so the factory branch below is reached for routes only when the
                    // cache has no such route.
                    var itmp = GetItem(itf.OFF_Id, itf.Id, resourceType);
                    if (itmp != null) { itemsToAdd.Add(itmp); }
                }

                // A matched item may not be in toRemove at all, for example one GetRoute has just
                // created; List.Remove then returns false and nothing changes.
                if (itemsToAdd.Count > 0)
                {
                    foreach (var itci in itemsToAdd)
                    {
                        toRemove.Remove(itci);
                    }
                }
                else
                {
                    // Each new view model clears its type's lookups. GetVehicles and GetEmployees
                    // store empty lists for misses, so without this a stale empty list would hide
                    // the new item.
                    switch (resourceType)
                    {
                        case ResourceTypes.Subcontractor:
                            Add(_cacheDataSubcontractorViewModelFactory.Create(orsb, (Subcontractor)itf, _dispatchViewModel));
                            _subcontractorLookup.Clear();
                            break;
                        case ResourceTypes.Vehicle:
                            var vhc = _cacheDataVehicleViewModelFactory.Create(orsb, (Vehicle)itf, _dispatchViewModel);
                            Add(vhc);
                            _vehicleLookup.Clear();
                            _vehiclesLookup.Clear();
                            UpdateQueue(vhc);
                            break;
                        case ResourceTypes.Employee:
                            var emp = (Employee)itf;
                            // Employees that are not drivers get no view model, in line with
                            // GetEmployee's cache fallback, which also rejects non-drivers.
                            if (emp.EMP_Driver)
                            {
                                var empVm = _cacheDataEmployeeViewModelFactory.Create(orsb, (Employee)itf, _dispatchViewModel);
                                Add(empVm);
                                UpdateQueue(empVm);
                            }
                            _employeeLookup.Clear();
                            _employeesLookup.Clear();
                            break;
                        case ResourceTypes.Hub:
                            Add(_cacheDataHubViewModelFactory.Create(orsb, (Hub)itf, _dispatchViewModel));
                            _hubLookup.Clear();
                            break;
                        case ResourceTypes.Route:
                            Add(_cacheDataRouteViewModelFactory.Create(orsb, (Route)itf, _dispatchViewModel));
                            _routeLookup.Clear();
                            break;
                        case ResourceTypes.Container:
                            Add(_cacheDataContainerViewModelFactory.Create(orsb, (Container)itf, _dispatchViewModel));
                            _containerLookup.Clear();
                            break;
                    }
                }
            }
            // Removal waits until the loop is done, so a view model matched by a later cache item
            // is not removed first and then searched for.
            foreach (var item in toRemove)
            {
                Remove(item);
            }
            // Additions have already cleared their own type's lookups; removals can affect any
            // lookup, including the working session list, so all of them are cleared.
            if (toRemove.Count > 0)
            {
                ClearCache();
            }
        }

        /// <summary>
        /// Finds the subscription whose Data raised the event by comparing references, then syncs
        /// that whole office and type again; the event arguments are not read, so every change
        /// costs a full UpdateItems.
        /// </summary>
        private void Data_CollectionChanged
        (
            object? sender,
            NotifyCollectionChangedEventArgs e
        )
        {
            foreach (var item in new List<ResourceSubscription>(_resourceSubscriptions))
            {
                if (item.Subcontractors != null && item.Subcontractors.Data == sender)
                {
                    UpdateItems(item.OFF_Id, ResourceTypes.Subcontractor);
                }
                else if (item.Vehicles != null && item.Vehicles.Data == sender)
                {
                    UpdateItems(item.OFF_Id, ResourceTypes.Vehicle);
                }
                else if (item.Employees != null && item.Employees.Data == sender)
                {
                    UpdateItems(item.OFF_Id, ResourceTypes.Employee);
                }
                else if (item.Hubs != null && item.Hubs.Data == sender)
                {
                    UpdateItems(item.OFF_Id, ResourceTypes.Hub);
                }
                else if (item.Routes != null && item.Routes.Data == sender)
                {
                    UpdateItems(item.OFF_Id, ResourceTypes.Route);
                }
                else if (item.Containers != null && item.Containers.Data == sender)
                {
                    UpdateItems(item.OFF_Id, ResourceTypes.Container);
                }
            }
        }

        /// <summary>
        /// Sends the search to the typed getter; Trailer uses the vehicle lookup, and QueueItem or
        /// any other value gives null.
        /// </summary>
        private ResourceBaseViewModel? GetItem
        (
            int OFF_Id,
            int XXX_Id,
            ResourceTypes resourceType
        )
        {
            ResourceBaseViewModel? value;
            switch (resourceType)
            {
                case ResourceTypes.Employee:
                    value = GetEmployee(OFF_Id, XXX_Id);
                    break;
                case ResourceTypes.Vehicle:
                    value = GetVehicle(OFF_Id, XXX_Id);
                    break;
                case ResourceTypes.Subcontractor:
                    value = GetSubcontractor(OFF_Id, XXX_Id);
                    break;
                case ResourceTypes.Trailer:
                    value = GetVehicle(OFF_Id, XXX_Id);
                    break;
                case ResourceTypes.Route:
                    value = GetRoute(OFF_Id, XXX_Id);
                    break;
                case ResourceTypes.Hub:
                    value = GetHub(OFF_Id, XXX_Id);
                    break;
                case ResourceTypes.Container:
                    value = GetContainer(OFF_Id, XXX_Id);
                    break;
                default:
                    value = null;
                    break;
            }
            return value;
        }

        /// <summary>
        /// Must run after any change to the collection that the typed lookups could have seen, or
        /// the getters may return removed or outdated view models.
        /// </summary>
        public void ClearCache()
        {
            _subcontractorLookup.Clear();
            _hubLookup.Clear();
            _routeLookup.Clear();
            _vehicleLookup.Clear();
            _vehiclesLookup.Clear();
            _employeeLookup.Clear();
            _employeesLookup.Clear();
            _containerLookup.Clear();
            _resourcesForWorkingSessionLookup.Clear();
        }

        /// <summary>
        /// Looks in the lookup first, then scans Subcontractors and stores the first match; unlike
        /// routes, vehicles and employees there is no cache fallback, so an unknown id returns
        /// null.
        /// </summary>
        public SubcontractorViewModel? GetSubcontractor
        (
            int OFF_Id,
            int SCO_Id
        )
        {
            var rb = _subcontractorLookup[OFF_Id, SCO_Id];
            if (rb != null)
            {
                return rb;
            }
            foreach (var item in Subcontractors)
            {
                if (item.Model != null && item.Model.OFF_Id == OFF_Id && item.Model.SCO_Id == SCO_Id)
                {
                    _subcontractorLookup[OFF_Id, SCO_Id] = item;
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Same two steps as GetSubcontractor, matched on HUB_Id; it never creates a view model.
        /// </summary>
        public HubViewModel? GetHub
        (
            int OFF_Id,
            int HUB_Id
        )
        {
            var rb = _hubLookup[OFF_Id, HUB_Id];
            if (rb != null)
            {
                return rb;
            }
            foreach (var item in Hubs)
            {
                if (item.Model != null && item.Model.OFF_Id == OFF_Id && item.Model.HUB_Id == HUB_Id)
                {
                    _hubLookup[OFF_Id, HUB_Id] = item;
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Three steps: the lookup, then a scan of Routes, then a direct cache read. On the last
        /// step it creates the view model under the office's route subscription and adds it to this
        /// collection.
        /// </summary>
        public RouteViewModel? GetRoute
        (
            int OFF_Id,
            int ROU_Id
        )
        {
            var rb = _routeLookup[OFF_Id, ROU_Id];
            if (rb != null)
            {
                return rb;
            }
            foreach (var item in Routes)
            {
                if (item.Model != null && item.Model.OFF_Id == OFF_Id && item.Model.ROU_Id == ROU_Id)
                {
                    _routeLookup[OFF_Id, ROU_Id] = item;
                    return item;
                }
            }
            var r = _cache.Routes.GetSingle(OFF_Id, ROU_Id, true);
            if (r == null)
            {
                return null;
            }
            // The first time for an office, this call also creates the route subscription, which
            // adds the office header and loads and hooks that office's route list.
            var v = _cacheDataRouteViewModelFactory.Create(GetOrCreateResourceSubscription(OFF_Id, ResourceTypes.Route), r, DispatchViewModel);
            if (v != null)
            {
                Add(v);
                _routeLookup[OFF_Id, ROU_Id] = v;
                return v;
            }
            return null;
        }

        /// <summary>
        /// Returns the first matching vehicle in collection order, even when working sessions have
        /// made several copies; GetVehicles returns all of them. Falls back to the cache like
        /// GetRoute.
        /// </summary>
        public VehicleViewModel? GetVehicle
        (
            int OFF_Id,
            int VHC_Id
        )
        {
            var rb = _vehicleLookup[OFF_Id, VHC_Id];
            if (rb != null)
            {
                return rb;
            }
            foreach (var item in Vehicles)
            {
                if (item.Model != null && item.Model.OFF_Id == OFF_Id && item.Model.VHC_Id == VHC_Id)
                {
                    _vehicleLookup[OFF_Id, VHC_Id] = item;
                    return item;
                }
            }
            var c = _cache.Vehicles.GetSingle(OFF_Id, VHC_Id, true);
            if (c == null)
            {
                return null;
            }
            var v = _cacheDataVehicleViewModelFactory.Create(GetOrCreateResourceSubscription(OFF_Id, ResourceTypes.Vehicle), c, DispatchViewModel);
            if (v != null)
            {
                Add(v);
                _vehicleLookup[OFF_Id, VHC_Id] = v;
                return v;
            }
            return null;
        }

        /// <summary>
        /// Stores the result even when it is empty; code that adds a vehicle copy must clear
        /// _vehiclesLookup. The stored list instance is the one returned, and RemoveWorkingSession
        /// changes it in place.
        /// </summary>
        public List<VehicleViewModel> GetVehicles
        (
            int OFF_Id,
            int VHC_Id
        )
        {
            var rb = _vehiclesLookup[OFF_Id, VHC_Id];
            if (rb != null)
            {
                return rb;
            }

            var list = new List<VehicleViewModel>();
            foreach (var item in Vehicles)
            {
                if (item.Model != null && item.Model.OFF_Id == OFF_Id && item.Model.VHC_Id == VHC_Id)
                {
                    list.Add(item);
                }
            }

            _vehiclesLookup[OFF_Id, VHC_Id] = list;
            return list;
        }


        /// <summary>
        /// Same as GetVehicle, but the cache fallback returns null for an employee whose EMP_Driver
        /// is false, so non-drivers are never created here.
        /// </summary>
        public EmployeeViewModel? GetEmployee
        (
            int OFF_Id,
            int EMP_Id
        )
        {
            var rb = _employeeLookup[OFF_Id, EMP_Id];
            if (rb != null)
            {
                return rb;
            }
            foreach (var item in Employees)
            {
                if (item.Model != null && item.Model.OFF_Id == OFF_Id && item.Model.EMP_Id == EMP_Id)
                {
                    _employeeLookup[OFF_Id, EMP_Id] = item;
                    return item;
                }
            }
            var c = _cache.Employees.GetSingle(OFF_Id, EMP_Id, true);
            if (c == null || c.EMP_Driver == false)
            {
                return null;
            }
            var e = _cacheDataEmployeeViewModelFactory.Create(GetOrCreateResourceSubscription(OFF_Id, ResourceTypes.Employee), c, DispatchViewModel);
            if (e != null)
            {
                Add(e);
                _employeeLookup[OFF_Id, EMP_Id] = e;
                return e;
            }
            return null;
        }
        /// <summary>
        /// Same storing rule as GetVehicles: an empty result is kept until _employeesLookup is
        /// cleared.
        /// </summary>
        public List<EmployeeViewModel> GetEmployees
        (
            int OFF_Id,
            int EMP_Id
        )
        {
            var rb = _employeesLookup[OFF_Id, EMP_Id];
            if (rb != null)
            {
                return rb;
            }

            var list = new List<EmployeeViewModel>();
            foreach (var item in Employees)
            {
                if (item.Model != null && item.Model.OFF_Id == OFF_Id && item.Model.EMP_Id == EMP_Id)
                {
                    list.Add(item);
                }
            }

            _employeesLookup[OFF_Id, EMP_Id] = list;
            return list;
        }

        /// <summary>
        /// Lookup, then a scan of Containers; no cache fallback.
        /// </summary>
        public ContainerViewModel? GetContainer
        (
            int OFF_Id,
            int CON_Id
        )
        {
            var rb = _containerLookup[OFF_Id, CON_Id];
            if (rb != null)
            {
                return rb;
            }
            foreach (var item in Containers)
            {
                if (item.Model != null && item.Model.OFF_Id == OFF_Id && item.Model.CON_Id == CON_Id)
                {
                    _containerLookup[OFF_Id, CON_Id] = item;
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Collects every vehicle and employee view model bound to the working session. The filter
        /// tests WSE_Id only, so OFF_Id only picks the lookup slot. Any working session change must
        /// clear this lookup, as the add and remove methods below do.
        /// </summary>
        public List<ResourceBaseViewModel> GetResourcesForWorkingSession
        (
            int OFF_Id,
            int WSE_Id
        )
        {
            var rb = _resourcesForWorkingSessionLookup[OFF_Id, WSE_Id];
            if (rb != null)
            {
                return rb;
            }
            var l = new List<ResourceBaseViewModel>();
            foreach (var item in ItemsCopy)
            {
                if (item is VehicleDriverResourceBaseViewModel)
                {
                    if (((VehicleDriverResourceBaseViewModel)item).WSE_Id == WSE_Id)
                    {
                        l.Add(item);
                    }
                }
            }
            _resourcesForWorkingSessionLookup[OFF_Id, WSE_Id] = l;
            return l;
        }

        /// <summary>
        /// The first call for an office creates the subscription and loads its items; later calls
        /// for the same office sync it again. The other Add* methods below follow the same pattern
        /// for their types.
        /// </summary>
        public void AddSubcontractors(List<int> offices)
        {
            foreach (var item in offices)
            {
                UpdateItems(item, ResourceTypes.Subcontractor);
            }
        }
        public void AddHubs(List<int> offices)
        {
            foreach (var item in offices)
            {
                UpdateItems(item, ResourceTypes.Hub);
            }
        }
        public void AddRoutes(List<int> offices)
        {
            foreach (var item in offices)
            {
                UpdateItems(item, ResourceTypes.Route);
            }
        }
        public void AddVehicles(List<int> offices)
        {
            foreach (var item in offices)
            {
                UpdateItems(item, ResourceTypes.Vehicle);
            }
        }
        public void AddEmployees(List<int> offices)
        {
            foreach (var item in offices)
            {
                UpdateItems(item, ResourceTypes.Employee);
            }
        }
        public void AddContainers(List<int> offices)
        {
            foreach (var item in offices)
            {
                UpdateItems(item, ResourceTypes.Container);
            }
        }

        /// <summary>
        /// Each property scans and copies the whole collection on every read, so the getters above
        /// that loop over them cost a full pass on a lookup miss.
        /// </summary>
        public List<RouteViewModel> Routes => ItemsCopy.OfType<RouteViewModel>().ToList();
        public List<SubcontractorViewModel> Subcontractors => ItemsCopy.OfType<SubcontractorViewModel>().ToList();
        public List<HubViewModel> Hubs => ItemsCopy.OfType<HubViewModel>().ToList();
        public List<VehicleViewModel> Vehicles => ItemsCopy.OfType<VehicleViewModel>().ToList();
        public List<EmployeeViewModel> Employees => ItemsCopy.OfType<EmployeeViewModel>().ToList();
        public List<ContainerViewModel> Containers => ItemsCopy.OfType<ContainerViewModel>().ToList();

        /// <summary>
        /// Turning the flag off recalculates shipment data for every item; turning it on, or
        /// setting the same value again, only stores the flag.
        /// </summary>
        private bool _suspendShipmentUpdates = false;
        public bool SuspendShipmentUpdates
        {
            get
            {
                return _suspendShipmentUpdates;
            }
            set
            {
                if (_suspendShipmentUpdates != value)
                {
                    _suspendShipmentUpdates = value;
                    if (_suspendShipmentUpdates == false)
                    {
                        foreach (var item in ItemsCopy)
                        {
                            item.CalculateShipmentsData();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Detaches one vehicle view model from a working session. A master copy that is the only
        /// copy stays and is cleared for reuse. A master with other copies is removed, and the
        /// first remaining copy becomes master. A non-master copy is removed. Example: copies A
        /// (master) and B for the same vehicle; removing A leaves [B], and B becomes master.
        /// </summary>
        private void RemoveWorkingSession
        (
            VehicleViewModel vhc,
            WorkingSessionViewModel wse
        )
        {
            // Remove the vehicle
            var vhcList = GetVehicles(vhc.OFF_Id, vhc.VHC_Id);
            if (vhc.MasterResource)
            {
                // the Vehicle is the master resource
                if (vhcList.Count == 1)
                {
                    // there was one vehicle object, this will be reused
                    vhc.ClearWorkingSession();
                }
                else
                {
                    // There was one or more vehicle with the working session. Delete it
                    vhcList.Remove(vhc);
                    // vhcList is the list stored in _vehiclesLookup, removed from above before
                    // this line, so vhcList[0] is the next copy, not vhc.
                    Remove(vhc);
                    vhcList[0].MasterResource = true;
                }
            }
            else
            {
                // the vehicle isn't the master resource, so we can delete safely
                Remove(vhc);
            }
            // The vehicle lookups and the working session list are cleared because copies may have
            // been removed or freed.
            vhc.OnPropertyChanged("FilterChanged");
            _resourcesForWorkingSessionLookup.Clear();
            _vehicleLookup.Clear();
            _vehiclesLookup.Clear();
        }
        /// <summary>
        /// Employee version of the vehicle method above, with the same master and copy rules.
        /// </summary>
        private void RemoveWorkingSession
        (
            EmployeeViewModel emp,
            WorkingSessionViewModel wse
        )
        {
            var empList = GetEmployees(emp.OFF_Id, emp.EMP_Id);
            if (emp.MasterResource)
            {
                if (empList.Count == 1)
                {
                    // there was one employee object, this will be reused
                    emp.ClearWorkingSession();
                }
                else
                {
                    // There was one or more employees with the working session. Delete it
                    empList.Remove(emp);
                    Remove(emp);
                    empList[0].MasterResource = true;
                }
            }
            else
            {
                // the employee isn't the master resource, so we can delete safely
                Remove(emp);
            }
            emp.OnPropertyChanged("FilterChanged");
            _resourcesForWorkingSessionLookup.Clear();
            _employeeLookup.Clear();
            _employeesLookup.Clear();
        }

        /// <summary>
        /// Binds an employee to the working session. A WSE_EMP_Id of 0 means no employee. A copy
        /// already on this session, or a free copy (WSE_Id 0), is reused first. Otherwise the first
        /// copy's model is cloned into a new non-master view model. With no copies at all, for
        /// example a non-driver, nothing is added.
        /// </summary>
        private void AddWorkingSessionEmployee
        (
            WorkingSessionViewModel wse
        )
        {
            if (wse.WSE_EMP_Id == 0) return;
            var employees = GetEmployees(wse.OFF_Id, wse.WSE_EMP_Id);
            bool add = false;
            foreach (var employee in employees)
            {
                if (employee.WSE_Id == wse.WSE_Id || employee.WSE_Id == 0)
                {
                    employee.Update(wse);
                    employee.OnPropertyChanged("FilterChanged");
                    add = true;
                    break;
                }
            }
            if (!add && employees.Count > 0)
            {
                var orsb = GetOrCreateResourceSubscription(wse.OFF_Id, ResourceTypes.Employee);
                var ecpv = _cacheDataEmployeeViewModelFactory.Create(orsb, employees[0].Model, _dispatchViewModel);
                ecpv.MasterResource = false;
                ecpv.Update(wse);
                ecpv.OnPropertyChanged("FilterChanged");
                Add(ecpv);
                // The new copy makes the stored lists out of date, so the next GetEmployees builds
                // them again.
                _employeeLookup.Clear();
                _employeesLookup.Clear();
            }
            _resourcesForWorkingSessionLookup.Clear();
        }

        /// <summary>
        /// Vehicle version of AddWorkingSessionEmployee: it reuses a copy on this session or a free
        /// one, otherwise it adds a non-master clone of the first copy.
        /// </summary>
        private void AddWorkingSessionVehicle
        (
            WorkingSessionViewModel wse
        )
        {
            if (wse.WSE_VHC_Id == 0) return;
            var vehicles = GetVehicles(wse.OFF_Id, wse.WSE_VHC_Id);
            bool add = false;
            foreach (var vehicle in vehicles)
            {
                if (vehicle.WSE_Id == wse.WSE_Id || vehicle.WSE_Id == 0)
                {
                    vehicle.Update(wse);
                    vehicle.OnPropertyChanged("FilterChanged");
                    add = true;
                    break;
                }
            }
            if (!add && vehicles.Count > 0)
            {
                var orsb = GetOrCreateResourceSubscription(wse.OFF_Id, ResourceTypes.Vehicle);
                var vcpv = _cacheDataVehicleViewModelFactory.Create(orsb, vehicles[0].Model, _dispatchViewModel);
                vcpv.MasterResource = false;
                vcpv.Update(wse);
                vcpv.OnPropertyChanged("FilterChanged");
                Add(vcpv);
                _vehicleLookup.Clear();
                _vehiclesLookup.Clear();
            }
            _resourcesForWorkingSessionLookup.Clear();
        }

        /// <summary>
        /// First marks each vehicle and employee without a working session as master, then applies
        /// every working session from the dispatch view model's clone in order. The master flags
        /// must be set before any session can cause copies to be removed or promoted.
        /// </summary>
        public void ConnectEmployeesAndVehicles()
        {
            var wses = _dispatchViewModel.WorkingSessionsClone;
            foreach (var vehicle in Vehicles)
            {
                if (vehicle.WorkingSession == null)
                {
                    vehicle.MasterResource = true;
                }
            }
            foreach (var employee in Employees)
            {
                if (employee.WorkingSession == null)
                {
                    employee.MasterResource = true;
                }
            }
            foreach (var wse in wses)
            {
                ConnectEmployeesAndVehicles(wse);
            }
        }

        /// <summary>
        /// Applies one working session. On logoff, every vehicle and employee copy on the session
        /// is detached, and their shipments are handed back to the dispatch view model for
        /// reassignment. Otherwise the vehicle and employee bound to the session are updated or
        /// swapped.
        /// </summary>
        public void ConnectEmployeesAndVehicles
        (
            WorkingSessionViewModel wse
        )
        {
            if (wse.Logoff)
            {
                // Shipments are copied before RemoveWorkingSession, because the view model holding
                // them may be removed from the collection.
                var reconnect = new List<ShipmentViewModel>();
                // Vehicles is a snapshot, so RemoveWorkingSession can remove items from the
                // collection during this loop.
                foreach (var vehicle in Vehicles)
                {
                    if (vehicle.WSE_Id == wse.WSE_Id)
                    {
                        reconnect.AddRange(vehicle.ShipmentsClone);
                        RemoveWorkingSession(vehicle, wse);
                    }
                }
                foreach (var employee in Employees)
                {
                    if (employee.WSE_Id == wse.WSE_Id)
                    {
                        reconnect.AddRange(employee.ShipmentsClone);
                        RemoveWorkingSession(employee, wse);
                    }
                }
                _dispatchViewModel.AddShipmentsToResources(reconnect);
            }
            else
            {
                // Example: session 5 moves from vehicle 3 to vehicle 4. The copy of vehicle 3 with
                // WSE_Id 5 is detached, no copy of vehicle 4 is found, and add stays true, so
                // AddWorkingSessionVehicle binds vehicle 4.
                if (wse.WSE_VHC_Id != 0)
                {
                    bool add = true;
                    foreach (var vehicle in Vehicles)
                    {
                        if (vehicle.WSE_Id == wse.WSE_Id)
                        {
                            if (vehicle.VHC_Id != wse.WSE_VHC_Id)
                            {
                                RemoveWorkingSession(vehicle, wse);
                            }
                            else
                            {
                                vehicle.Update(wse);
                                add = false;
                                vehicle.OnPropertyChanged("FilterChanged");
                                break;
                            }
                        }
                    }
                    if (add)
                    {
                        AddWorkingSessionVehicle(wse);
                    }
                }
                // Same swap logic for the employee; a WSE_EMP_Id of 0 leaves employees untouched.
                if (wse.WSE_EMP_Id != 0)
                {
                    bool add = true;
                    foreach (var employee in Employees)
                    {
                        if (employee.WSE_Id == wse.WSE_Id)
                        {
                            if (employee.EMP_Id != wse.WSE_EMP_Id)
                            {
                                RemoveWorkingSession(employee, wse);
                            }
                            else
                            {
                                employee.Update(wse);
                                employee.OnPropertyChanged("FilterChanged");
                                add = false;
                                break;
                            }
                        }
                    }
                    if (add)
                    {
                        AddWorkingSessionEmployee(wse);
                    }
                }
            }
        }

        /// <summary>
        /// Moves a vehicle or employee into the queue item for its current helper key. It returns
        /// false without changes when the office's master resource type is the other kind, or when
        /// the vehicle is a trailer. Example: in an office whose master type is Vehicle, employees
        /// are never queued.
        /// </summary>
        private bool UpdateQueue(VehicleDriverResourceBaseViewModel resource)
        {
            if (resource == null) return false;
            var office = _cache.Offices.GetSingle(resource.OFF_Id);
            if (office.OFF_MRT_Id == MRT_MasterResourceType.Vehicle && resource is EmployeeViewModel)
            {
                return false;
            }
            if (office.OFF_MRT_Id == MRT_MasterResourceType.Employee && resource is VehicleViewModel)
            {
                return false;
            }
            var v = resource as VehicleViewModel;
            if (v != null && v.IsTrailer)
            {
                return false;
            }
            string OLD_rvvmQIT_Key = "";
            if (resource.QueueItem != null)
            {
                OLD_rvvmQIT_Key = resource.QueueItem.Key;
            }
            var helper = _queueItemViewModelHelperFactory.Create();
            string NEW_rvvmQIT_Key = helper.GetKey(resource);
            // When the key has not changed, queue membership stays as it is and only the
            // notifications at the end are raised.
            if (OLD_rvvmQIT_Key != NEW_rvvmQIT_Key)
            {
                // Has queue, and is not the right one -> remove from current
                if (OLD_rvvmQIT_Key != "" && _queueLookup.TryGetValue(OLD_rvvmQIT_Key, out var currentRvvmQIT))
                {
                    currentRvvmQIT.RemoveResource(resource);
                    // A queue left with no resources is dropped from the lookup and the
                    // collection, and its events are cleared, so a later resource with that key
                    // gets a new queue item.
                    if (currentRvvmQIT.Resources.Count == 0)
                    {
                        _queueLookup.Remove(OLD_rvvmQIT_Key);
                        currentRvvmQIT.ClearEvents();
                        Remove(currentRvvmQIT);
                    }
                    currentRvvmQIT.OnPropertyChanged("FilterChanged");
                }

                // Add to new queue
                QueueItemViewModel? queue = null;
                // The first resource with a new key creates the queue item and registers it under
                // that key, so later resources with the same key join it.
                if (!_queueLookup.TryGetValue(NEW_rvvmQIT_Key, out var newRvvmQIT))
                {
                    // Create item
                    queue = _queueItemViewModelFactory.Create(resource.ResourceSubscription, _dispatchViewModel, resource);
                    _queueLookup[NEW_rvvmQIT_Key] = queue;
                    Add(queue);
                }
                else
                {
                    queue = newRvvmQIT;
                }
                queue.AddResource(resource);
                resource.QueueItem = queue;
                queue.OnPropertyChanged("FilterChanged");
            }
            // Raised in every case that passes the early returns, so filters and sorting
            // re-evaluate after a queue position update even when the key stayed the same.
            resource.OnPropertyChanged("FilterChanged");
            resource.OnPropertyChanged("SortingChanged");
            return true;
        }

        /// <summary>
        /// Detaches this list's handler from each subscription's Data but keeps the subscriptions;
        /// with true it also clears each subscription's own events. Clear passes false and then
        /// drops the subscriptions itself.
        /// </summary>
        public void ClearEvents(bool clearListCollectionViews)
        {
            foreach (var item in _resourceSubscriptions)
            {
                if (clearListCollectionViews)
                {
                    item.ClearEvents();
                }
                if (item.Subcontractors != null)
                {
                    item.Subcontractors.Data.CollectionChanged -= Data_CollectionChanged;
                }
                if (item.Vehicles != null)
                {
                    item.Vehicles.Data.CollectionChanged -= Data_CollectionChanged;
                }
                if (item.Employees != null)
                {
                    item.Employees.Data.CollectionChanged -= Data_CollectionChanged;
                }
                if (item.Hubs != null)
                {
                    item.Hubs.Data.CollectionChanged -= Data_CollectionChanged;
                }
                if (item.Routes != null)
                {
                    item.Routes.Data.CollectionChanged -= Data_CollectionChanged;
                }
                if (item.Containers != null)
                {
                    item.Containers.Data.CollectionChanged -= Data_CollectionChanged;
                }
            }

        }

        /// <summary>
        /// The position is pushed to every copy of the employee or vehicle, since each working
        /// session copy shows the same physical resource; a log can update both kinds when both ids
        /// are above 0.
        /// </summary>
        public void UpdatePositionLog
        (
            PositionLog? pol
        )
        {
            if (pol == null) return;
            if (pol.POL_EMP_Id > 0)
            {
                var listEmp = GetEmployees(pol.OFF_Id, pol.POL_EMP_Id);
                listEmp.ForEach(x => x.UpdatePosition(pol));
            }
            if (pol.POL_VHC_Id > 0)
            {
                var listVhc = GetVehicles(pol.OFF_Id, pol.POL_VHC_Id);
                listVhc.ForEach(x => x.UpdatePosition(pol));
            }
        }

        /// <summary>
        /// Uses GetEmployee and GetVehicle, so only the first copy is updated, and one may be
        /// created from the cache; UpdateQueue then moves it if its queue key changed.
        /// </summary>
        public void UpdateQueuePosition
        (
            QueuePosition? qpo
        )
        {
            if (qpo == null) return;
            if (qpo.EMP_Id > 0)
            {
                var emp = GetEmployee(qpo.OFF_Id, qpo.EMP_Id);
                if (emp != null)
                {
                    emp.UpdateQueuePosition(qpo);
                    UpdateQueue(emp);
                }
            }
            if (qpo.VHC_Id > 0)
            {
                var vhc = GetVehicle(qpo.OFF_Id, qpo.VHC_Id);
                if (vhc != null)
                {
                    vhc.UpdateQueuePosition(qpo);
                    UpdateQueue(vhc);
                }
            }
        }
    }
}
