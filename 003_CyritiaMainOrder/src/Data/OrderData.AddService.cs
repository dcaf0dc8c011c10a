/*
 * Represents one additional service line on a delivery by wrapping a PriceAddService model and
 * exposing its fields as change-notifying properties. Each instance owns a list of resource
 * crediting units. Office changes, saving and post-save id handling are pushed down to those
 * units, and the item counts as changed when any active unit has changed. Invoice, receipt and
 * supplier-bill details are fetched lazily from the parent Delivery and cached, and InvoiceClosed
 * combines them with the office's lock setting. Saving writes the service row first so its id can
 * be stamped on each unit before the units are saved.
 */
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Lists;
using Cyritia.Main.Order.Price;
using Cyritia.Main.Order.Price.PriceContainers;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Data
{
    [ClassAccess(AOB_AccessObject.DeliveryRead)]
    public class AddService : OrderDataItem<Cyritia.Main.Model.Order.PriceAddService>
    {
        /// <summary>
        /// Shipment attached before a shipment id is stored. Update and SaveToDB read its SHI_Id
        /// only while PAS_SHI_Id is 0.
        /// </summary>
        private Shipment _shipment = null;

        protected readonly IResourceCreditingUnitListFactory _resourceCreditingUnitListFactory;
        protected readonly IResourcePriceFactory _priceResourcePriceFactory;
        protected readonly IAddServiceFactory _dataAddServiceFactory;

        protected readonly IResourceCreditingUnitFactory _resourceCreditingUnitFactory;
        protected readonly IAddServicePriceContainerFactory _addServicePriceContainerFactory;
        protected readonly Cyritia.Main.Common.ICache _cache;
        protected readonly IOrderDataStructure _orderDataStructureDataSource;

        /// <summary>
        /// A new random value per instance, assigned in the main constructor. Copy does not carry
        /// it over, so a copy keeps its own.
        /// </summary>
        public Guid tmpGuid;

        /// <summary>
        /// Owned list of crediting units, created in the main constructor with this item as owner.
        /// DataChanged, the save methods, HandleIdAfterSave and Dispose all walk it.
        /// </summary>
        private Cyritia.Main.Order.Lists.ResourceCreditingUnitList _resourceCreditingUnits;

        public Delivery Delivery
        {
            get
            {
                // Yields null when the parent is not a Delivery. The lazy invoice, receipt and
                // supplier-bill properties and the save methods read from it, so they need a
                // Delivery parent.
                return this.Parent as Delivery;
            }
            set
            {
                Parent = value;
            }
        }

        public Shipment Shipment
        {
            get
            {
                return _shipment;
            }
            set
            {
                _shipment = value;
            }
        }

        public override int OFF_Id
        {
            get
            {
                return _model.OFF_Id;
            }
            set
            {
                // Equal values are ignored, so re-assigning the current office neither flags a
                // change nor propagates it again.
                if (_model.OFF_Id != value)
                {
                    _model.OFF_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("OFF_Id");
                    OnPropertyChanged("Office");

                    // Passing false pushes the new office id onto every crediting unit, keeping
                    // the units on the same office as their service.
                    OFF_Id_Action(false);
                }
            }
        }

        public int PAS_Id
        {
            get
            {
                return _model.PAS_Id;
            }
            set
            {
                if (_model.PAS_Id != value)
                {
                    _model.PAS_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("PAS_Id");
                }
            }
        }

        public int PAS_PAS_Id_Combination
        {
            get
            {
                return _model.PAS_PAS_Id_Combination;
            }
            set
            {
                if (_model.PAS_PAS_Id_Combination != value)
                {
                    _model.PAS_PAS_Id_Combination = value;
                    DataChanged = true;
                    OnPropertyChanged("PAS_PAS_Id_Combination");
                }
            }
        }

        public int PAS_DEL_Id
        {
            get
            {
                return _model.PAS_DEL_Id;
            }
            set
            {
                if (_model.PAS_DEL_Id != value)
                {
                    _model.PAS_DEL_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("PAS_DEL_Id");
                }
            }
        }

        public int PAS_SHI_Id
        {
            get
            {
                return _model.PAS_SHI_Id;
            }
            set
            {
                if (_model.PAS_SHI_Id != value)
                {
                    _model.PAS_SHI_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("PAS_SHI_Id");
                }
            }
        }

        public int PAS_PAT_Id
        {
            get
            {
                return _model.PAS_PAT_Id;
            }
            set
            {
                if (_model.PAS_PAT_Id != value)
                {
                    _model.PAS_PAT_Id = value;
                    OnPropertyChanged("PAS_PAT_Id");
                    // PriceAddServiceType and PAT_Name are looked up from the cache by this id, so
                    // they are announced as changed too.
                    OnPropertyChanged("PriceAddServiceType");
                    OnPropertyChanged("PAT_Name");
                }
            }
        }

        public int PAS_USR_Id
        {
            get
            {
                return _model.PAS_USR_Id;
            }
            set
            {
                if (_model.PAS_USR_Id != value)
                {
                    _model.PAS_USR_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("PAS_USR_Id");
                    OnPropertyChanged("UserCreated");
                    OnPropertyChanged("EMP_FirstName");
                    OnPropertyChanged("EMP_LastName");
                }
            }
        }

        public DIS_DeliveryInvoiceStatus PAS_DIS_Id
        {
            get
            {
                // Stored as an int in the model and exposed as the enum. The setter compares the
                // cast value, so assigning an equal status is ignored.
                return (DIS_DeliveryInvoiceStatus)_model.PAS_DIS_Id;
            }
            set
            {
                if (_model.PAS_DIS_Id != (int)value)
                {
                    _model.PAS_DIS_Id = (int)value;
                    DataChanged = true;
                    OnPropertyChanged("PAS_DIS_Id");
                    OnPropertyChanged("DeliveryInvoiceStatus");
                }
            }
        }

        public string PAS_Descr
        {
            get
            {
                return _model.PAS_Descr;
            }
            set
            {
                if (_model.PAS_Descr != value)
                {
                    _model.PAS_Descr = value;
                    DataChanged = true;
                    OnPropertyChanged("PAS_Descr");
                }
            }
        }

        public decimal PAS_Quantity
        {
            get
            {
                return _model.PAS_Quantity;
            }
            set
            {
                if (_model.PAS_Quantity != value)
                {
                    _model.PAS_Quantity = value;
                    DataChanged = true;
                    OnPropertyChanged("PAS_Quantity");
                }
            }
        }

        public decimal PAS_PFactorOffTime
        {
            get
            {
                return _model.PAS_PFactorOffTime;
            }
            set
            {
                if (_model.PAS_PFactorOffTime != value)
                {
                    _model.PAS_PFactorOffTime = value;
                    DataChanged = true;
                    OnPropertyChanged("PAS_PFactorOffTime");
                }
            }
        }

        public decimal? PAS_ManualPrice
        {
            get
            {
                return _model.PAS_ManualPrice;
            }
            set
            {
                if (_model.PAS_ManualPrice != value)
                {
                    _model.PAS_ManualPrice = value;
                    OnPropertyChanged("PAS_ManualPrice");
                }
            }
        }

        public decimal? PAS_ManualPriceResource
        {
            get
            {
                return _model.PAS_ManualPriceResource;
            }
            set
            {
                if (_model.PAS_ManualPriceResource != value)
                {
                    _model.PAS_ManualPriceResource = value;
                    OnPropertyChanged("PAS_ManualPriceResource");
                }
            }
        }

        public DateTime PAS_CreateDate
        {
            get
            {
                return _model.PAS_CreateDate;
            }
        }

        public bool? PAS_NoFuelExtra
        {
            get
            {
                return _model.PAS_NoFuelExtra;
            }
            set
            {
                if (_model.PAS_NoFuelExtra != value)
                {
                    _model.PAS_NoFuelExtra = value;
                    DataChanged = true;
                    OnPropertyChanged("PAS_NoFuelExtra");
                }
            }
        }

        public bool? PAS_NoCurrencyExtra
        {
            get
            {
                return _model.PAS_NoCurrencyExtra;
            }
            set
            {
                if (_model.PAS_NoCurrencyExtra != value)
                {
                    _model.PAS_NoCurrencyExtra = value;
                    DataChanged = true;
                    OnPropertyChanged("PAS_NoCurrencyExtra");
                }
            }
        }

        public bool? PAS_ExemptFromDiscount
        {
            get
            {
                return _model.PAS_ExemptFromDiscount;
            }
            set
            {
                if (_model.PAS_ExemptFromDiscount != value)
                {
                    _model.PAS_ExemptFromDiscount = value;
                    DataChanged = true;
                    OnPropertyChanged("PAS_ExemptFromDiscount");
                }
            }
        }



        public String PAT_Name
        {
            get
            {
                // The name comes from the cache keyed by office and type, so it follows changes to
                // either id.
                return _cache.PriceAddServiceTypes.GetName(OFF_Id, PAS_PAT_Id);
            }
        }

        public String EMP_FirstName
        {
            get
            {
                // Null when the creating user or that user's employee is not found in the cache.
                return this.UserCreated?.Employee?.EMP_FirstName;
            }
        }

        public String EMP_LastName
        {
            get
            {
                return this.UserCreated?.Employee?.EMP_LastName;
            }
        }

        /// <summary>
        /// A null result is cached too, because the flag rather than the value decides whether a
        /// lookup is needed. An item with no invoice therefore queries the delivery only once.
        /// </summary>
        private DeliveryInvoiceInformation _firstInvoice = null;
        private bool _firstInvoiceLoaded = false;
        public DeliveryInvoiceInformation InvoiceInformation
        {
            get
            {
                if (_firstInvoiceLoaded == false)
                {
                    // Looks up by this item's id, with the remaining filters left null.
                    _firstInvoice = this.Delivery.GetFirstInvoiceInformation(PAS_Id, null, null, null, null);
                    _firstInvoiceLoaded = true;
                }
                return _firstInvoice;
            }
        }
                                    
        private DeliverySupplierBillInformation _firstSupplierBill = null;
        private bool _firstSupplierBillLoaded = false;
        public DeliverySupplierBillInformation SupplierBillInformation
        {
            get
            {
                if (_firstSupplierBillLoaded == false)
                {
                    // Uses the first crediting unit that has a stored id: for units with ids 0, 17
                    // and 20, the bill of unit 17 is read. With no stored unit the result is null,
                    // and that null is still cached.
                    int RCU_Id = 0;
                    foreach (ResourceCreditingUnit r in _resourceCreditingUnits)
                    {
                        if (r.RCU_Id != 0)
                        {
                            RCU_Id = r.RCU_Id;
                            break;
                        }
                    }
                    if (RCU_Id != 0)
                        _firstSupplierBill = this.Delivery.GetFirstSupplierbillInformation(RCU_Id);
                    else
                        _firstSupplierBill = null;
                    _firstSupplierBillLoaded = true;
                }
                return _firstSupplierBill;
            }
        }

        /// <summary>
        /// SetDirectPaymentDone resets this flag when a receipt is restored, so the next read
        /// queries the delivery again.
        /// </summary>
        private DeliveryReceiptInformation _firstReceipt = null;
        private bool _firstReceiptLoaded = false;
        public DeliveryReceiptInformation ReceiptInformation
        {
            get
            {
                if (_firstReceiptLoaded == false)
                {
                    _firstReceipt = this.Delivery.GetFirstReceiptInformation(PAS_Id, null, null, null);

                    _firstReceiptLoaded = true;
                }
                return _firstReceipt;

            }
        }

        /// <summary>
        /// Returns 0 when no invoice is found. Reading it triggers the lazy invoice lookup.
        /// </summary>
        public int INH_InvoiceNo
        {
            get
            {
                if (InvoiceInformation == null)
                {
                    return 0;
                }
                return InvoiceInformation.INH_InvoiceNo;
            }
        }

        public bool InvoiceClosed
        {
            get
            {
                // When the office locks orders on invoice status, only PAS_DIS_Id decides.
                // AlreadyInvoiced closes the item, and any other status leaves it open regardless
                // of receipts or invoices.
                if (_cache.Offices.GetSingle(OFF_Id).OFF_LockOrderOnInvoiceStatus)
                {
                    if (PAS_DIS_Id == DIS_DeliveryInvoiceStatus.AlreadyInvoiced)
                    {
                        return true;
                    }
                    return false;
                }
                // Otherwise an existing receipt closes the item. Failing that, the first invoice's
                // completion flag decides, and having no invoice means open.
                if (REC_Id != 0)
                {
                    return true;
                }
                if (InvoiceInformation == null)
                {
                    return false;
                }
                return InvoiceInformation.INP_Complete;
            }
        }

        public int SBI_BillNo
        {
            get
            {
                if (SupplierBillInformation == null)
                {
                    return 0;
                }
                return SupplierBillInformation.SBI_BillNo;
            }
        }

        /// <summary>
        /// Returns 0 when there is no receipt. InvoiceClosed treats any non-zero value as closed.
        /// </summary>
        public int REC_Id
        {
            get
            {
                if (ReceiptInformation == null)
                {
                    return 0;
                }
                return ReceiptInformation.REC_Id;
            }
        }

        /// <summary>
        /// Kept outside the model, so SaveToDB does not write it and CheckChanges does not report
        /// it. Copy carries it across directly.
        /// </summary>
        private int mPLI_Id = 0;
        public int PLI_Id
        {
            get
            {
                return mPLI_Id;
            }
            set
            {
                mPLI_Id = value;
            }
        }

        /// <summary>
        /// Generic id used by the base class, mapped onto PAS_Id. Load snapshots it into
        /// XXX_Id_Database.
        /// </summary>
        public override int XXX_Id
        {
            get
            {
                return this.PAS_Id;
            }
            set
            {
                this.PAS_Id = value;
            }
        }

        public Cyritia.Main.Order.Lists.ResourceCreditingUnitList ResourceCreditingUnits
        {
            get
            {
                return _resourceCreditingUnits;
            }
            set
            {
                _resourceCreditingUnits = value;
            }
        }
                                        
        /// <summary>
        /// The base flag covers this item's own fields; otherwise any changed unit among the list's
        /// active items makes the whole service count as changed. The setter touches only the base
        /// flag, so SaveToDB clearing it leaves the unit flags alone.
        /// </summary>
        public override bool DataChanged
        {
            get
            {
                if (base.DataChanged)
                {
                    return true;
                }
                else
                {
                    foreach (ResourceCreditingUnit r in _resourceCreditingUnits.ActiveItems)
                    {
                        if (r.DataChanged)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            set
            {
                base.DataChanged = value;
            }
        }

        /// <summary>
        /// This property and the cache-backed properties below are resolved on each read, so they
        /// track OFF_Id and the related ids without caching anything.
        /// </summary>
        public Common.CacheItems.SelectableItems.Office Office
        {
            get
            {
                return _cache.Offices.GetSingle(OFF_Id);
            }
        }

        public Common.CacheItems.SelectableItems.ApplicationUser UserCreated
        {
            get
            {
                return _cache.ApplicationUsers.GetSingle(OFF_Id, PAS_USR_Id, true);
            }
        }
        public Common.CacheItems.SelectableItems.DeliveryInvoiceStatus DeliveryInvoiceStatus
        {
            get
            {
                return _cache.DeliveryInvoiceStatuses.GetSingle(OFF_Id, (int)PAS_DIS_Id, true);
            }
        }

        public Common.CacheItems.SelectableItems.PriceAddServiceType PriceAddServiceType
        {
            get
            {
                return _cache.PriceAddServiceTypes.GetSingle(OFF_Id, PAS_PAT_Id, true);
            }
        }

        /// <summary>
        /// Price container created in the main constructor and pointed back at this item.
        /// </summary>
        public Cyritia.Main.Order.Price.PriceContainers.AddServicePriceContainer Price;

        #region OFF_Id_Action

        /// <summary>
        /// Only the edit path (load false) propagates the office. During Load the units keep the
        /// office ids they already have.
        /// </summary>
        private void OFF_Id_Action(bool load)
        {
            if (load == false)
            {
                foreach (ResourceCreditingUnit r in ResourceCreditingUnits)
                {
                    r.OFF_Id = OFF_Id;
                }
            }
        }

        #endregion
        
        /// <summary>
        /// Replaces the model wholesale without raising notifications and records the loaded id as
        /// the database id. It then calls the office action in load mode, which changes no unit.
        /// </summary>
        internal override void Load(Cyritia.Main.Model.Order.PriceAddService model)
        {
            _model = model;
            XXX_Id_Database = XXX_Id;
            OFF_Id_Action(true);
        }

        #region Constructor & Dispose

        /// <summary>
        /// Always throws after storing its dependencies, so no usable instance comes from it.
        /// Working items are built by the constructor that takes a parent Delivery.
        /// </summary>
        public AddService(IResourceCreditingUnitListFactory resourceCreditingUnitListFactory,
                          IResourcePriceFactory priceResourcePriceFactory,
                          IAddServiceFactory dataAddServiceFactory,
                          IResourceCreditingUnitFactory resourceCreditingUnitFactory,
                          IAddServicePriceContainerFactory addServicePriceContainerFactory,
                          IOrderDataStructure orderDataStructureDataSource,
                          ICyritiaLogger cyritiaLogger,
                          Common.ICache cache):base(cyritiaLogger, null)
        {
            _resourceCreditingUnitListFactory = resourceCreditingUnitListFactory;
            _priceResourcePriceFactory = priceResourcePriceFactory;
            _dataAddServiceFactory = dataAddServiceFactory;
            _resourceCreditingUnitFactory = resourceCreditingUnitFactory;
            _addServicePriceContainerFactory = addServicePriceContainerFactory;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            _cache = cache;

            throw new Exception("Do not use, only to allow generic");

        }

        public AddService(IResourceCreditingUnitListFactory resourceCreditingUnitListFactory,
                          IResourcePriceFactory priceResourcePriceFactory,
                          IAddServiceFactory dataAddServiceFactory,
                          IResourceCreditingUnitFactory resourceCreditingUnitFactory,
                          IAddServicePriceContainerFactory addServicePriceContainerFactory,
                          IOrderDataStructure orderDataStructureDataSource,
                          ICyritiaLogger cyritiaLogger,
                          Common.ICache cache,
                          Delivery parent,
                          Cyritia.Main.Model.Order.PriceAddService model = null) : base(cyritiaLogger, parent)
        {
            this._resourceCreditingUnitListFactory = resourceCreditingUnitListFactory;
            this._priceResourcePriceFactory = priceResourcePriceFactory;
            this._dataAddServiceFactory = dataAddServiceFactory;
            this._resourceCreditingUnitFactory = resourceCreditingUnitFactory;
            this._addServicePriceContainerFactory = addServicePriceContainerFactory;
            this._orderDataStructureDataSource = orderDataStructureDataSource;
            this._cache = cache;

            // The list must exist before anything reads DataChanged or sets OFF_Id, because both
            // of them iterate it.
            this._resourceCreditingUnits = _resourceCreditingUnitListFactory.Create(this);

            this.Price = _addServicePriceContainerFactory.Create();
            this.Price.AddService = this;

            tmpGuid = Guid.NewGuid();
            
            // With a model, the item is loaded as it is. Without one, it is initialised as a new
            // service, and parent must then be non-null because its invoicing flags are read.
            if (model != null)//IsLoading
            {
                this.Load(model);
            }
            else
            {

                // A new item starts with one crediting unit created for the parent delivery.
                ResourceCreditingUnit resourceCreditingUnit = _resourceCreditingUnitFactory.Create(parent);
                PAS_Descr = "";
                PAS_Quantity = 1;
                PAS_PFactorOffTime = 1;
                PAS_ManualPrice = null;
                PAS_ManualPriceResource = null;

                // The initial invoice status follows the delivery flags. Both set gives Disabled,
                // only not-to-be-invoiced gives ToBeCredited, and anything else, including only
                // not-to-be-credited, gives ToBeInvoiced. Copy and SetDirectPaymentDone apply the
                // same rule.
                if (parent.DEL_NotToBeInvoiced && parent.DEL_NotToBeCredited)
                {
                    PAS_DIS_Id = DIS_DeliveryInvoiceStatus.Disabled;
                }
                else if (parent.DEL_NotToBeInvoiced)
                {
                    PAS_DIS_Id = DIS_DeliveryInvoiceStatus.ToBeCredited;
                }
                else
                {
                    PAS_DIS_Id = DIS_DeliveryInvoiceStatus.ToBeInvoiced;
                }

                resourceCreditingUnit.RCU_RCS_Id = 2; //status Active 
                resourceCreditingUnit.RCU_RCT_Id = 1; //type Resource 
                // The starting unit gets a default credit part of 0.1. It is linked back to this
                // service before being added without a change notification.
                resourceCreditingUnit.RCU_CreditPart = 0.1m;
                resourceCreditingUnit.AddService = this;

                ResourceCreditingUnits.Add(resourceCreditingUnit, supressNotification: true);
            }
        }
        #endregion

        public AddService Copy(Delivery target, CopyMode mode)
        {
            // The factory creates the copy under the target delivery, so in non-exact mode the
            // invoice status is derived from the target's flags.
            AddService result = _dataAddServiceFactory.Create(target);
            Copy(this, result, mode);
            return result;
            
        }

        public static void Copy(AddService x, AddService y, CopyMode mode)
        {
            // NoActions is raised while the scalar fields are copied and lowered again before the
            // crediting units are rebuilt.
            y.NoActions = true;

            if (mode == CopyMode.Exact)
            {

                // Exact mode keeps every id and the invoice status, producing a twin of the source
                // item.
                y.PAS_Id = x.PAS_Id;
                y.PAS_PAS_Id_Combination = x.PAS_PAS_Id_Combination;
                y.PAS_DEL_Id = x.PAS_DEL_Id;
                y.PAS_SHI_Id = x.PAS_SHI_Id;
                y.PAS_DIS_Id = x.PAS_DIS_Id;
            }
            else
            {
                // Other modes zero the service, delivery and shipment ids and leave the
                // combination id at its default. The status is derived from the target delivery
                // instead of being copied.
                y.PAS_Id = 0;
                y.PAS_DEL_Id = 0;
                y.PAS_SHI_Id = 0;
                if (y.Delivery.DEL_NotToBeInvoiced && y.Delivery.DEL_NotToBeCredited)
                {
                    y.PAS_DIS_Id = DIS_DeliveryInvoiceStatus.Disabled;
                }
                else if (y.Delivery.DEL_NotToBeInvoiced)
                {
                    y.PAS_DIS_Id = DIS_DeliveryInvoiceStatus.ToBeCredited;
                }
                else
                {
                    y.PAS_DIS_Id = DIS_DeliveryInvoiceStatus.ToBeInvoiced;
                }

            }
            // When the office differs, assigning OFF_Id runs the office action, so units already
            // in y take the source office before they are cleared below.
            y.OFF_Id = x.OFF_Id;

            y.PAS_PAT_Id = x.PAS_PAT_Id;
            y.PAS_USR_Id = x.PAS_USR_Id;
            y.PAS_Descr = x.PAS_Descr;
            y.PAS_Quantity = x.PAS_Quantity;
            y.PAS_PFactorOffTime = x.PAS_PFactorOffTime;
            y.PAS_ManualPrice = x.PAS_ManualPrice;
            y.PAS_ManualPriceResource = x.PAS_ManualPriceResource;
            y.PAS_NoFuelExtra = x.PAS_NoFuelExtra;
            y.PAS_NoCurrencyExtra = x.PAS_NoCurrencyExtra;
            y.PAS_ExemptFromDiscount = x.PAS_ExemptFromDiscount;

            y.mPLI_Id = x.mPLI_Id;

            y.NoActions = false;

            // Units are rebuilt from scratch. The constructor's default unit is dropped, and each
            // source unit is copied to the target delivery, except that units of type 2 are
            // skipped unless the mode is Exact.
            y.ResourceCreditingUnits.Clear();
            for (int i = 0; i < x.ResourceCreditingUnits.Count; i++)
            {
                if (x.ResourceCreditingUnits[i].RCU_RCT_Id != 2 || mode == CopyMode.Exact)
                {
                    y.ResourceCreditingUnits.Add(x.ResourceCreditingUnits[i].Copy(y.Delivery, mode), supressNotification: true);
                }
            }
        }

        public void SetInitialResource(int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id)
        {
            // Only unsaved units (RCU_Id 0) receive the resource, and stored units are cleared
            // instead. With units of ids 0 and 12, the first gets the resource and the second
            // loses its own.
            foreach (ResourceCreditingUnit r in ResourceCreditingUnits)
            {
                if (r.RCU_Id == 0)
                {
                    r.SetResource(OFF_Id_Resource, EMP_Id, VHC_Id, SCO_Id, 0);
                }
                else
                {
                    r.ClearResource();
                }
            }
        }

        /// <summary>
        /// Only a change to the type, description, quantity, off-time factor or a manual price
        /// marks the item for repricing. Other field changes leave Pricing false.
        /// </summary>
        internal SyncChanges CheckChanges()
        {
            // Collects the model's field-level changes. Any one of the listed names is enough to
            // set Pricing, and repeated names change nothing further.
            SyncChanges result = new SyncChanges();
            List<ModelDataChange> changes = _model.GetChanges<Model.Order.PriceAddService>();

            foreach (ModelDataChange change in changes)
            {
                switch (change.Name)
                {
                    case "PAS_PAT_Id":
                    case "PAS_Descr":
                    case "PAS_Quantity":
                    case "PAS_PFactorOffTime":
                    case "PAS_ManualPrice":
                    case "PAS_ManualPriceResource":
                        result.Pricing = true;
                        break;
                }
            }

            return result;
        }

        public void SetDirectPaymentDone(int REC_Id, bool restore)
        {
            // Restoring deletes the receipt on the delivery and forces the receipt to be read
            // again next time. It also puts the invoice status back to what the delivery flags
            // dictate.
            if (restore)
            {
                this.Delivery.DeleteReceipt(REC_Id);
                _firstReceiptLoaded = false;

                if (this.Delivery.DEL_NotToBeInvoiced && this.Delivery.DEL_NotToBeCredited)
                {
                    PAS_DIS_Id = DIS_DeliveryInvoiceStatus.Disabled;
                }
                else if (this.Delivery.DEL_NotToBeInvoiced)
                {
                    PAS_DIS_Id = DIS_DeliveryInvoiceStatus.ToBeCredited;
                }
                else
                {
                    PAS_DIS_Id = DIS_DeliveryInvoiceStatus.ToBeInvoiced;
                }
            }
            else
            {
                // Marks the receipt as loaded without querying, so ReceiptInformation keeps
                // returning whatever it last cached, which is null if it was never read.
                _firstReceiptLoaded = true;
                PAS_DIS_Id = DIS_DeliveryInvoiceStatus.AlreadyInvoiced; //hack: This DIS only apply for transport - here control logic and report stuff for addservice
            }
        }

        /// <summary>
        /// Use this method if unsaved changes of pricecalculation must be calculated
        /// </summary>
        /// <returns></returns>
        public decimal CalculateResourcePrice()
        {
            ResourcePrice priceResourcePrice = _priceResourcePriceFactory.Create();
            decimal result;
            result = 0;

            // Sums each unit's standard price, counting a missing price as 0. For example, units
            // priced 100, null and 25.5 give 125.5.
            foreach (ResourceCreditingUnit rcu in ResourceCreditingUnits)
            {
                result = result + (rcu.PRI_PriceStandard ?? 0);
                       
            }
            return result;
        }

        public override void HandleIdAfterSave(bool rollback)
        {
            // The base handles this item's id first, then each unit gets the same rollback flag.
            base.HandleIdAfterSave(rollback);
            foreach (ResourceCreditingUnit rcu in ResourceCreditingUnits)
            {
                rcu.HandleIdAfterSave(rollback);
            }
        }

        public override void Dispose()
        {
            // The list is emptied and its event handlers are dropped before the base disposes.
            _resourceCreditingUnits.Clear();
            _resourceCreditingUnits.ClearEvents();
            base.Dispose();
        }


        #region Manual Methods

        [Model.MethodAccess(ACL_AccessLevel.Update)]
        public void Update()
        {
            // The shipment id is sent only when the item has none stored and a shipment is
            // attached; otherwise 0 is passed. SaveToDB differs by sending the stored id in that
            // case.
            int SHI_Id = 0;
            if (PAS_SHI_Id == 0 && _shipment != null)
            {
                SHI_Id = _shipment.SHI_Id;
            }

            // False from the data source becomes an ErrorSavingException, and the units are then
            // not touched.
            if (_orderDataStructureDataSource.UpdateAddService(OFF_Id, PAS_Id, PAS_DEL_Id, SHI_Id, PAS_USR_Id, PAS_Descr) == false)
            {
                throw new ErrorSavingException(true, "UpdateAddService");
            }

            foreach (ResourceCreditingUnit r in ResourceCreditingUnits)
            {
                // Each unit is stamped with the delivery's office and id and with this service's
                // id before it saves.
                r.OFF_Id = this.Delivery.OFF_Id;
                r.RCU_DEL_Id = this.Delivery.DEL_Id;
                r.RCU_PAS_Id = PAS_Id;
                r.SaveToDB();
            }
        }

        public bool Save()
        {
            try
            {
                // Only an ErrorSavingException is logged and turned into false; other exceptions
                // propagate.
                InnerSave();
                return true;
            }
            catch (ErrorSavingException ex)
            {
                _cyritiaLogger.LogError(ex);
                return false;
            }
        }

        private void InnerSave()
        {
            // The service row is saved first so that PAS_Id holds the stored id before it is
            // written onto each unit.
            this.SaveToDB();
            foreach (ResourceCreditingUnit r in ResourceCreditingUnits)
            {
                r.OFF_Id = this.Delivery.OFF_Id;
                r.RCU_DEL_Id = this.Delivery.DEL_Id;
                r.RCU_PAS_Id = PAS_Id;
                r.SaveToDB();
                // Prices are stored only for type 1 units that report a valid price.
                if (r.RCU_RCT_Id == 1 && r.RCU_HasValidPrice)
                {
                    r.ResourcePrice.SavePrices(r.OFF_Id, r.RCU_DEL_Id);
                }
            }
        }

        [Model.MethodAccess(ACL_AccessLevel.Update)]
        public void SaveToDB()
        {
            int PAS_Id_RETURN = 0;

            // The stored shipment id wins, and the attached shipment's id is used only while none
            // is stored.
            int SHI_Id = 0;
            if (PAS_SHI_Id == 0 && _shipment != null)
            {
                SHI_Id = _shipment.SHI_Id;
            }
            else
            {
                SHI_Id = PAS_SHI_Id;
            }


            PAS_Id_RETURN = _orderDataStructureDataSource.SaveAddService(OFF_Id, PAS_Id, PAS_PAS_Id_Combination, PAS_DEL_Id, SHI_Id, PAS_PAT_Id, PAS_USR_Id, Convert.ToInt32(PAS_DIS_Id), PAS_Descr, PAS_Quantity, PAS_PFactorOffTime, PAS_ManualPrice, PAS_ManualPriceResource, PAS_NoFuelExtra,PAS_NoCurrencyExtra,PAS_ExemptFromDiscount);

            // A returned id of 0 is treated as a failed save and thrown.
            if (PAS_Id_RETURN == 0)
            {
                throw new ErrorSavingException(true, "SaveAddService");
            }

            // The returned id replaces PAS_Id, so a new item picks up the id the data source
            // assigned. The base change flag is then cleared.
            PAS_Id = PAS_Id_RETURN;
            DataChanged = false;
        }
        
        public bool PerformDelete()
        {
            try
            {
                // After a successful delete, the delivery recalculates income and cost and saves
                // its lookup values. A failed delete throws before those steps, and the method
                // returns false.
                DeleteFromDB();
                this.Delivery.CalculateIncomeAndCost();
                this.Delivery.SaveLookupValuesAndNotify();
                return true;
            }
            catch (ErrorSavingException ex)
            {
                _cyritiaLogger.LogError(ex);
                return false;
            }
        }

        [Model.MethodAccess(ACL_AccessLevel.Delete)]
        public void DeleteFromDB()
        {            
            // Deletes by office and service id. False from the data source is thrown as an
            // ErrorSavingException.
            if (_orderDataStructureDataSource.DeleteDeliveryAddService(this.OFF_Id, this.PAS_Id) == false)
            {
                throw new ErrorSavingException(true, "DeleteDeliveryAddService");
            }
        }
        #endregion


    }
}
