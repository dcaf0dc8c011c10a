/*
 * Wraps one capacity row of a delivery, a capacity type and a quantity, around a model object,
 * raising change notifications and dirty flags whenever a setter receives a new value. Type
 * details such as name, weight and volume are not stored but looked up in the cache by office and
 * type id on every read. SaveToDB writes the row through the order data source and takes the
 * stored office and row ids back from the first result row, Copy duplicates a row onto another
 * delivery through the factory, and CheckChanges turns model changes into sync flags.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Server.Orders;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Order.Data
{
    public class DeliveryCapacity : OrderDataItem<Main.Model.Order.DeliveryCapacity>
    {
        protected readonly IDeliveryCapacityFactory _deliveryCapacityFactory;
        protected readonly ICache _cache;
        private readonly IOrderDataStructure _orderDataStructureDataSource;

        /// <summary>
        /// Parent is read with "as", so this is null when the parent is not a Delivery.
        /// </summary>
        public Delivery Delivery
        {
            get { return Parent as Delivery; }
            set { Parent = value; }
        }
        /// <summary>
        /// Generic id used by the base class, mapped onto DCA_Id; Load copies it into
        /// XXX_Id_Database.
        /// </summary>
        public override int XXX_Id
        {
            get { return DCA_Id; }
            set { DCA_Id = value; }
        }

        /// <summary>
        /// Also notifies Office because that property is looked up from OFF_Id.
        /// </summary>
        public override int OFF_Id
        {
            get { return _model.OFF_Id; }
            set
            {
                if (_model.OFF_Id != value)
                {
                    _model.OFF_Id = value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(OFF_Id));
                    OnPropertyChanged(nameof(Office));
                }
            }
        }
        /// <summary>
        /// Setters in this class follow one pattern: assigning the current value does nothing,
        /// while a new value marks DataChanged and raises PropertyChanged.
        /// </summary>
        public int DCA_Id
        { 
            get { return _model.DCA_Id; }
            set {
                if (_model.DCA_Id != value) {
                    _model.DCA_Id = value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(DCA_Id));
                }
            }
        }

        public int DCA_DEL_Id
        {
            get { return _model.DCA_DEL_Id; }
            set
            {
                if (_model.DCA_DEL_Id != value)
                {
                    _model.DCA_DEL_Id = value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(DCA_DEL_Id));
                }
            }
        }

        /// <summary>
        /// A new type id also notifies every property read from the capacity type cache entry, so
        /// bound views refresh name, weight, volume, area, load meter and the type itself.
        /// </summary>
        public int DCA_CAT_Id
        {
            get { return _model.DCA_CAT_Id; }
            set
            {
                if (_model.DCA_CAT_Id != value)
                {
                    _model.DCA_CAT_Id = value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(DCA_CAT_Id));
                    OnPropertyChanged(nameof(CAT_Name));
                    OnPropertyChanged(nameof(CAT_Weight));
                    OnPropertyChanged(nameof(CAT_Volume));
                    OnPropertyChanged(nameof(CAT_Area));
                    OnPropertyChanged(nameof(CAT_LoadMeter));
                    OnPropertyChanged(nameof(CapacityType));
                }
            }
        }

        /// <summary>
        /// Besides DataChanged, a new quantity sets WeightDataChanged.
        /// </summary>
        public int DCA_Quantity
        {
            get { return _model.DCA_Quantity; }
            set
            {
                if (_model.DCA_Quantity != value)
                {
                    _model.DCA_Quantity = value;
                    DataChanged = true;
                    WeightDataChanged = true;
                    OnPropertyChanged(nameof(DCA_Quantity));
                }
            }
        }
        /// <summary>
        /// Id 0 means no type is chosen; it returns an empty name without touching the cache, and
        /// the numeric CAT_ properties below return null in the same case.
        /// </summary>
        public string CAT_Name
        {
            get
            {
                if (DCA_CAT_Id == 0) { return ""; }
                return _cache.CapacityTypes.GetSingle(OFF_Id, DCA_CAT_Id, true).CAT_Name;
            }
        }

        public decimal? CAT_Weight
        {
            get
            {
                if (DCA_CAT_Id == 0) { return null; }
                return _cache.CapacityTypes.GetSingle(OFF_Id, DCA_CAT_Id, true).CAT_Weight;
            }
        }

        public decimal? CAT_Volume
        {
            get
            {
                if (DCA_CAT_Id == 0) { return null; }
                return _cache.CapacityTypes.GetSingle(OFF_Id, DCA_CAT_Id, true).CAT_Volume;
            }
        }
        public decimal? CAT_Area
        {
            get
            {
                if (DCA_CAT_Id == 0) { return null; }
                return _cache.CapacityTypes.GetSingle(OFF_Id, DCA_CAT_Id, true).CAT_Area;
            }
        }
        public decimal? CAT_LoadMeter
        {
            get
            {
                if (DCA_CAT_Id == 0) { return null; }
                return _cache.CapacityTypes.GetSingle(OFF_Id, DCA_CAT_Id, true).CAT_LoadMeter;
            }
        }

        /// <summary>
        /// Null when no office is set (OFF_Id 0); otherwise read from the office cache.
        /// </summary>
        public Office Office
        {
            get
            {
                if (OFF_Id == 0) { return null; }
                return _cache.Offices.GetSingle(OFF_Id);
            }
        }
        /// <summary>
        /// Unlike the CAT_ properties, this does not stop at DCA_CAT_Id 0 and passes the id to the
        /// cache as is.
        /// </summary>
        public CapacityType CapacityType
        {
            get
            {
                return _cache.CapacityTypes.GetSingle(OFF_Id, DCA_CAT_Id, true);
            }
        }

        /// <summary>
        /// Assigns its dependencies and then always throws, so this overload never yields an
        /// object; working instances come from the overload that takes a parent.
        /// </summary>
        public DeliveryCapacity(
            ICyritiaLogger cyritiaLogger,
            IDeliveryCapacityFactory deliveryCapacityFactory,
            ICache cache,
            IOrderDataStructure orderDataStructureDataSource)
            : base(cyritiaLogger, null)
        {
            _deliveryCapacityFactory = deliveryCapacityFactory;
            _cache = cache;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            throw new Exception("Do not use, only to allow generic");
        }

        /// <summary>
        /// Without a model nothing is loaded here, and the row keeps whatever model the base class
        /// supplies.
        /// </summary>
        public DeliveryCapacity(
            ICyritiaLogger cyritiaLogger,
            IDeliveryCapacityFactory deliveryCapacityFactory,
            ICache cache,
            IOrderDataStructure orderDataStructureDataSource,
            Delivery parent,
            Main.Model.Order.DeliveryCapacity model = null)
            : base(cyritiaLogger, parent)
        {
            _deliveryCapacityFactory = deliveryCapacityFactory;
            _cache = cache;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            if (model != null) { Load(model); }
        }
        /// <summary>
        /// Swaps in the model without raising notifications and records its id as the database id.
        /// </summary>
        internal override void Load(Main.Model.Order.DeliveryCapacity model)
        {
            _model = model;
            XXX_Id_Database = XXX_Id;
        }
        /// <summary>
        /// Sends the current fields to SaveDeliveryCapacity and writes the returned OFF_Id and
        /// DCA_Id back through the setters: saving a row with DCA_Id 0 that comes back with 57
        /// leaves this object at 57 and marks DataChanged. A result with no rows throws
        /// ErrorSavingException(true, ...), and a returned DCA_Id of 0 throws
        /// ErrorSavingException(false, ...).
        /// </summary>
        [Model.MethodAccess(ACL_AccessLevel.ACL_COD_Dispatcher)]
        internal void SaveToDB()
        {
            DataSet ds = _orderDataStructureDataSource.SaveDeliveryCapacity(OFF_Id, DCA_Id, DCA_DEL_Id, DCA_CAT_Id, DCA_Quantity);
            if (!Util.DataSetEmpty(ds))
            {
                DataRow drRet = ds.Tables[0].Rows[0];
                OFF_Id = Convert.ToInt32(drRet["OFF_Id"]);
                DCA_Id = Convert.ToInt32(drRet["DCA_Id"]);
                if (DCA_Id == 0) { throw new ErrorSavingException(false, "SaveDeliveryCapacity"); }
            }
            else
            {
                throw new ErrorSavingException(true, "SaveDeliveryCapacity");
            }
        }

        // COPY METHODS
        public DeliveryCapacity Copy(Delivery target, CopyMode mode)
        {
            DeliveryCapacity copy = _deliveryCapacityFactory.Create(target); 
            Copy(this, copy, mode);
            return copy;
        }

        /// <summary>
        /// NoActions is set for the duration of the field copy and reset to false at the end.
        /// CopyMode.Exact keeps the source row and delivery ids, while any other mode sets both to
        /// 0 so the copy points at no stored row or delivery. Office, type and quantity are copied
        /// in every mode.
        /// </summary>
        public static void Copy(DeliveryCapacity x, DeliveryCapacity y, CopyMode mode)
        {
            y.NoActions = true;
            switch (mode)
            { 
                case CopyMode.Exact:
                    y.DCA_Id = x.DCA_Id;
                    y.DCA_DEL_Id = x.DCA_DEL_Id;
                    break;
                default:
                    y.DCA_Id = 0;
                    y.DCA_DEL_Id = 0;
                    break;
            }
            y.OFF_Id = x.OFF_Id;
            y.DCA_CAT_Id = x.DCA_CAT_Id;
            y.DCA_Quantity = x.DCA_Quantity;
            y.NoActions = false;
        }

        // CHECK CHANGES (READ ONLY)
        internal SyncChanges CheckChanges()
        {
            SyncChanges sc = new SyncChanges();

            List<Main.Model.ModelDataChange> changed = _model.GetChanges<Main.Model.Order.DeliveryCapacity>();
            foreach (Main.Model.ModelDataChange mdc in changed)
            {
                switch (mdc.Name)
                {
                    case nameof(DCA_CAT_Id):
                    case nameof(DCA_Quantity):
                        sc.ExtraGoodsData = true;
                        break;
                }
            }
            return sc;
        }
    }
}
