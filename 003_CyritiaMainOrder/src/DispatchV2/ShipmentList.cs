/*
 * Collects the shipment view models of one parent view model and keeps several figures derived
 * from them up to date: money totals, summed load dimensions, ETA statistics, per-status row
 * counts, the empty time and the consignment groups. Adding or removing items through AddShipment
 * and RemoveShipment raises OnCollectionChanged. That handler queues CalculateValues on the
 * dispatch view model's background worker and, when scheduled planning is on, also updates the
 * per-delivery shipment containers and queues the layout pass (CalculateSheduleOffsets, then
 * DetermineY). Both recalculations are skipped while SuspendShipmentUpdates is set, either on this
 * list or on the parent's resource list. Layout stays off until a caller clears
 * DisableScheduleLocationCalculations, which the constructor sets to true.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Common;
using Cyritia.Main.Order.DispatchV2.CacheData;
using Cyritia.Main.Order.DispatchV2.DatabaseData;
using Cyritia.Main.Order.DispatchV2.ScheduleView;
using Cyritia.Main.Utility;
using WeakEvent;

namespace Cyritia.Main.Order.DispatchV2
{
    /// <summary>
    /// Besides the collection change events from its base class, the list raises its own property
    /// change notifications for the derived figures, both as a normal event and as a weak event.
    /// </summary>
    public class ShipmentList : ObservableCollectionEx<ShipmentViewModel>, INotifyPropertyChanged
    {
        /// <summary>
        /// Creates one container per delivery in AddToShipmentContainer.
        /// </summary>
        protected readonly IShipmentContainerViewModelFactory _shipmentContainerViewModelFactory;
        /// <summary>
        /// Builds the lazily created DisplayShipments and ConsignmentsView views.
        /// </summary>
        protected readonly IListCollectionViewSafeFactory _listCollectionViewSafeFactory;
        protected readonly IObservableCollectionWithDictionaryExFactory _observableCollectionWithDictionaryExFactory;
        protected readonly IObservableCollectionExFactory _observableCollectionExFactory;

        /// <summary>
        /// May be null, so most uses go through null checks. Without it, InnerCalculateValues
        /// returns before computing anything, and GetStatusRows yields a single row.
        /// </summary>
        private readonly ResourceBaseViewModel _parent;
        private readonly DispatchViewModel _dispatchViewModel;

        /// <summary>
        /// Holds one row view model per status row. Entry i holds the count for row number i + 1 of
        /// the dispatch view model's StatusDestinationRows.
        /// </summary>
        private readonly ObservableCollectionEx<StatusRowViewModel> _statusRows;
        /// <summary>
        /// Keyed by Util.GetKeyFromId(OFF_Id, SHI_DEL_Id), so all shipments of one delivery share
        /// one container. Only maintained while OFF_UseScheduledPlanning is on.
        /// </summary>
        private readonly ObservableCollectionWithDictionaryEx<ShipmentContainerViewModel> _shipmentContainers;

        private ListCollectionViewSafe<ShipmentViewModel> _displayShipments;
        private ShipmentViewModel _firstShipment;
        private ShipmentViewModel _lastShipment;
        private decimal? _income;
        private decimal? _indirectIncome;
        private decimal? _cost;
        private decimal? _indirectcost;
        /// <summary>
        /// Number of counted shipments with DSI_AffectsVehicleLoad in the last calculation.
        /// </summary>
        private int _affectsVehicleLoadCount;
        /// <summary>
        /// Backs NotAssignedShipmentCount.
        /// </summary>
        private int _notAssignedVehicleLoadCount;
        private decimal? _DEL_Weight;
        private decimal? _DEL_Volume;
        private decimal? _DEL_Area;
        private decimal? _DEL_LoadMeter;
        private decimal? _DEL_ExtraDimension1;
        private decimal? _DEL_ExtraDimension2;
        private decimal? _DEL_ExtraDimension3;
        private decimal? _DEL_ExtraDimension4;
        private decimal? _DEL_ExtraDimension5;
        /// <summary>
        /// Backs EmptyTime; see InnerCalculateValues for how it is derived.
        /// </summary>
        private DateTime? _emptyTime;
        /// <summary>
        /// Total stacked height of the visible containers, written by DetermineY.
        /// </summary>
        private float _height;

        /// <summary>
        /// Kept in step with _consignmentLookup by CalculateConsignments. The lookup finds a group
        /// by key, and this collection is what views bind to.
        /// </summary>
        private readonly ObservableCollectionEx<ConsignmentData> _consignments;
        private ListCollectionViewSafe<ConsignmentData> _consignmentsView;

        private int _ETANumberOfLateShipments;
        private int _ETANumberOfNotRoutedShipments;
        private DateTime? _ETALastETA;
        private int _ETAAverageMinutesToSpare;
        private int _ETAShipmentsRemaining;

        /// <summary>
        /// Maps Util.GetKeyFromId(office, delivery id) to the consignment group for that delivery.
        /// </summary>
        private readonly ConcurrentDictionary<string, ConsignmentData> _consignmentLookup = new ConcurrentDictionary<string, ConsignmentData>();

        /// <summary>
        /// Indexed by office id and shipment id. AddShipment and RemoveShipment use it to refuse
        /// duplicates and to ignore unknown shipments.
        /// </summary>
        private readonly OfficeAndIdLookupList<ShipmentViewModel> _shipmentsLookup = new OfficeAndIdLookupList<ShipmentViewModel>();
        /// <summary>
        /// Holds subscribers weakly, so subscribing through WeakPropertyChanged does not keep the
        /// subscriber alive.
        /// </summary>
        private readonly WeakEventSource<PropertyChangedEventArgs> _propertyChangedEventSource = new WeakEventSource<PropertyChangedEventArgs>();

        public event EventHandler<PropertyChangedEventArgs> WeakPropertyChanged
        {
            add => _propertyChangedEventSource.Subscribe(value);
            remove => _propertyChangedEventSource.Unsubscribe(value);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the normal event first, then the weak one. Any exception is logged and swallowed,
        /// so a failing handler cannot break a setter or a calculation. If a normal handler throws,
        /// the weak subscribers miss that notification.
        /// </summary>
        public void OnPropertyChanged(string propertyName)
        {
            try
            {
                var e = new PropertyChangedEventArgs(propertyName);
                PropertyChanged?.Invoke(this, e);
                _propertyChangedEventSource.Raise(this, e);
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
            }
        }

        /// <summary>
        /// Returns a zero-filled list with one entry per status row. Its length is the largest row
        /// number found in StatusDestinationRows. For example, values {1, 3, 2} give [0, 0, 0], and
        /// an empty dictionary gives an empty list. Row numbers are 1-based, which is why
        /// InnerCalculateValues indexes with rowIndex - 1.
        /// </summary>
        public List<int> GetStatusRows()
        {
            var result = new List<int>();
            if (_parent?.DispatchViewModel != null)
            {
                var rowCount = 0;
                foreach (var kvp in _parent.DispatchViewModel.StatusDestinationRows) rowCount = Math.Max(rowCount, kvp.Value);
                for (var i = 0; i < rowCount; i++) result.Add(0);
            }
            else
            {
                result.Add(0);
            }

            return result;
        }

        /// <summary>
        /// The logger and global data go to the base class. _cyritiaLogger, used throughout, comes
        /// from there.
        /// </summary>
        public ShipmentList(
            IShipmentContainerViewModelFactory shipmentContainerViewModelFactory,
            IListCollectionViewSafeFactory listCollectionViewSafeFactory,
            IObservableCollectionWithDictionaryExFactory observableCollectionWithDictionaryExFactory,
            IGlobalData globalData,
            IObservableCollectionExFactory observableCollectionExFactory,
            ICyritiaLogger cyritiaLogger,
            int OFF_Id,
            ResourceBaseViewModel parent,
            DispatchViewModel dispatchViewModel) : base(cyritiaLogger, globalData)
        {
            _shipmentContainerViewModelFactory = shipmentContainerViewModelFactory;
            _listCollectionViewSafeFactory = listCollectionViewSafeFactory;
            _observableCollectionWithDictionaryExFactory = observableCollectionWithDictionaryExFactory;
            _observableCollectionExFactory = observableCollectionExFactory;
            _shipmentContainers = _observableCollectionWithDictionaryExFactory.Create<ShipmentContainerViewModel>();

            // Layout stays off until someone clears this flag. Until then CalculateSheduleOffsets
            // returns at once, even when collection changes call it.
            DisableScheduleLocationCalculations = true;

            this.OFF_Id = OFF_Id;
            _parent = parent;
            _dispatchViewModel = dispatchViewModel;
            // Must exist before the UpdateStatusRows call below, which fills it.
            _statusRows = _observableCollectionExFactory.Create<StatusRowViewModel>();
            _consignments = _observableCollectionExFactory.Create<ConsignmentData>();

            // Seeds the status rows with zero counts so views have rows before the first
            // calculation runs.
            UpdateStatusRows(GetStatusRows());
        }

        public int OFF_Id { get; set; }

        /// <summary>
        /// When true, CalculateSheduleOffsets does nothing.
        /// </summary>
        public bool DisableScheduleLocationCalculations { get; set; }

        public ObservableCollectionWithDictionaryEx<ShipmentContainerViewModel> ShipmentContainers => _shipmentContainers;

        /// <summary>
        /// While true, collection changes and shipment data updates do not trigger CalculateValues
        /// or the layout pass. InnerCalculateValues also returns early while it is set, so a caller
        /// must clear it before recalculating.
        /// </summary>
        public bool SuspendShipmentUpdates { get; set; }

        /// <summary>
        /// Created on first access as a view over this list. It shows only shipments that
        /// IsShipmentVisibleInScheduledPlanner accepts.
        /// </summary>
        public ListCollectionViewSafe<ShipmentViewModel> DisplayShipments
        {
            get
            {
                if (_displayShipments == null)
                {
                    _displayShipments = _listCollectionViewSafeFactory.Create(this);
                    _displayShipments.Filter = FilterDisplayShipment;
                }

                return _displayShipments;
            }
        }

        public ObservableCollectionEx<StatusRowViewModel> StatusRows => _statusRows;

        public ShipmentViewModel FirstShipment
        {
            get => _firstShipment;
            set
            {
                if (_firstShipment != value)
                {
                    _firstShipment = value;
                    OnPropertyChanged(nameof(FirstShipment));
                }
            }
        }

        /// <summary>
        /// InnerCalculateValues sets this to the counted shipment with the highest SHI_Order.
        /// </summary>
        public ShipmentViewModel LastShipment
        {
            get => _lastShipment;
            set
            {
                if (_lastShipment != value)
                {
                    _lastShipment = value;
                    OnPropertyChanged(nameof(LastShipment));
                }
            }
        }

        public DispatchViewModel DispatchViewModel => _dispatchViewModel;

        /// <summary>
        /// Adapts the view's object-based filter callback. A non-shipment item arrives as null.
        /// </summary>
        private bool FilterDisplayShipment(object item)
        {
            return IsShipmentVisibleInScheduledPlanner(item as ShipmentViewModel);
        }

        /// <summary>
        /// The base raises CollectionChanged first, so listeners see the change before any derived
        /// value is recalculated. The recalculations that follow are queued, except the container
        /// updates, which run inline. Any exception is logged rather than passed to the code that
        /// changed the collection.
        /// </summary>
        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            try
            {
                base.OnCollectionChanged(e);

                // Both this list's flag and the parent resource list's flag can suppress the
                // queued recalculation. A missing link in the parent chain counts as not
                // suspended.
                if (!SuspendShipmentUpdates && !(_parent?.ResourceSubscription?.ResourceList?.SuspendShipmentUpdates ?? false))
                    CalculateValues(false);

                // Containers exist only for scheduled planning. With it off, they are neither
                // built nor laid out.
                if (_dispatchViewModel.OFF_UseScheduledPlanning)
                {
                    switch (e.Action)
                    {
                        case NotifyCollectionChangedAction.Add:
                            foreach (ShipmentViewModel shipment in e.NewItems) AddToShipmentContainer(shipment);
                            break;
                        case NotifyCollectionChangedAction.Remove:
                            foreach (ShipmentViewModel shipment in e.OldItems) RemoveFromShipmentContainer(shipment);
                            break;
                        case NotifyCollectionChangedAction.Replace:
                            // A replace is handled as removing the old items and then adding the
                            // new ones, so a container emptied by the removal is dropped before
                            // the new item may recreate it.
                            foreach (ShipmentViewModel shipment in e.OldItems) RemoveFromShipmentContainer(shipment);
                            foreach (ShipmentViewModel shipment in e.NewItems) AddToShipmentContainer(shipment);
                            break;
                        case NotifyCollectionChangedAction.Reset:
                            // A Reset carries no item lists, so the containers are reconciled
                            // against the full current contents.
                            RebuildShipmentContainers();
                            break;
                    }

                    // Queues a delayed layout pass by default.
                    CalculateSheduleOffsets();
                }

                // New items report ScheduleOffsets and ShipmentDataUpdated changes back through
                // Shi_WeakPropertyChanged.
                if (e.NewItems != null)
                    foreach (ShipmentViewModel shipment in e.NewItems)
                        shipment.WeakPropertyChanged += Shi_WeakPropertyChanged;

                // Removed items are detached so they no longer trigger recalculation on this list.
                if (e.OldItems != null && e.Action == NotifyCollectionChangedAction.Remove)
                    foreach (ShipmentViewModel shipment in e.OldItems)
                        shipment.WeakPropertyChanged -= Shi_WeakPropertyChanged;

                // Count has to be announced here through this class's own PropertyChanged, which
                // derives nothing from the collection event.
                OnPropertyChanged(nameof(Count));
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
            }
        }

        /// <summary>
        /// Reacts to two property names only. A "ScheduleOffsets" change queues a layout pass.
        /// ShipmentDataUpdated queues a value recalculation, under the same suspend checks as
        /// collection changes. All other properties are ignored.
        /// </summary>
        private void Shi_WeakPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "ScheduleOffsets":
                    CalculateSheduleOffsets(true);
                    return;
                case nameof(ShipmentViewModel.ShipmentDataUpdated):
                {
                    if (!SuspendShipmentUpdates && !(_parent?.ResourceSubscription?.ResourceList?.SuspendShipmentUpdates ?? false))
                        CalculateValues(false);
                    return;
                }
            }
        }

        /// <summary>
        /// Finds the container for the shipment's delivery, creating and registering one if none
        /// exists, then adds the shipment unless it is already there by office and shipment key.
        /// The container offset is recalculated only when something changed. The container is
        /// returned so RebuildShipmentContainers can mark it as still in use.
        /// </summary>
        private ShipmentContainerViewModel AddToShipmentContainer(ShipmentViewModel shipment)
        {
            var key = Util.GetKeyFromId(shipment.OFF_Id, shipment.SHI_Id);
            var key2 = Util.GetKeyFromId(shipment.OFF_Id, shipment.SHI_DEL_Id);
            var calculateOffset = false;
            if (!_shipmentContainers.TryGetValue(key2, out var shipmentContainer))
            {
                shipmentContainer = _shipmentContainerViewModelFactory.Create(this);
                shipmentContainer.OFF_Id = shipment.OFF_Id;
                shipmentContainer.Id = shipment.SHI_DEL_Id;
                _shipmentContainers.Add(shipmentContainer, false);
                calculateOffset = true;
            }

            if (!shipmentContainer.Shipments.ContainsKey(key))
            {
                shipmentContainer.AddShipment(shipment);
                calculateOffset = true;
            }

            if (calculateOffset)
                shipmentContainer.CalculateShipmentContainerOffset();
            return shipmentContainer;
        }

        /// <summary>
        /// Removes the shipment from its delivery's container. A container left empty is dropped;
        /// otherwise its offset is recalculated. A shipment whose delivery has no container is
        /// ignored.
        /// </summary>
        private void RemoveFromShipmentContainer(ShipmentViewModel shipment)
        {
            var key2 = Util.GetKeyFromId(shipment.OFF_Id, shipment.SHI_DEL_Id);
            if (_shipmentContainers.TryGetValue(key2, out var shipmentContainer))
            {
                shipmentContainer.RemoveShipment(shipment);
                if (shipmentContainer.Shipments.Count == 0)
                    _shipmentContainers.Remove(shipmentContainer);
                else
                    shipmentContainer.CalculateShipmentContainerOffset();
            }
        }

        private void RebuildShipmentContainers()
        {
            // A rebuild creates or refreshes containers for the current shipments. With no shipments
            // and no containers, it does nothing.
            if (Count == 0 && _shipmentContainers.Count == 0) return;

            // Starts by treating every existing container as stale. Each container that a current
            // shipment maps to is taken out of this set, and whatever remains is removed.
            var oldShipmentContainers = new HashSet<ShipmentContainerViewModel>(_shipmentContainers);
            // Iterates a copy of the items, so the collection can change during the loop without
            // breaking the enumeration.
            foreach (var shipment in ItemsClone)
            {
                var scvm = AddToShipmentContainer(shipment);
                oldShipmentContainers.Remove(scvm);
            }

            _shipmentContainers.RemoveRange(oldShipmentContainers);
        }

        private void UpdateShipmentContainerOffsets()
        {
            // Uses PLINQ, so each container's offset calculation may run on any thread-pool
            // thread, and the order across containers is not fixed.
            _shipmentContainers.AsParallel().ForAll(scvm => scvm.CalculateShipmentContainerOffset());
        }

        /// <summary>
        /// Stacks the container's visible shipments from the container's Y downward in
        /// CompareShipments order. For example, with Y = 40 and heights 20 and 30, the shipments
        /// get Y values 40 and 60. Hidden shipments are skipped and keep their old Y.
        /// </summary>
        private void ArrangeShipmentsInContainer(ShipmentContainerViewModel shipmentContainer)
        {
            var y = shipmentContainer.Y;
            var shipments = shipmentContainer.Shipments.ItemsClone;
            shipments.Sort(CompareShipments);

            foreach (var item in shipments)
                if (IsShipmentVisibleInScheduledPlanner(item))
                {
                    item.Y = y;
                    y += item.Height;
                }
        }

        /// <summary>
        /// Places containers in lanes, working left to right by X. Each visible container starts at
        /// Y = 0. It is pushed below any already placed container whose horizontal span it overlaps
        /// and whose bounds it intersects, checked in ascending Y order. Afterwards Height, and the
        /// parent's Size, become the lowest bottom edge, or 0 when nothing is visible.
        /// </summary>
        private void DetermineY()
        {
            var itemsClone = _shipmentContainers.ItemsClone;
            var list = new List<ShipmentContainerViewModel>();
            // Processing in X order means each container is compared only with containers placed
            // earlier.
            itemsClone.Sort(CompareShipmentContainersX1);

            var num = 0.0f;
            foreach (var item in itemsClone)
                if (item.ContainsVisibleShipments)
                {
                    var list2 = new List<ShipmentContainerViewModel>();
                    var item2 = item.X;
                    var num2 = item.X + item.Width;
                    // Swaps the ends so a negative Width still gives a low-to-high span.
                    if (num2 < item2)
                    {
                        var num3 = num2;
                        num2 = item2;
                        item2 = num3;
                    }

                    foreach (var item3 in list)
                    {
                        var num4 = item3.X;
                        var num5 = item3.X + item3.Width;
                        if (num5 < num4)
                        {
                            var num6 = num5;
                            num5 = num4;
                            num4 = num6;
                        }

                        // An earlier container is a candidate when either end of this container's
                        // span falls inside its span. Example: A spans [0, 100] and B spans [50,
                        // 150]. B's start, 50, lies inside A's span, so A is a candidate for B.
                        if (item2 >= num4 && item2 <= num5 || num2 >= num4 && num2 <= num5)
                            list2.Add(item3);
                    }

                    // Sorting candidates by Y lets one pass push the container down step by step.
                    // Example: A at Y 0 with height 20 intersects, so the container moves to Y 20;
                    // B at Y 20 with height 10 then intersects and moves it to Y 30.
                    list2.Sort((ShipmentContainerViewModel a, ShipmentContainerViewModel b) => a.Y.CompareTo(b.Y));
                    item.Y = 0.0f;
                    foreach (var item4 in list2)
                        if (item.Bounds.IntersectsWith(item4.Bounds))
                            item.Y = item4.Bounds.Bottom;

                    // Shipments are positioned inside the container only after its final Y is
                    // known.
                    ArrangeShipmentsInContainer(item);
                    // Only visible containers are added to the placed list, so hidden containers
                    // never push others down.
                    list.Add(item);
                    num = Math.Max(num, item.Bounds.Bottom);
                }

            Height = num;
            if (_parent != null) _parent.Size = num;
        }

        /// <summary>
        /// The pass is skipped when layout is disabled, when scheduled planning is off, or while
        /// either suspend flag is set. By default the work is queued rather than run inline.
        /// </summary>
        public void CalculateSheduleOffsets(bool delayCalculation = true)
        {
            if (DisableScheduleLocationCalculations)
                return;
            if (!_dispatchViewModel.OFF_UseScheduledPlanning)
                return;
            if (SuspendShipmentUpdates || (_parent != null && _parent.ResourceSubscription != null && _parent.ResourceSubscription.ResourceList != null &&
                                           _parent.ResourceSubscription.ResourceList.SuspendShipmentUpdates)) return;

            if (delayCalculation)
            {
                // Delayed execution is needed for 'going T or C', when i.e. a new lane is drawn.
                _dispatchViewModel?.BackgroundTaskWorker?.Enqueue(nameof(DetermineY) + GetHashCode(), CalculateSheduleOffsetsInner, 1000, 5000);
            }
            else
            {
                CalculateSheduleOffsetsInner();
            }
        }

        /// <summary>
        /// Container offsets are refreshed before DetermineY, so the lane placement works on
        /// current offsets. Failures are logged, since this runs from the background worker.
        /// </summary>
        private void CalculateSheduleOffsetsInner()
        {
            try
            {
                UpdateShipmentContainerOffsets();
                DetermineY();
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
            }
        }

        /// <summary>
        /// Shipments without a Model sort first. Shipments of different deliveries are ordered by
        /// X, with ties broken by delivery id. Within one delivery they follow SHI_Order, then
        /// SHI_Id. Example: two shipments of the same delivery with SHI_Order 2 and 1 come out as
        /// 1, 2.
        /// </summary>
        private static int CompareShipments(ShipmentViewModel x, ShipmentViewModel y)
        {
            if (x.Model == null && y.Model == null) return 0;

            if (x.Model == null) return -1;

            if (y.Model == null) return 1;

            if (x.SHI_DEL_Id != y.SHI_DEL_Id)
            {
                if (x.X == y.X) return x.SHI_DEL_Id - y.SHI_DEL_Id;
                return x.X.CompareTo(y.X);
            }

            if (x.SHI_Order == y.SHI_Order) return x.SHI_Id - y.SHI_Id;
            return x.SHI_Order - y.SHI_Order;
        }

        private static int CompareShipmentContainersX1(ShipmentContainerViewModel x, ShipmentContainerViewModel y)
        {
            return x.X.CompareTo(y.X);
        }

        /// <summary>
        /// Each money setter also announces the derived Result and Total properties that depend on
        /// it, since those have no setters of their own.
        /// </summary>
        public decimal? Income
        {
            get => _income;
            set
            {
                if (_income != value)
                {
                    _income = value;
                    OnPropertyChanged(nameof(Income));
                    OnPropertyChanged(nameof(Result));
                    OnPropertyChanged(nameof(TotalIncome));
                    OnPropertyChanged(nameof(TotalResult));
                }
            }
        }

        public decimal? Cost
        {
            get => _cost;
            set
            {
                if (_cost != value)
                {
                    _cost = value;
                    OnPropertyChanged(nameof(Cost));
                    OnPropertyChanged(nameof(Result));
                    OnPropertyChanged(nameof(TotalCost));
                    OnPropertyChanged(nameof(TotalResult));
                }
            }
        }

        public decimal? IndirectIncome
        {
            get => _indirectIncome;
            set
            {
                if (_indirectIncome != value)
                {
                    _indirectIncome = value;
                    OnPropertyChanged(nameof(IndirectIncome));
                    OnPropertyChanged(nameof(IndirectResult));
                    OnPropertyChanged(nameof(TotalIncome));
                    OnPropertyChanged(nameof(TotalResult));
                }
            }
        }

        public decimal? IndirectCost
        {
            get => _indirectcost;
            set
            {
                if (_indirectcost != value)
                {
                    _indirectcost = value;
                    OnPropertyChanged(nameof(IndirectCost));
                    OnPropertyChanged(nameof(IndirectResult));
                    OnPropertyChanged(nameof(TotalCost));
                    OnPropertyChanged(nameof(TotalResult));
                }
            }
        }

        /// <summary>
        /// A null value counts as zero. Example: Income 100 and Cost null give Result 100.
        /// </summary>
        public decimal Result => (Income ?? 0.0m) - (Cost ?? 0.0m);

        public decimal IndirectResult => (IndirectIncome ?? 0.0m) - (IndirectCost ?? 0.0m);

        public decimal TotalIncome => (Income ?? 0.0m) + (IndirectIncome ?? 0.0m);

        public decimal TotalCost => (Cost ?? 0.0m) + (IndirectCost ?? 0.0m);

        /// <summary>
        /// Equals TotalIncome minus TotalCost, expressed through the direct and indirect results.
        /// </summary>
        public decimal TotalResult => Result + IndirectResult;

        /// <summary>
        /// Sum of DEL_CalculatedWeight over the counted shipments that affect vehicle load. The
        /// other DEL_ properties below are summed the same way from their matching calculated
        /// fields.
        /// </summary>
        public decimal? DEL_Weight
        {
            get => _DEL_Weight;
            set
            {
                if (_DEL_Weight != value)
                {
                    _DEL_Weight = value;
                    OnPropertyChanged(nameof(DEL_Weight));
                }
            }
        }

        public decimal? DEL_Volume
        {
            get => _DEL_Volume;
            set
            {
                if (_DEL_Volume != value)
                {
                    _DEL_Volume = value;
                    OnPropertyChanged(nameof(DEL_Volume));
                }
            }
        }

        public decimal? DEL_Area
        {
            get => _DEL_Area;
            set
            {
                if (_DEL_Area != value)
                {
                    _DEL_Area = value;
                    OnPropertyChanged(nameof(DEL_Area));
                }
            }
        }

        public decimal? DEL_LoadMeter
        {
            get => _DEL_LoadMeter;
            set
            {
                if (_DEL_LoadMeter != value)
                {
                    _DEL_LoadMeter = value;
                    OnPropertyChanged(nameof(DEL_LoadMeter));
                }
            }
        }

        public decimal? DEL_ExtraDimension1
        {
            get => _DEL_ExtraDimension1;
            set
            {
                if (_DEL_ExtraDimension1 != value)
                {
                    _DEL_ExtraDimension1 = value;
                    OnPropertyChanged(nameof(DEL_ExtraDimension1));
                }
            }
        }

        public decimal? DEL_ExtraDimension2
        {
            get => _DEL_ExtraDimension2;
            set
            {
                if (_DEL_ExtraDimension2 != value)
                {
                    _DEL_ExtraDimension2 = value;
                    OnPropertyChanged(nameof(DEL_ExtraDimension2));
                }
            }
        }

        public decimal? DEL_ExtraDimension3
        {
            get => _DEL_ExtraDimension3;
            set
            {
                if (_DEL_ExtraDimension3 != value)
                {
                    _DEL_ExtraDimension3 = value;
                    OnPropertyChanged(nameof(DEL_ExtraDimension3));
                }
            }
        }

        public decimal? DEL_ExtraDimension4
        {
            get => _DEL_ExtraDimension4;
            set
            {
                if (_DEL_ExtraDimension4 != value)
                {
                    _DEL_ExtraDimension4 = value;
                    OnPropertyChanged(nameof(DEL_ExtraDimension4));
                }
            }
        }

        public decimal? DEL_ExtraDimension5
        {
            get => _DEL_ExtraDimension5;
            set
            {
                if (_DEL_ExtraDimension5 != value)
                {
                    _DEL_ExtraDimension5 = value;
                    OnPropertyChanged(nameof(DEL_ExtraDimension5));
                }
            }
        }

        /// <summary>
        /// Null when a counted, active shipment still affects vehicle load. Otherwise it is the
        /// latest SHI_LogDeliveryTime, but never earlier than Time.Today.
        /// </summary>
        public DateTime? EmptyTime
        {
            get => _emptyTime;
            set
            {
                if (_emptyTime != value)
                {
                    _emptyTime = value;
                    OnPropertyChanged(nameof(EmptyTime));
                }
            }
        }

        /// <summary>
        /// Set by DetermineY.
        /// </summary>
        public float Height
        {
            get => _height;
            set
            {
                if (_height != value)
                {
                    _height = value;
                    OnPropertyChanged(nameof(Height));
                }
            }
        }

        /// <summary>
        /// FilterChanged is raised on the parent only when the count crosses zero in either
        /// direction. Going from 0 to 3 raises it; going from 3 to 5 does not.
        /// </summary>
        public int AffectsVehicleLoadCount
        {
            get => _affectsVehicleLoadCount;
            set
            {
                if (_affectsVehicleLoadCount != value)
                {
                    var filterChanged = false;
                    if (_affectsVehicleLoadCount == 0 || value == 0)
                        if (_affectsVehicleLoadCount != value)
                            filterChanged = true;
                    _affectsVehicleLoadCount = value;
                    OnPropertyChanged(nameof(AffectsVehicleLoadCount));
                    if (filterChanged && _parent != null)
                        _parent.OnPropertyChanged("FilterChanged");
                }
            }
        }

        /// <summary>
        /// Uses the same zero-crossing rule for FilterChanged as AffectsVehicleLoadCount.
        /// </summary>
        public int NotAssignedShipmentCount
        {
            get => _notAssignedVehicleLoadCount;
            set
            {
                if (_notAssignedVehicleLoadCount != value)
                {
                    var filterChanged = false;
                    if (_notAssignedVehicleLoadCount == 0 || value == 0)
                        if (_notAssignedVehicleLoadCount != value)
                            filterChanged = true;
                    _notAssignedVehicleLoadCount = value;
                    OnPropertyChanged(nameof(NotAssignedShipmentCount));
                    if (filterChanged && _parent != null)
                        _parent.OnPropertyChanged("FilterChanged");
                }
            }
        }

        /// <summary>
        /// When queued, the key is the class name plus this instance's hash code, so each list has
        /// its own entry. Nothing is queued when the parent, its DispatchViewModel or its
        /// BackgroundTaskWorker is null.
        /// </summary>
        public void CalculateValues(bool runSynchronously)
        {
            if (runSynchronously)
            {
                InnerCalculateValues();
                return;
            }

            _parent?.DispatchViewModel?.BackgroundTaskWorker?.Enqueue(nameof(ShipmentList) + GetHashCode(), InnerCalculateValues, 100, 10000);
        }

        /// <summary>
        /// Computes every figure in locals during one pass over a snapshot of the items. The
        /// properties are assigned only at the end, so listeners never see half-updated totals. If
        /// a return or an exception ends the pass early, all previous values stay in place.
        /// </summary>
        private void InnerCalculateValues()
        {
            try
            {
                if (_parent == null) return;
                var suspendShipmentUpdates = SuspendShipmentUpdates;
                var num = _parent.ResourceSubscription?.ResourceList?.SuspendShipmentUpdates ?? false;
                if (suspendShipmentUpdates || num) return;

                var cost = 0m;
                var income = 0m;
                var indirectCost = 0m;
                var indirectIncome = 0m;
                ShipmentViewModel lastShipmentVm = null;
                var affectsVehicleLoadCount = 0;
                var notAssignedShipmentCount = 0;
                var statusRows = new List<int>();
                // Stays null without a dispatch view model, and then no status row is counted.
                Dictionary<Tuple<int, int>, int> statusDestinationRows = null;

                var DEL_Weight = 0m;
                var DEL_Volume = 0m;
                var DEL_Area = 0m;
                var DEL_LoadMeter = 0m;
                var DEL_ExtraDimension1 = 0m;
                var DEL_ExtraDimension2 = 0m;
                var DEL_ExtraDimension3 = 0m;
                var DEL_ExtraDimension4 = 0m;
                var DEL_ExtraDimension5 = 0m;
                // The running maximum for the empty time starts at Time.Today, so logged delivery
                // times before today cannot lower it.
                DateTime? emptyTime = Time.Today;

                var ETANumberOfLateShipments = 0;
                var ETANumberOfNotRoutedShipments = 0;
                DateTime? ETALastETA = null;

                var ETITotalSeconds = 0;
                var ETIShipmentsRemaining = 0;

                if (_parent?.DispatchViewModel != null)
                {
                    statusRows = GetStatusRows();
                    statusDestinationRows = _parent.DispatchViewModel.StatusDestinationRows;
                }

                // Decide whether consigned shipments and consignment sources are left out of the
                // totals. Both default to excluded.
                var includeTripChildren = DispatchViewModel?.DispatchSetting?.SWG_ResourceShipmentsIncludeTripChildren ?? false;
                var includeTripSources = DispatchViewModel?.DispatchSetting?.SWG_ResourceShipmentsIncludeTripSources ?? false;

                foreach (var shipmentVm in ItemsClone)
                {
                    // A single shipment that is not loaded yet aborts the whole calculation, so
                    // nothing is published from a partial set.
                    if (!EnsureShipmentIsLoaded(shipmentVm))
                        return;

                    // Currently never filters anything, because IsShipmentVisibleInResource always
                    // returns true.
                    if (!IsShipmentVisibleInResource(shipmentVm))
                        continue;

                    if (!includeTripChildren && shipmentVm.ShipmentConsignmentType == ShipmentViewModel.ShipmentConsignmentTypes.Consiged)
                        continue;

                    if (!includeTripSources && shipmentVm.ShipmentConsignmentType == ShipmentViewModel.ShipmentConsignmentTypes.Consignment)
                        continue;

                    // Maps (office, status id) to a 1-based row number. A shipment whose status
                    // maps to row 2 increments statusRows[1]. Statuses with no row mapping are not
                    // counted.
                    var statusDestinationRowKey = Tuple.Create(shipmentVm.OFF_Id, shipmentVm.SHI_STS_Id);
                    if (statusDestinationRows != null)
                        if (statusDestinationRows.TryGetValue(statusDestinationRowKey, out var rowIndex))
                            statusRows[rowIndex - 1]++;

                    income += shipmentVm.SHI_Income ?? 0.0m;
                    indirectIncome += shipmentVm.SHI_IndirectIncome ?? 0.0m;
                    cost += shipmentVm.SHI_Cost ?? 0.0m;
                    indirectCost += shipmentVm.SHI_IndirectCost ?? 0.0m;

                    // Load dimensions and the load count include only shipments flagged as
                    // affecting vehicle load. A missing Delivery adds zero.
                    if (shipmentVm.DSI_AffectsVehicleLoad)
                    {
                        DEL_Weight += shipmentVm?.Delivery?.DEL_CalculatedWeight ?? 0.0m;
                        DEL_Volume += shipmentVm?.Delivery?.DEL_CalculatedVolume ?? 0.0m;
                        DEL_Area += shipmentVm?.Delivery?.DEL_CalculatedArea ?? 0.0m;
                        DEL_LoadMeter += shipmentVm?.Delivery?.DEL_CalculatedLoadMeter ?? 0.0m;
                        DEL_ExtraDimension1 += shipmentVm?.Delivery?.DEL_CalculatedExtraDimension1 ?? 0.0m;
                        DEL_ExtraDimension2 += shipmentVm?.Delivery?.DEL_CalculatedExtraDimension2 ?? 0.0m;
                        DEL_ExtraDimension3 += shipmentVm?.Delivery?.DEL_CalculatedExtraDimension3 ?? 0.0m;
                        DEL_ExtraDimension4 += shipmentVm?.Delivery?.DEL_CalculatedExtraDimension4 ?? 0.0m;
                        DEL_ExtraDimension5 += shipmentVm?.Delivery?.DEL_CalculatedExtraDimension5 ?? 0.0m;
                        affectsVehicleLoadCount++;
                    }

                    // A shipment counts as not assigned when none of its five DSI flags is set.
                    if (!shipmentVm.DSI_Assignment && !shipmentVm.DSI_Delivery && !shipmentVm.DSI_DeliveryStarted && !shipmentVm.DSI_Pickup &&
                        !shipmentVm.DSI_PickupStarted)
                        notAssignedShipmentCount++;

                    // Once a load-affecting shipment sets emptyTime to null, it stays null for the
                    // rest of the pass.
                    if (emptyTime != null)
                    {
                        var miss = shipmentVm?.Delivery?.Status?.STS_Miss ?? false;
                        // Trashed shipments, shipments with revoked dispatch and shipments whose
                        // status is a miss do not influence the empty time.
                        if (!shipmentVm.SHI_Trashed
                            && !shipmentVm.Delivery.DEL_DispatchRevoked
                            && !miss)
                        {
                            if (shipmentVm.DSI_AffectsVehicleLoad)
                                emptyTime = null;
                            else if (shipmentVm.SHI_LogDeliveryTime.HasValue)
                                if (shipmentVm.SHI_LogDeliveryTime.Value > emptyTime)
                                    emptyTime = shipmentVm.SHI_LogDeliveryTime;
                        }
                    }

                    // On equal SHI_Order the first shipment seen in the snapshot is kept.
                    if (lastShipmentVm == null || shipmentVm.SHI_Order > lastShipmentVm.SHI_Order)
                        lastShipmentVm = shipmentVm;

                    // ETA figures cover shipments flagged for assignment, delivery started, pickup
                    // or pickup started. DSI_Delivery on its own does not qualify.
                    if (shipmentVm.DSI_Assignment || shipmentVm.DSI_DeliveryStarted || shipmentVm.DSI_Pickup || shipmentVm.DSI_PickupStarted)
                    {
                        if (shipmentVm.SHI_AddressIndexFrom == null && shipmentVm.SHI_AddressIndexTo == 0)
                            ETANumberOfNotRoutedShipments++;

                        // A lifted comparison, so a null estimated time never counts as late.
                        if (shipmentVm.AutomaticOrEstimatedDeliveryTime > shipmentVm.SHI_LatestDeliveryDateTime)
                            ETANumberOfLateShipments++;

                        // GetValueOrDefault gives DateTime.MinValue while no ETA is known yet, so
                        // the first non-null estimate is taken. A null estimate compares as false.
                        if (shipmentVm.AutomaticOrEstimatedDeliveryTime > ETALastETA.GetValueOrDefault())
                            ETALastETA = shipmentVm.AutomaticOrEstimatedDeliveryTime;

                        if (shipmentVm.AutomaticOrEstimatedDeliveryTime != null)
                        {
                            // Spare time in seconds, negative when the estimate is after the
                            // latest delivery time. Example: latest 12:00 and estimate 11:30 give
                            // 1800.
                            var etis = (int) (shipmentVm.SHI_LatestDeliveryDateTime - shipmentVm.AutomaticOrEstimatedDeliveryTime.Value).TotalSeconds;
                            ETITotalSeconds += etis;
                            ETIShipmentsRemaining++;
                        }
                    }
                }

                this.ETANumberOfLateShipments = ETANumberOfLateShipments;
                this.ETANumberOfNotRoutedShipments = ETANumberOfNotRoutedShipments;
                this.ETALastETA = ETALastETA;
                ETAShipmentsRemaining = ETIShipmentsRemaining;

                // Integer average in minutes. Example: 1800 and -600 seconds give 1200 / 60 = 20,
                // and 20 / 2 = 10. With no qualifying shipments the previous average stays.
                if (ETIShipmentsRemaining > 0) ETAAverageMinutesToSpare = ETITotalSeconds / 60 / ETIShipmentsRemaining;

                // The setters raise notifications only for values that actually changed.
                Income = income;
                IndirectIncome = indirectIncome;
                Cost = cost;
                IndirectCost = indirectCost;
                AffectsVehicleLoadCount = affectsVehicleLoadCount;
                NotAssignedShipmentCount = notAssignedShipmentCount;

                this.DEL_Weight = DEL_Weight;
                this.DEL_Volume = DEL_Volume;
                this.DEL_Area = DEL_Area;
                this.DEL_LoadMeter = DEL_LoadMeter;
                this.DEL_ExtraDimension1 = DEL_ExtraDimension1;
                this.DEL_ExtraDimension2 = DEL_ExtraDimension2;
                this.DEL_ExtraDimension3 = DEL_ExtraDimension3;
                this.DEL_ExtraDimension4 = DEL_ExtraDimension4;
                this.DEL_ExtraDimension5 = DEL_ExtraDimension5;
                EmptyTime = emptyTime;

                // Rebuilds the row view models only when the number of rows changed; otherwise the
                // existing rows are updated in place.
                UpdateStatusRows(statusRows);

                LastShipment = lastShipmentVm;

                // Runs after the totals are published, so the vehicle's routing warning reads
                // current values.
                if (_parent is VehicleViewModel vehicleViewModel) vehicleViewModel.UpdateRoutingWarning();

                // Runs on this background pass too. Consignment groups are built from every item,
                // without the visibility and trip filters applied above.
                CalculateConsignments();

                if (_parent is VehicleDriverResourceBaseViewModel dresourceBaseViewModel)
                {
                    dresourceBaseViewModel.OnPropertyChanged(nameof(dresourceBaseViewModel.RemainingToTargetCost));
                    dresourceBaseViewModel.OnPropertyChanged(nameof(dresourceBaseViewModel.IsTargetCostSurpassed));
                }

                // Announced as a signal that a calculation finished. The property itself always
                // reads false.
                OnPropertyChanged(nameof(CalculatedValuesChanged));
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
            }
        }

        public bool CalculatedValuesChanged { get; }

        public ObservableCollectionEx<ConsignmentData> Consignments => _consignments;

        /// <summary>
        /// Groups shipments by their delivery key. Only shipments whose delivery has a nonzero
        /// DEL_CNT_Id and whose SHI_DEL_Id_Consignment is 0 qualify. New groups are created, groups
        /// no longer referenced are removed from both the lookup and the collection, and each
        /// remaining group then re-sorts and sets its first and last shipment.
        /// </summary>
        private void CalculateConsignments()
        {
            // Works on a copy, so keys can be struck off as they are seen without touching the
            // live lookup. Whatever is left over afterwards is stale.
            var existing = new Dictionary<string, ConsignmentData>(_consignmentLookup);

            foreach (var shipmentVm in ItemsClone)
                if (shipmentVm.Delivery.DEL_CNT_Id != 0 && shipmentVm.SHI_DEL_Id_Consignment == 0)
                {
                    var key = Util.GetKeyFromId(shipmentVm.Delivery.OFF_Id, shipmentVm.Delivery.DEL_Id);
                    existing.Remove(key);

                    if (!_consignmentLookup.TryGetValue(key, out var consignmentData))
                    {
                        var cd = new ConsignmentData();
                        cd.Shipments.Add(shipmentVm);
                        cd.Delivery = shipmentVm.Delivery;
                        _consignmentLookup[key] = cd;
                        // A new group starts with its first shipment and the shared Delivery.
                        // Later shipments of the same delivery are appended below.
                        _consignments.Add(cd, false);
                    }
                    else if (!consignmentData.Shipments.Contains(shipmentVm))
                    {
                        consignmentData.Shipments.Add(shipmentVm);
                    }
                }

            foreach (var kvp in existing)
            {
                var key = kvp.Key;
                var consignmentData = kvp.Value;
                _consignmentLookup.TryRemove(key, out _);
                _consignments.Remove(consignmentData);
            }

            foreach (var consignmentData in _consignments) consignmentData.SortAndSetFirstandLastShipment();
        }

        /// <summary>
        /// Created on first access over the consignment collection and sorted with
        /// ConsignmentComparer.
        /// </summary>
        public ListCollectionViewSafe<ConsignmentData> ConsignmentsView
        {
            get
            {
                if (_consignmentsView == null)
                {
                    _consignmentsView = _listCollectionViewSafeFactory.Create(_consignments);
                    _consignmentsView.CustomSort = new ConsignmentComparer();
                }

                return _consignmentsView;
            }
        }

        public int ETANumberOfLateShipments
        {
            get => _ETANumberOfLateShipments;
            set
            {
                if (_ETANumberOfLateShipments != value)
                {
                    _ETANumberOfLateShipments = value;
                    OnPropertyChanged(nameof(ETANumberOfLateShipments));
                }
            }
        }

        public int ETANumberOfNotRoutedShipments
        {
            get => _ETANumberOfNotRoutedShipments;
            set
            {
                if (_ETANumberOfNotRoutedShipments != value)
                {
                    _ETANumberOfNotRoutedShipments = value;
                    OnPropertyChanged(nameof(ETANumberOfNotRoutedShipments));
                }
            }
        }

        public DateTime? ETALastETA
        {
            get => _ETALastETA;
            set
            {
                if (_ETALastETA != value)
                {
                    _ETALastETA = value;
                    OnPropertyChanged(nameof(ETALastETA));
                }
            }
        }

        public int ETAAverageMinutesToSpare
        {
            get => _ETAAverageMinutesToSpare;
            set
            {
                if (_ETAAverageMinutesToSpare != value)
                {
                    _ETAAverageMinutesToSpare = value;
                    OnPropertyChanged(nameof(ETAAverageMinutesToSpare));
                }
            }
        }

        public int ETAShipmentsRemaining
        {
            get => _ETAShipmentsRemaining;
            set
            {
                if (_ETAShipmentsRemaining != value)
                {
                    _ETAShipmentsRemaining = value;
                    OnPropertyChanged(nameof(ETAShipmentsRemaining));
                }
            }
        }

        /// <summary>
        /// Replacing all rows happens only when the row count changes. Otherwise the existing row
        /// objects are kept and their counts overwritten, so views bound to them stay attached.
        /// </summary>
        private void UpdateStatusRows(List<int> rows)
        {
            if (_statusRows.Count != rows.Count)
            {
                _statusRows.Clear();
                for (var i = 0; i < rows.Count; i++)
                    _statusRows.Add(new StatusRowViewModel(_parent)
                    {
                        RowNumber = i,
                        ShipmentCount = rows[i]
                    }, false);
            }
            else
            {
                for (var i = 0; i < rows.Count; i++) _statusRows[i].ShipmentCount = rows[i];
            }
        }

        /// <summary>
        /// Trashed shipments, shipments with revoked dispatch and scheduled templates are never
        /// added. The lookup's TryAdd rejects a second add of the same office and shipment id
        /// before the collection is touched.
        /// </summary>
        public void AddShipment(ShipmentViewModel shi)
        {
            if (!shi.SHI_Trashed && !shi.Delivery.DEL_DispatchRevoked && !shi.Delivery.DEL_ScheduledTemplate)
                if (_shipmentsLookup.TryAdd(shi.OFF_Id, shi.SHI_Id, shi))
                    base.Add(shi, false);
        }

        /// <summary>
        /// Removes from the collection only when the lookup knew the shipment, so an unknown
        /// shipment is a no-op.
        /// </summary>
        public void RemoveShipment(ShipmentViewModel shi)
        {
            if (_shipmentsLookup.Remove(shi.OFF_Id, shi.SHI_Id)) base.Remove(shi);
        }

        /// <summary>
        /// Clears only the lookup and leaves the items in place. After this, ContainsShipment
        /// reports false for them, and AddShipment would accept them again.
        /// </summary>
        public void ClearLookup()
        {
            _shipmentsLookup.Clear();
        }

        /// <summary>
        /// The lookup's indexer yields null for an unknown pair, which is read here as "not
        /// contained".
        /// </summary>
        public bool ContainsShipment(int OFF_Id, int SHI_Id)
        {
            return _shipmentsLookup[OFF_Id, SHI_Id] != null;
        }

        /// <summary>
        /// Answers from the consignment lookup, so the result reflects the last
        /// CalculateConsignments run.
        /// </summary>
        public bool ContainsConsignment(int OFF_Id, int DEL_Id)
        {
            var key = Util.GetKeyFromId(OFF_Id, DEL_Id);
            return _consignmentLookup.ContainsKey(key);
        }

        /// <summary>
        /// A shipment is hidden when the dispatch filter rejects it or its status is trashed. If
        /// the check throws, the error is logged and the shipment is treated as visible.
        /// </summary>
        public bool IsShipmentVisibleInScheduledPlanner(ShipmentViewModel shipment)
        {
            try
            {
                if (_dispatchViewModel.Filter != null && !_dispatchViewModel.Filter.MatchesFilter(shipment))
                    return false;
                if (shipment?.Status?.STS_Trashed ?? false) return false;
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
            }

            return true;
        }

        public static bool IsShipmentVisibleInResource(ShipmentViewModel shipment)
        {
            return true;
        }

        /// <summary>
        /// Loaded means the Model is present and both office and shipment ids are positive. Any
        /// other case makes InnerCalculateValues abort.
        /// </summary>
        private static bool EnsureShipmentIsLoaded(ShipmentViewModel shi)
        {
            return shi.Model != null && shi.OFF_Id > 0 && shi.SHI_Id > 0;
        }

        /// <summary>
        /// Clears events only on the display view, and only if it has been created.
        /// </summary>
        public void ClearEvents()
        {
            _displayShipments?.ClearEvents();
        }
    }
}
