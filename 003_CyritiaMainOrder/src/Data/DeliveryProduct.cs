/*
 * Wraps one DeliveryDeliveryProduct model row that belongs to a Delivery. Property setters write
 * through to the model, set DataChanged (quantity also sets the weight and price flags) and raise
 * change notifications, including ones for values derived from them. Office and product data are
 * not stored here; they are looked up in the cache from OFF_Id and DPR_PRO_Id on every read.
 * SaveToDB writes the fields through the order data source and stores the ids it gets back. Copy
 * clones the item into another delivery through the factory, and CheckChanges reports whether any
 * goods-relevant field changed.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using System;
using System.Data;
using Office = Cyritia.Main.Common.CacheItems.SelectableItems.Office;
using Product = Cyritia.Main.Common.CacheItems.SelectableItems.Product;

namespace Cyritia.Main.Order.Data
{
    [ClassAccess(AOB_AccessObject.Order)]
    public class DeliveryProduct : OrderDataItem<global::Cyritia.Main.Model.Order.DeliveryDeliveryProduct>
    {
        //services
        protected readonly IDeliveryProductFactory _deliveryProductFactory;
        protected readonly ICache _cache;
        private readonly IOrderDataStructure _orderDataStructureDataSource;

        public Guid tmpGuid;

        /// <summary>
        /// This is used only by DPR_Quantity. The web notification is raised only when the parent
        /// is a Delivery in web mode; with no Delivery parent, the null check falls back to the
        /// ordinary OnPropertyChanged.
        /// </summary>
        public void OnPropertyChangedWebIfNeeded(string propertyName)
        {
            if (Delivery?.WebMode ?? false)
            {
                OnPropertyChangedWeb(propertyName);
            }
            else
            {
                OnPropertyChanged(propertyName);
            }
        }

        #region Properties

        public Delivery Delivery
        {
            // The "as" cast yields null when Parent is not a Delivery.
            get => Parent as Delivery;
            set => Parent = value;
        }

        public override int OFF_Id
        {
            get => _model.OFF_Id;
            set
            {
                // Each setter does nothing when the value is unchanged, so assigning the same
                // value neither marks data as changed nor raises notifications.
                if (_model.OFF_Id != value)
                {
                    _model.OFF_Id = value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(OFF_Id));
                    // Office is looked up by OFF_Id, so its binding is refreshed too.
                    OnPropertyChanged(nameof(Office));
                }
            }
        }

        public int DPR_Id
        {
            get => _model.DPR_Id;
            set
            {
                if (_model.DPR_Id != value)
                {
                    _model.DPR_Id = value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(DPR_Id));
                }
            }
        }

        public int DPR_DEL_Id
        {
            get => _model.DPR_DEL_Id;
            set
            {
                if (_model.DPR_DEL_Id != value)
                {
                    _model.DPR_DEL_Id = value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(DPR_DEL_Id));
                }
            }
        }

        /// <summary>
        /// Product reference
        /// </summary>
        public int DPR_PRO_Id
        {
            get => _model.DPR_PRO_Id;
            set
            {
                if (_model.DPR_PRO_Id != value)
                {
                    _model.DPR_PRO_Id = value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(DPR_PRO_Id));
                    // The PRO_ values and Product all come from the cached product keyed by
                    // DPR_PRO_Id, so bindings to them are told to re-read.
                    OnPropertyChanged(nameof(PRO_Name));
                    OnPropertyChanged(nameof(PRO_Weight));
                    OnPropertyChanged(nameof(PRO_Volume));
                    OnPropertyChanged(nameof(PRO_Area));
                    OnPropertyChanged(nameof(PRO_LoadMeter));
                    OnPropertyChanged(nameof(Product));
                }
            }
        }

        public int DPR_Quantity
        {
            get => _model.DPR_Quantity;
            set
            {
                if (_model.DPR_Quantity != value)
                {
                    _model.DPR_Quantity = value;
                    // Any assignment of a new quantity also sets the manual-edit flag. Copy relies
                    // on assigning DPR_QuantityManualEdit after DPR_Quantity. For example, copying
                    // quantity 5 with the flag false first sets the flag to true through this
                    // line, and the next assignment puts it back to false.
                    DPR_QuantityManualEdit = true;
                    DataChanged = true;
                    // A quantity change marks both the weight data and the price data as changed.
                    WeightDataChanged = true;
                    PriceDataChanged = true;
                    OnPropertyChangedWebIfNeeded(nameof(DPR_Quantity));
                }
            }
        }

        public bool DPR_QuantityManualEdit
        {
            get => _model.DPR_QuantityManualEdit;
            set
            {
                if (_model.DPR_QuantityManualEdit != value)
                {
                    _model.DPR_QuantityManualEdit = value;
                    DataChanged = true;
                    WeightDataChanged = true;
                    PriceDataChanged = true;
                    OnPropertyChanged(nameof(DPR_QuantityManualEdit));
                }
            }
        }

        #region XXX-Properties

        public override int XXX_Id
        {
            // The generic identifier used by the base class maps onto DPR_Id.
            get => DPR_Id;
            set => DPR_Id = value;
        }

        #endregion XXX-Properties

        #region Product Data

        /// <summary>
        /// When the product is not found, the name falls back to an empty string, while the numeric
        /// values below become null.
        /// </summary>
        public string PRO_Name => Product?.PRO_Name ?? "";

        public decimal? PRO_Weight => Product?.PRO_Weight;

        public decimal? PRO_Volume => Product?.PRO_Volume;

        public decimal? PRO_Area => Product?.PRO_Area;

        public decimal? PRO_LoadMeter => Product?.PRO_LoadMeter;

        public decimal? PRO_ExtraDimension1 => Product?.PRO_ExtraDimension1;

        public decimal? PRO_ExtraDimension2 => Product?.PRO_ExtraDimension2;

        public decimal? PRO_ExtraDimension3 => Product?.PRO_ExtraDimension3;

        public decimal? PRO_ExtraDimension4 => Product?.PRO_ExtraDimension4;

        public decimal? PRO_ExtraDimension5 => Product?.PRO_ExtraDimension5;

        #endregion Product Data

        #endregion Properties

        #region GetItems

        public Office Office
        {
            get
            {
                // There is no local copy; every read asks the cache again, so a changed OFF_Id
                // takes effect at once.
                return _cache.Offices.GetSingle(OFF_Id);
            }
        }

        public Product Product
        {
            get
            {
                return _cache.Products.GetSingle(OFF_Id, DPR_PRO_Id, true);
            }
        }

        #endregion GetItems

        /// <summary>
        /// Deleting or restoring an item affects the price, so the price flag is set after the base
        /// handling.
        /// </summary>
        protected override void OnDeleteChanged()
        {
            base.OnDeleteChanged();
            PriceDataChanged = true;
        }

        #region Constructor

        public DeliveryProduct(ICyritiaLogger cyritiaLogger,
                       IDeliveryProductFactory deliveryProductFactory,
                       ICache cache,
                       IOrderDataStructure orderDataStructureDataSource)
                       : base(cyritiaLogger, null)
        {
            _deliveryProductFactory = deliveryProductFactory;
            _cache = cache;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            // The fields are assigned and then the constructor always throws, so no instance can
            // come from this overload. That includes DeliveryProductFactory.Create() with no
            // arguments.
            throw new Exception("Do not use, only to allow generic");
        }

        public DeliveryProduct(ICyritiaLogger cyritiaLogger,
                       IDeliveryProductFactory deliveryProductFactory,
                       ICache cache,
                       IOrderDataStructure orderDataStructureDataSource,
                       Delivery parent,
                       global::Cyritia.Main.Model.Order.DeliveryDeliveryProduct model = null)
                       : base(cyritiaLogger, parent)
        {
            _deliveryProductFactory = deliveryProductFactory;
            _cache = cache;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            // Each instance gets a fresh random Guid, so a copy never shares it with its source.
            tmpGuid = Guid.NewGuid();
            // The web handler is attached only if the parent is already in web mode when the item
            // is constructed.
            if (Parent != null && Parent is Delivery d && d.WebMode)
            {
                PropertyChangedWeb += del_PropertyChangedWeb;
            }

            // Load runs only when a model is passed.
            if (model != null)
            {
                Load(model);
            }
        }

        #endregion Constructor

        internal override void Load(global::Cyritia.Main.Model.Order.DeliveryDeliveryProduct model)
        {
            // The model reference is replaced directly, without notifications or DataChanged. The
            // loaded DPR_Id is then recorded as the id the row had in the database.
            _model = model;

            XXX_Id_Database = XXX_Id;
        }

        #region Methods

        [MethodAccess(ACL_AccessLevel.A2_InternalUserWrite)]
        internal void SaveToDB()
        {
            // All six fields are sent. The first row of the first table carries the resulting ids.
            DataSet ds = _orderDataStructureDataSource.SaveDeliveryProduct(OFF_Id, DPR_Id, DPR_DEL_Id, DPR_PRO_Id, DPR_Quantity, DPR_QuantityManualEdit);

            if (!Util.DataSetEmpty(ds))
            {
                // in any case we need to get the delivery ID -> if new delivery is created..
                DataRow dr = ds.Tables[0].Rows[0];
                // Assigning through the setters raises notifications and sets DataChanged when the
                // values differ. For example, saving a row with DPR_Id 0 that comes back as 42
                // updates DPR_Id to 42.
                OFF_Id = Convert.ToInt32(dr["OFF_Id"]);
                DPR_Id = Convert.ToInt32(dr["DPR_Id"]);

                // A returned row whose DPR_Id is still 0 counts as a failed save, just as an empty
                // result does below; the two cases pass different boolean arguments to the
                // exception.
                if (DPR_Id == 0)
                {
                    throw new ErrorSavingException(false, "SaveDeliveryProduct");
                }
            }
            else
            {
                throw new ErrorSavingException(true, "SaveDeliveryProduct");
            }
        }

        #region  Copy
        public DeliveryProduct Copy(Delivery targetDelivery, CopyMode mode)
        {
            // The factory creates the target with targetDelivery as its parent and no model, and
            // the static Copy then fills its fields.
            DeliveryProduct ret = _deliveryProductFactory.Create(targetDelivery);
            Copy(this, ret, mode);
            return ret;
        }

        public static void Copy(DeliveryProduct x, DeliveryProduct y, CopyMode mode)
        {
            // NoActions is on while the fields are assigned and is turned off again after the last
            // one.
            y.NoActions = true;

            // Exact mode keeps the source's row and delivery ids. Any other mode zeroes them, so
            // the copy does not carry the source row's identity, and SaveToDB sends DPR_Id 0 for
            // it.
            if (mode == CopyMode.Exact)
            {
                y.DPR_Id = x.DPR_Id;
                y.DPR_DEL_Id = x.DPR_DEL_Id;
            }
            else
            {
                y.DPR_Id = 0;
                y.DPR_DEL_Id = 0;
            }
            y.OFF_Id = x.OFF_Id;
            y.DPR_PRO_Id = x.DPR_PRO_Id;
            y.DPR_Quantity = x.DPR_Quantity;
            y.DPR_QuantityManualEdit = x.DPR_QuantityManualEdit;

            y.NoActions = false;
        }

        #endregion Copy

        internal SyncChanges CheckChanges()
        {
            SyncChanges ret = new SyncChanges();
            // Only product or quantity changes set ExtraGoodsData; changes to any other field are
            // ignored. With no changes, the result keeps its default values.
            var changes = _model.GetChanges<global::Cyritia.Main.Model.Order.DeliveryDeliveryProduct>();

            foreach (var change in changes)
            {
                switch (change.Name)
                {
                    case nameof(DPR_PRO_Id):
                    case nameof(DPR_Quantity):
                        ret.ExtraGoodsData = true;
                        break;
                }
            }

            return ret;
        }

        #endregion Methods
    }
}
