/*
 * Represents one queue group of drivers or vehicles within an office. The group is identified by
 * the office plus whichever of region, vehicle type and zone that office groups its queue by. Each
 * id setter rebuilds Key through QueueItemViewModelHelper and Name through the cache's name
 * lookups, so both follow the office's grouping flags. Resources holds the members of the group;
 * adding skips duplicates, and any change to the collection raises ContainsResources. Code is
 * empty, CodeAndName equals Name, and the vehicle and routing texts are null.
 */
using Cyritia.Main.Common;
using Cyritia.Main.GisProvider;
using Cyritia.Main.Utility;
using System.Collections.Specialized;

namespace Cyritia.Main.Order.DispatchV2.CacheData
{
    public class QueueItemViewModel : ResourceBaseViewModel
    {
        protected readonly IQueueItemViewModelHelperFactory _queueItemViewModelHelperFactory;
        protected readonly IObservableCollectionExFactory _observableCollectionExFactory;
        protected readonly ICache _cache;

        /// <summary>
        /// Assigned before the other ids in the constructor, because SetKey and SetName look up the
        /// office by this id.
        /// </summary>
        public int OFF_Id { get; set; }

        private int? _VHT_Id;
        public int? VHT_Id
        {
            get
            {
                return _VHT_Id;
            }
            set
            {
                if (_VHT_Id != value)
                {
                    _VHT_Id = value;
                    OnPropertyChanged(nameof(VHT_Id));
                    // Key and Name are rebuilt on every change, and each rebuild reads the
                    // office's current grouping flags.
                    SetKey();
                    SetName();
                }
            }
        }

        private int? _GZO_Id;
        public int? GZO_Id
        {
            get
            {
                return _GZO_Id;
            }
            set
            {
                if (_GZO_Id != value)
                {
                    _GZO_Id = value;
                    OnPropertyChanged(nameof(GZO_Id));
                    SetKey();
                    SetName();
                }
            }
        }

        private int? _REG_Id;
        public int? REG_Id
        {
            get
            {
                return _REG_Id;
            }
            set
            {
                if (_REG_Id != value)
                {
                    _REG_Id = value;
                    OnPropertyChanged(nameof(REG_Id));
                    SetKey();
                    SetName();
                }
            }
        }

        /// <summary>
        /// Created once in the constructor before any id is assigned; its CollectionChanged handler
        /// drives ContainsResources.
        /// </summary>
        private readonly ObservableCollectionEx<VehicleDriverResourceBaseViewModel> _resources;

        public bool ContainsResources
        {
            get
            {
                return _resources.Count > 0;
            }
        }

        private string _name { get; set; }

        public override string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// Works through the groupings the office enables in the order region, vehicle type, zone.
        /// For each one it adds the cached name of the id, or a placeholder text when the id is
        /// null, then joins the parts with " / ". E.g. an office grouping by region and vehicle
        /// type, with region 3 and no vehicle type, gives the region 3 name, then " / ", then the
        /// no-vehicle-type text. An office with no grouping flag yields an empty name.
        /// </summary>
        private void SetName()
        {
            var o = _cache.Offices.GetSingle(OFF_Id);

            List<string> names = new List<string>();

            if (o.OFF_GroupQueueByRegion)
            {
                if (_REG_Id.HasValue)
                {
                    names.Add(_cache.Regions.GetName(OFF_Id, _REG_Id.Value));
                }
                else
                {
                    names.Add(TerminologyProvider.GetTerminology("DSW_TXT_NoRegion"));
                }
            }

            if (o.OFF_GroupQueueByVehicleType)
            {
                if (_VHT_Id.HasValue)
                {
                    names.Add(_cache.VehicleTypes.GetName(OFF_Id, _VHT_Id.Value));
                }
                else
                {
                    names.Add(TerminologyProvider.GetTerminology("DSW_TXT_NoVehicleType"));
                }
            }

            if (o.OFF_GroupQueueByZone)
            {
                if (_GZO_Id.HasValue)
                {
                    names.Add(_cache.GeoZones.GetName(OFF_Id, _GZO_Id.Value));
                }
                else
                {
                    names.Add(TerminologyProvider.GetTerminology("DSW_TXT_NoZone"));
                }

            }

            _name = String.Join(" / ", names);
            OnPropertyChanged(nameof(Name));
        }

        public string Key { get; set; }

        /// <summary>
        /// Builds a queue item for the group that a given resource belongs to, taking the office,
        /// vehicle type, region and queue zone from the resource.
        /// </summary>
        public QueueItemViewModel(
            IShipmentListFactory dispatchV2ShipmentListFactory,
            IQueueItemViewModelHelperFactory queueItemViewModelHelperFactory,
            IObservableCollectionExFactory observableCollectionExFactory,
            ICache cache,
            ResourceSubscription resourceSubscription,
            DispatchViewModel dispatchViewModel,
            VehicleDriverResourceBaseViewModel resource)
            : this(
                  dispatchV2ShipmentListFactory,
                  queueItemViewModelHelperFactory,
                  observableCollectionExFactory,
                  cache,
                  resourceSubscription,
                  dispatchViewModel,
                  resource.OFF_Id,
                  resource.VHT_Id,
                  resource.REG_Id,
                  resource.QueueGZO_Id)
        {
            _queueItemViewModelHelperFactory = queueItemViewModelHelperFactory;
            _observableCollectionExFactory = observableCollectionExFactory;
            _cache = cache;
        }

        public QueueItemViewModel(
            IShipmentListFactory dispatchV2ShipmentListFactory,
            IQueueItemViewModelHelperFactory queueItemViewModelHelperFactory,
            IObservableCollectionExFactory observableCollectionExFactory,
            ICache cache,
            ResourceSubscription resourceSubscription,
            DispatchViewModel dispatchViewModel,
            int OFF_Id,
            int? VHT_Id,
            int? REG_Id,
            int? GZO_Id)
            : base(dispatchV2ShipmentListFactory, resourceSubscription, dispatchViewModel)
        {
            // The helper factory and cache must be stored before the ids are assigned, since each
            // id setter calls SetKey and SetName, which use them.
            _queueItemViewModelHelperFactory = queueItemViewModelHelperFactory;
            _observableCollectionExFactory = observableCollectionExFactory;
            _cache = cache;

            // Also created before the setters run.
            _resources = _observableCollectionExFactory.Create<VehicleDriverResourceBaseViewModel>();

            // OFF_Id comes first: the id setters that follow trigger office lookups by it.
            this.OFF_Id = OFF_Id;
            this.VHT_Id = VHT_Id;
            this.GZO_Id = GZO_Id;
            this.REG_Id = REG_Id;
            // Called once more so Key and Name exist even when every id is null and no setter ran.
            SetKey();
            SetName();

            // Subscribed last, so later additions and removals raise ContainsResources.
            _resources.CollectionChanged += CollectionChanged;
        }

        /// <summary>
        /// Removes the collection handler in addition to the base clean-up.
        /// </summary>
        public override void ClearEvents()
        {
            base.ClearEvents();

            if (_resources != null)
            {
                _resources.CollectionChanged -= CollectionChanged;
            }
        }

        private void SetKey()
        {
            SetKey(OFF_Id, VHT_Id, REG_Id, GZO_Id);
        }

        /// <summary>
        /// A new helper is created on each call; the key covers the same groupings, in the same
        /// order, as the name.
        /// </summary>
        private void SetKey(int OFF_Id, int? VHT_Id, int? REG_Id, int? GZO_Id)
        {
            QueueItemViewModelHelper helper = _queueItemViewModelHelperFactory.Create();

            Key = helper.GetKey(OFF_Id, VHT_Id, REG_Id, GZO_Id);
        }

        public ObservableCollectionEx<VehicleDriverResourceBaseViewModel> Resources
        {
            get
            {
                return _resources;
            }
        }

        private void CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged(nameof(ContainsResources));
        }

        public void RemoveResource(VehicleDriverResourceBaseViewModel resource)
        {
            _resources.Remove(resource);
        }

        public void AddResource(VehicleDriverResourceBaseViewModel resource)
        {
            // A resource that is already in the group is not added twice; the collection's Add is
            // called with false as its second argument.
            if (!_resources.Contains(resource))
            {
                _resources.Add(resource, false);
            }
        }

        /// <summary>
        /// Left empty: a queue item has no shipments of its own to recompute.
        /// </summary>
        public override void CalculateShipmentsData()
        {
        }

        public override string Code
        {
            get
            {
                // A queue item has no code, so CodeAndName below falls back to the name alone.
                return "";
            }
        }

        public override string CodeAndName
        {
            get
            {
                return Name;
            }
        }

        public override string TypeCode
        {
            get { return null; }
        }

        public override string TypeCodeTooltip
        {
            get { return null; }
        }

        public override string ManualRouting
        {
            get { return null; }
        }

        public override string ManualRoutingToolTip
        {
            get { return null; }
        }

        public override string SecondaryResourceCode
        {
            get { return null; }
        }

        public override string SecondaryResourceName
        {
            get { return null; }
        }
    }
}
