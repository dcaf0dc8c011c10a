using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Timers;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Common.MessageSenders;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.GisProvider.Data;
using Cyritia.Main.Order.AutoDispatching;
using Cyritia.Main.Message.Server.Library;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Lists;
using Cyritia.Main.Order.CalculateWeights;
using Cyritia.Main.Order.Data.AutoComplete;
using Cyritia.Main.Order.DispatchV2;
using Cyritia.Main.Order.DispatchV2.Action;
using Cyritia.Main.Order.Price;
using Cyritia.Main.Order.Price.PriceContainers;
using Cyritia.Main.Order.ScheduledObjects;
using Cyritia.Main.Report;
using Cyritia.Main.Server.Interfaces.Addresses;
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.Server.Interfaces.Economy.SupplierBills;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Server.Interfaces.Registers;
using Cyritia.Main.Utility;
using NodaTime;
using Cyritia.Main.Order.DispatchV2.Notification;
using Cyritia.Main.Logic;
using Microsoft.Maui.Graphics;
using ShipmentSyncAction = Cyritia.Main.Model.Order.ShipmentSyncAction;
using IShipmentListFactory = Cyritia.Main.Order.Lists.IShipmentListFactory;
using ObjectSchedule = Cyritia.Main.Order.ScheduledObjects.ObjectSchedule;
using AccountingProject = Cyritia.Main.Common.CacheItems.SelectableItems.AccountingProject;
using ConsignmentType = Cyritia.Main.Common.CacheItems.SelectableItems.ConsignmentType;
using CustomerProject = Cyritia.Main.Common.CacheItems.SelectableItems.CustomerProject;
using Cyritia.Main.Web.Interfaces;
using Cyritia.Main.Model.Specialized;
using OrderReceptionRule = Cyritia.Main.Common.CacheItems.DataItems.OrderReceptionRule;

namespace Cyritia.Main.Order.Data
{
    [ClassAccess(Main.Model.Tables.AOB_AccessObject.Delivery)]
    public partial class Delivery : OrderDataItem<Model.Order.Delivery>, IDisposable
    {
        #region DataSources Properties
        protected readonly IStatusFactory _statusFactory;
        protected readonly Cyritia.Main.Common.CacheItems.ImplementationV2.IListCollectionViewExFactory _implementationV2ListCollectionViewExFactory;
        protected readonly IManualAccountingRulesFilteredListFactory _manualAccountingRulesFilteredListFactory;
        protected readonly IStatusNotificationFactory _statusNotificationFactory;
        protected readonly IDeliveryDimensionLogFactory _deliveryDimensionLogFactory;
        protected readonly IFreightBillScanListFactory _freightBillScanListFactory;
        protected readonly IPriceItemListFactory _priceItemListFactory;
        protected readonly IAddServiceListFactory _addServiceListFactory;
        protected readonly IShipmentListFactory _listsShipmentListFactory;
        protected readonly ITrackAndTraceLogFactory _trackAndTraceLogFactory;
        protected readonly IConsignmentAddressFactory _consignmentAddressFactory;
        protected readonly IHomeDeliveryInformationFactory _homeDeliveryInformationFactory;
        protected readonly IDeliveryCustomsInformationFactory _deliveryCustomsInformationFactory;
        protected readonly IObjectScheduleFactory _objectScheduleFactory;
        protected readonly IDamageFactory _dataDamageFactory;
        protected readonly IGoodsItemFactory _dataGoodsItemFactory;
        protected readonly INotificationRequestSelectionFactory _notificationRequestSelectionFactory;
        protected readonly INotificationRequestFactory _dataNotificationRequestFactory;
        protected readonly IAutoCompleteProviderCustomerFactory _autoCompleteAutoCompleteProviderCustomerFactory;
        protected readonly Cyritia.Main.Common.CacheItems.ImplementationV2.IFilteredListFactory _implementationV2FilteredListFactory;
        protected readonly Cyritia.Main.Common.CacheItems.Implementation.IFilteredListFactory _implementationFilteredListFactory;
        protected readonly IPackagePODFactory _packagePODFactory;
        protected readonly IPackageScanFactory _dataPackageScanFactory;
        protected readonly IImageToPDFConverterFactory _imageToPDFConverterFactory;
        protected readonly ICreatePdfReportFactory _createPdfReportFactory;
        protected readonly Cyritia.Main.Report.IReportFactory _reportReportFactory;
        protected readonly IAddServiceFactory _dataAddServiceFactory;
        protected readonly IDeliveryLogFactory _deliveryLogFactory;
        protected readonly IConsignmentInformationFactory _consignmentInformationFactory;
        protected readonly IDangerousGoodsPackageFactory _dangerousGoodsPackageFactory;
        protected readonly ICollectionFreightFactory _collectionFreightFactory;
        protected readonly ISubcontractorAlertNotificationFactory _subcontractorAlertNotificationFactory;
        protected readonly ISMSSenderFactory _sMSSenderFactory;        
        protected readonly ITextReportFactory _textReportFactory;
        protected readonly IAutoDispatchFactory _autoDispatchFactory;
        protected readonly IShipmentFactory _dataShipmentFactory;
        protected readonly IPriceUtilFactory _priceUtilFactory;
        protected readonly IPriceItemFactory _dataPriceItemFactory;
        protected readonly IResourcePriceFactory _priceResourcePriceFactory;
        protected readonly IResourceCreditingUnitFactory _resourceCreditingUnitFactory;
        protected readonly ICustomerPriceFactory _customerPriceFactory;
        protected readonly IPriceListHelperFactory _orderPriceListHelperFactory;
        protected readonly IDeliveryPriceContainerFactory _deliveryPriceContainerFactory;
        protected readonly ISettingsFactory _orderSettingsFactory;
        protected readonly IQueryReplyFactory _queryReplyFactory;
        protected readonly IDeliveryQueryFactory _deliveryQueryFactory;
        protected readonly IPackageFactory _dataOrderPackageFactory;
        protected readonly ICollectionFreightItemFactory _collectionFreightItemFactory;
        protected readonly IDeliveryReceiptInformationFactory _deliveryReceiptInformationFactory;
        protected readonly IAddressFactory _dataAddressFactory;
        protected readonly IPODFactory _dataPODFactory;
        protected readonly IListBaseFactory _listBaseFactory;
        protected readonly IObservableCollectionExFactory _observableCollectionExFactory;
        protected readonly IDeliveryFactory _dataOrderDeliveryFactory;
        protected readonly ISystemUser _systemUser;
        protected readonly IShipmentAction _shipmentAction;
        protected readonly IDriverMessageAction _driverMessageAction;
        protected readonly IPriceUtilHelper _priceUtilHelper;
        protected readonly IPriceListHelperTools _priceListHelperTools;
        protected readonly IWeightFactorCalculator _weightFactorCalculator;
        protected readonly IMailSender _mailSender;
        protected readonly IMessageServiceV2 _messageServer;
        protected readonly IGeoServiceAccess _geoService;
        protected readonly IGlobalData _globalData;

        /// <summary>
        /// Helper-object with common methods used in DeliveryClass
        /// </summary>
        protected readonly IDeliveryHelper _deliveryHelper;

        protected readonly IResourceCrediting _resourceCreditingDataSource;
        protected readonly IOrder _orderDataSource;
        protected readonly IOrderDataStructure _orderDataStructureDataSource;
        protected readonly INotifications _notificationsDataSource;
        protected readonly IVehicle _vehicleDataSource;
        protected readonly ITrash _trashDataSource;
        protected readonly IAddress _addressDataSource;
        protected readonly ICache _cache;
        protected readonly IPriceServiceTimeHelper _priceServiceTimeHelper;
        protected readonly IConsignmentHelper _consignmentHelper;
        protected readonly IDangerousGoodsFactory _dataDangerousGoodsFactory;
        protected readonly IExternalCreditDataFactory _externalCreditDataFactory;

        #region "Web connection"
        /// <summary>
        /// Undvik att använda denna direkt.. istället, använd en property (ex FreightBill)
        /// </summary>
        private string webClientConnection;

        /// <summary>
        /// If using WebClient connection, set the handler for when a property is changed
        /// Used when a field is changed on a connected web client, updates locally in wpf
        /// </summary>
        public IHandlePropertyChanged WebPropertyChangedHandler;

        /// <summary>
        /// This is used to prevent events from web cyritia to trigger webevents when reloading parts of the page
        /// </summary>
        private int _webPropertyChangedDeferDepth;
        #endregion

        private readonly ILogicClient _logicClient;        
        #endregion

        #region Public Properties

        #region Primary/Consignment Properties

        /// <summary>
        /// If the order is detected to be a consignment child, when it is saved,
        /// I.E. there is a shipment attached to a consignment and the order's consignment type says its not a consignment,
        /// should we automatically set the consignment type to the normal order type?
        /// This prevent us from being able to save the order as being a consignment child,
        /// since it can not be a consignment child when on a consignment.
        /// </summary>
        public bool TrashEmptyConsignmentOnSave { get; set; }

        public bool IsConsignment
        {
            get
            {
                // The consignment type id is what makes this a consignment. A child order keeps 0
                // here and is linked through its shipments instead.
                return DEL_CNT_Id > 0;
            }
        }

        /// <summary>
        /// Number of child orders, 0 If not a consignment
        /// </summary>
        public int NumberOfConsignmentChildren
        {
            get
            {
                // Skips loading the children, and ConsignedShipments would return an empty list
                // anyway.
                if (!IsConsignment)
                {
                    return 0;
                }

                //We only count the actual shipments, same as what is shown in ConsignedShipments
                return ConsignedShipments.Count;
            }
        }

        /// <summary>
        /// Return true if the order has a shipment with the SHI_DEL_Id_Consignment property set and returns it
        /// </summary>
        /// <returns></returns>
        private int _childConsignmentParentDEL_Id;
        /// <summary>
        /// Walks only active shipments and stops at the first one with a non-zero
        /// SHI_DEL_Id_Consignment, so with several such shipments the parent id is taken from
        /// whichever comes first in ActiveItems order.
        /// </summary>
        public bool IsConsignmentChild()
        {
            foreach (var s in Shipments.ActiveItems)
            {
                if (s.SHI_DEL_Id_Consignment == 0) continue;
                // Side effect: caches the parent id for ChildConsignmentParent. The field is never
                // reset when false is returned, so it keeps a stale id after the link is removed;
                // read it only right after a true result.
                _childConsignmentParentDEL_Id = s.SHI_DEL_Id_Consignment;
                return true;
            }
            return false;
        }
       
        public ConsignmentType ConsignmentType
        {
            // Looked up in the cache by office and consignment type id every time, so it can be
            // null; SetConsignmentFreightBillNumber handles that case.
            get { return _cache.ConsignmentTypes.GetSingle(OFF_Id, DEL_CNT_Id, true); }
        }

        /// <summary>
        /// If this is a child on consignment the consignment this way loaded and returned (does not load shipments)
        /// </summary>
        public Delivery ChildConsignmentParent
        {
            get
            {
                // IsConsignmentChild must run first because it fills
                // _childConsignmentParentDEL_Id, which the Load call below reads.
                if (!IsConsignmentChild()) return null;
                // Each read creates and loads a fresh Delivery from the data source, so repeated
                // reads repeat the load and return distinct instances; cache the result if it is
                // used more than once.
                var ret = _dataOrderDeliveryFactory.Create();
                // The third argument is false, so the parent's shipments are not loaded, as the
                // summary says.
                ret.Load(OFF_Id, _childConsignmentParentDEL_Id, false, true);
                return ret;
            }
        }

        private List<Delivery> _consignmentChildOrders;
        /// <summary>
        /// If this order is a consignment it loads all the child orders and returns them (does not load the entire order)
        /// </summary>
        public List<Delivery> ConsignmentChildOrders
        {
            get
            {
                LoadConsignmentChildOrders();
                // Never returns null. A non-consignment, or a consignment whose child list was not
                // loaded, gives a new empty list, and items added to that list are not kept.
                return _consignmentChildOrders ?? new List<Delivery>();
            }
        }

        /// <summary>
        /// If this order is a consignment it loads all the child orders (does not load the entire order)
        /// </summary>
        private void LoadConsignmentChildOrders()
        {
            // Loads once and caches. A non-consignment leaves the field null, so the check runs
            // again on every read. Children added after the first load do not show until
            // _consignmentChildOrders is cleared.
            if (_consignmentChildOrders == null && IsConsignment)
            {
                // Children are loaded with the flag false, so they are not full orders.
                // ConsignedShipments still reads their Shipments.
                _consignmentChildOrders = _deliveryHelper.LoadMultiple(_orderDataStructureDataSource.GetConsignmentChildOrders(OFF_Id, DEL_Id), false);
            }
        }

        /// <summary>
        /// Builds a new collection on every read. It walks all child orders and their active
        /// shipments, so avoid reading it in a loop; NumberOfConsignmentChildren reads it too.
        /// </summary>
        public ObservableCollectionEx<Shipment> ConsignedShipments
        {
            get
            {
                var shipments = _observableCollectionExFactory.Create<Shipment>();
                if (!IsConsignment) return shipments;

                foreach (var delivery in ConsignmentChildOrders)
                {
                    foreach (var shipment in delivery.Shipments.ActiveItems)
                    {
                        // A shipment counts if it points to this order as its consignment or as
                        // its statistics consignment, so one linked only for statistics is listed
                        // as well.
                        if (shipment.SHI_DEL_Id_Consignment == DEL_Id || shipment.SHI_DEL_Id_StatisticsConsignment == DEL_Id)
                        {
                            // Sets the shared shipment object, which is the same instance held in
                            // the cached child order's Shipments, so the change is visible through
                            // the child too.
                            shipment.LoadedSHI_DEL_Id_Consignment = DEL_Id;
                            // Added with the second argument false, as LoadConsignmentPODs does
                            // when it fills its list.
                            shipments.Add(shipment, false);
                        }
                    }
                }

                return shipments;
            }
        }

        /// <summary>
        /// If this is an order that is a consignment, load all the order's child order's PODs
        /// </summary>
        /// <returns></returns>
        private ListBase<POD> LoadConsignmentPODs()
        {
            var ret = _listBaseFactory.Create<POD>(this, null, false, false, false, false);
            // Returns the PODs of every child order, found by office, this order's id and its
            // consignment type.
            var pods = _orderDataStructureDataSource.GetConsignmentPODs(OFF_Id, DEL_Id, DEL_CNT_Id);
            // With no data this returns null, not an empty list, so callers must check for null.
            if (Util.DataSetNothing(pods))
            {
                return null;
            }

            // Rows from every table in the DataSet are merged into one list.
            for (var tableIndex = 0; tableIndex < pods.Tables.Count; tableIndex++)
            {
                for (var rowIndex = 0; rowIndex < pods.Tables[tableIndex].Rows.Count; rowIndex++)
                {
                    var row = pods.Tables[tableIndex].Rows[rowIndex];
                    var mPod = new ProofOfDelivery();
                    mPod.Load(row);
                    // The POD is built with a null Delivery owner, since it belongs to a child
                    // order and not to this one. A null result from the factory skips that row.
                    var pod = _dataPODFactory.Create((Delivery)null, mPod);
                    if (pod != null)
                    {
                        ret.Add(pod, false);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Sets a consignment's freightbill number (doesn't save it)
        /// </summary>
        internal void SetConsignmentFreightBillNumber()
        {
            // An existing freight bill number, including a manually entered one, is never
            // overwritten. Only null, empty or whitespace gets a new number.
            if (!string.IsNullOrWhiteSpace(DEL_FreightBill))
            {
                return;
            }

            // The printing aid comes from the consignment type. If the type is null, or has no
            // freight bill printing aid, this gives 0 and no number is assigned.
            var freightBillPrintingAid = Util.GetFirstNonNullOrZero(ConsignmentType?.CNT_PCA_Id_FreightBill);
            if (freightBillPrintingAid != 0)
            {
                // Passing true here asks AssignFreightBillNumber for a consignment number. This
                // only sets the field and does not save it.
                AssignFreightBillNumber(freightBillPrintingAid, true);
            }
        }

        /// <summary>
        /// Called during save. Any non-zero DEL_CNT_Id is handled as a consignment here, while
        /// IsConsignment needs a value greater than 0.
        /// </summary>
        private void CheckSaveAsConsignment()
        {
            //Save as a consignment
            if (DEL_CNT_Id != 0)
            {
                //Not allowd to dispatch
                _noAutomaticAutoDispatch = true;
                //Check if we have a freightbill, if we don't - assign one from the consignment type
                SetConsignmentFreightBillNumber();

                //Copy the current property values to the original properties
                //This makes the CopyChildChangesToConsignment return consignment only changes
                SetOriginalValues();
            }
            else
            {
                // Only a consignment keeps the credit-consignment flag, so it is cleared for
                // normal orders.
                DEL_CreditConsignment = false;
            }
        }
        #endregion

        #region Details Properties

        private string _customerCode;
        private string _customerName;
        private string _customerPhone1;

        private string _referenceCustomerCode;
        private string _referenceCustomerName;
        private bool _showConsignedPackages;
        private bool _showConsignedPODs;
        private bool _consignedShipmentEmissionsChanged = false;
       
        #endregion Primary Properties

        #region Invoice Properties
        #region Original Data

        private DeliveryInvoiceInformation _firstInvoice;
        private bool _firstInvoiceLoaded = false;

        #endregion

        #endregion

        #region PrimarySupplierBill Properties
        #region Original Data

        #region Primary Supplier Bill Properties

        private DeliverySupplierBillInformation _firstSupplierBill;

        private bool _firstSupplierBillLoaded = false;
        #endregion Primary Supplier Bill Properties

        #endregion
        #endregion

        #region Consignment Properties
        private readonly Cyritia.Main.Common.ObservableCollectionEx<DeliveryInvoiceInformation> _invoices;
        private readonly Cyritia.Main.Common.ObservableCollectionEx<DeliverySupplierBillInformation> _supplierBills;

        #endregion Consignment Properties

        #region Receipt Properties

        #region ReceiptProperties         
        private DeliveryReceiptInformation _firstReceipt;
        private bool _firstReceiptLoaded = false;        
        #endregion ReceiptProperties

        #endregion Receipt Properties

        #region Document Properties

        private readonly Cyritia.Main.Common.ObservableCollectionEx<DeliveryReceiptInformation> _receipts;
        private readonly Cyritia.Main.Common.ObservableCollectionEx<DeliverySalaryInformation> _salaries;

        public DeliveryReceiptInformation _newReceipt;

        private int? _REP_Id_FreightBill;
        private int? _REP_Id_PackageLabel;

        private int? _REP_Id_FreightBillInternet;
        private int? _REP_Id_FreightBillChecklist;
        #endregion

        #region Settings Properties
        private Settings _settings;
        private readonly PriceListHelper _priceListHelper;
        #endregion

        #region Other 

        internal bool _newCopy = false;
        #endregion

        #endregion Public Properties

        #region Private Data

        #region Route Plan

        /// <summary>
        /// Starts as an empty list, never null.
        /// </summary>
        private List<RoutePlan> __routePlans = new List<RoutePlan>();

        private RoutePlan __routePlan;
        private bool _dontAutoDispatchNewRoutePlan;
        private bool _LockRoutePlan;
        private bool _autoDispatchNoPickupOrDeliveryChanged;
        
        #endregion Route Plan

        #region Create Consignment Credit

        private bool? _consignmentInvoicedCredited;
        #endregion Create Consignment Credit

        #region Collection Freight

        //When changing order, set this to the changed order (from EditDelivery_DEL_Id_Changed, AutoDispatch, ...) and save,
        //then afterwards we update this to the updated order!
        private int _LoadedDEL_DEL_Id_CollectionFreight = 0;

        private readonly ObservableCollectionEx<CollectionFreightItem> _collectionFreights;
        #endregion Collection Freight

        #region Auto Dispatch
        private bool _noManualChangeForValidOrderAndSimilarFlags = false;
        private decimal _origPrice;
        private bool _priceBlocked;
        private bool _autoDispatchInProgress;
        #endregion Auto Dispatch

        #region AutoDispatchNewOrders
        public int SavedPCO_Id = 0;
        #endregion AutoDispatchNewOrders

        #region Shipments
        private Lists.ShipmentList _shipments;
        #endregion Shipments

        #region Lists
        private ListBase<Address> _addresses;
        private ListBase<DeliveryDeliveryOption> _deliveryOptions;
        private AddServiceList _addServices;
        private ListBase<Expense> _expenses;
        private ListBase<DirectExpense> _directExpenses;
        private PriceItemList _priceItems;
        private ListBase<DeliveryCapacity> _deliveryCapacities;
        private ListBase<DeliveryCorrection> _deliveryCorrections;
        private ListBase<DeliveryProduct> _deliveryProducts;
        private ListBase<DeliveryLooseItemBalance> _deliveryLooseItemBalances;
        private readonly ListBase<Package> _packages;
        private readonly ListBase<LoadCarrier> _loadCarriers;
        private ListBase<POD> _PODs;
        private ListBase<DangerousGoods> _dangerousGoods;
        private ListBase<NotificationLog> _notificationLog;
        private ListBase<NotificationRequest> _notificationRequests;
        private ListBase<Damage> _damages;
        private ListBase<GoodsItem> _goodsItems;
        private ListBase<Attachment> _attachments;
        private ListBase<ContainerItem> _containers;
        private FreightBillScanList _freightBillScans;
        private Cyritia.Main.Common.ObservableCollectionEx<DeliveryLog> _deliveryLogs;
        private Cyritia.Main.Common.ObservableCollectionEx<ExternalDataLog> _externalDataLogs;
        private Cyritia.Main.Common.ObservableCollectionEx<ShipmentSyncAction> _unhandledShipmentSyncActions;
        private TrackAndTraceLog _trackAndTrace;
        private ListBase<ExternalCreditData> _externalCreditDatas;
        private ListBase<DeliveryQuery> _deliveryQueries;
        private ListBase<QueryReply> _queryReplies;
        private readonly ListBase<DeliveryDimensionLog> _deliveryDimensionLogs;
        private ListBase<DeliveryRouteOptimizationLog> _deliveryRouteOptimizationLog;
        private ListBase<DeliveryMergedExternalId> _deliveryMergedExternalIds;
        private ListBase<DeliveryExternalField> _deliveryExternalFields;
        private DeliveryDimensionLog _originalDeliveryDimensionLog;
        private Cyritia.Main.Common.ObservableCollectionEx<Delivery> _subOrdersConsolidation;
        private bool _subOrdersConsolidationLoaded;
        private readonly Cyritia.Main.Common.ObservableCollectionEx<Delivery> _subOrdersTrip;
        private ListBase<Delivery> _subOrdersCollectionFreight;
        #endregion Lists

        #region Addresses
        private Address __startAddress;
        private Address __endAddress;
        private Address __consignorAddress;
        private Address __consigneeAddress;
        #endregion Addresses

        #region Primary Data

        #region Temporary Template Property
        /// <summary>
        /// Used to keep track of the currently loaded template
        /// </summary>
        private int _DEL_Id_ScheduledTemplate = 0;
        #endregion

        #region Manual Order Date (not saved in database)

        /// <summary>
        /// We need to save the previous order date since we we come from a template we cannot check if we moved the date manually or if we jumped to
        /// another templates date!
        /// </summary>
        private LocalDate? _previousOrderDate;

        /// <summary>
        /// Set the order date manually (by user) - we do not apply the manual change to the working days
        /// takes rounds -> first/last pickup, hub info, etc and applies the change
        /// We set this to manual to know when the order date has be changed. 
        /// if the pickup and delivery loading date are the same, then they become automatically the same if changed 
        /// </summary>
        internal LocalDate? _manualOrderDate;
        
        #endregion
        
        #endregion Primary Data

        #region Time Temp
        private bool _trailManuallySet;
        #endregion

        #region Worker

        private System.Timers.Timer _timer;

        /// <summary>
        /// If true, any workers run, for example prices and PFE calculations are left alone if this is true
        /// </summary>
        private bool _workerTasksSuspended = false;

        /// <summary>
        /// When a property is changed, this thread is restarted, and starts a timer,
        /// when the timer kicks in and doesnt get restarted, new values are calculated and stored as properties
        /// </summary>
        private Thread _pendingTasksThread = null;

        /// <summary>
        /// Are there any pending worker timer tasks being performed?
        /// </summary>
        private bool _pendingWorkerTimerTasksRunning = false;
        #endregion Worker

        #region Price
        private DeliveryPriceContainer _deliveryPrice;
        private bool _useSavedPrice;
        private bool _lockTolls;
        internal bool _noAutomaticAutoDispatch = false;
        private bool _isDeletingShipment;
        #endregion Price
        #region GIS

        #region Waypoint vars
        /// <summary>
        /// Null means the way points have not been computed yet, which is not the same as an empty
        /// list.
        /// </summary>
        private List<SimpleCoordinate> _wayPoints = null;
        private List<SimpleCoordinate> _gisProviderWayPoints = null;
        #endregion Waypoint vars 
        #endregion GIS

        #region Shipments and Terminals

        internal Cyritia.Main.Common.ObservableCollectionEx<object> _shipmentsAndTerminals;
        #endregion Shipments and Terminals

        #region DimensionTooltips   
        private decimal _loadedDeliveryPrice;

        internal DIS_DeliveryInvoiceStatus _origDEL_DIS_Id;

        private DimensionToolTip _amountTooltips;
        private DimensionToolTip _weightDimensionTooltip;  
        private DimensionToolTip _lengthDimensionTooltip;
        private DimensionToolTip _volumeDimensionTooltip;
        private DimensionToolTip _areaDimensionTooltip;
        private DimensionToolTip _loadMeterDimensionTooltip;
        private DimensionToolTip _extraDimension1Tooltip;
        private DimensionToolTip _extraDimension2Tooltip; 
        private DimensionToolTip _extraDimension3Tooltip;
        private DimensionToolTip _extraDimension4Tooltip;
        private DimensionToolTip _extraDimension5Tooltip;
        #endregion DimensionTooltips

        #region Query Replies
        private bool _isQueryRepliesFromConsignmentChildrenLoaded;
        #endregion

        #endregion Private Data

        #region Primary Data
 
        #region Original Data
        private decimal _directIncome;
        private decimal _directCost;
        private decimal _resourceValue;
        private decimal _indirectIncome;
        private decimal _indirectCost;

        #endregion
        /// <summary>
        /// Set to 0 if DAT/WEB calculates it. Otherwise use a string. When returning this filter object to DATHOST/WEBHOST from DAT/WEB we set this to 0!
        /// </summary>
        private int _REG_Id_Filter;

        private LocalDate? _latestDeliveryDateWeb;
        private LocalDate? _earliestDeliveryDateWeb;

        private LocalDate? _latestPickupDateWeb;
        private LocalDate? _earliestPickupDateWeb;

        private string _latestDeliveryTimeWeb;
        private string _earliestDeliveryTimeWeb;

        private string _latestPickupTimeWeb;
        private string _earliestPickupTimeWeb;

        private string _cutOffTimeWeb;
        #endregion

        #region Distance 

        #region Private
        private Thread _calculateDistanceSimpleAsyncThread;
        #endregion
        #endregion Distance

        #region Emission

        /// <summary>
        /// Starts empty so tooltip binding does not need a null check.
        /// </summary>
        private List<EmissionCalculationComponent> _DEL_EmissionForeCastTooltip = new List<EmissionCalculationComponent>();
        #endregion Emission

        #region Credit Information

        private Color _creditBackground;
        private string _creditInformation;
        private string _creditStatus;
        private bool? _creditWorthy;

        /// <summary>
        /// Whether the payer passed the credit check; null while unknown.
        /// </summary>
        public bool? CreditWorthy
        {
            get { return _creditWorthy; }
            set { if (_creditWorthy != value) { _creditWorthy = value; OnPropertyChanged(nameof(CreditWorthy)); } }
        }
        private Thread _calculatePayerAsyncThread;


        #endregion Credit Information

        #region Public Properties


        /// <summary>
        /// Returns true if the Load and unload is being performed
        /// </summary>
        private bool _isLoading;

        private bool _isSaving;

        private Address _selectedAddress;

        private object _selectedShipmentOrTerminal;

        private Attachment _selectedAttachment;

        #endregion Public Properties

        #region Command Properties

        #region Address


        private System.Windows.Input.ICommand _switchAddressesCommand;

        private System.Windows.Input.ICommand _insertCARAddressBeforeCommand;

        private System.Windows.Input.ICommand _InsertCARAddressAfterCommand;

        private System.Windows.Input.ICommand _moveAddressUpCommand;

        private System.Windows.Input.ICommand _moveAddressDownCommand;

        private System.Windows.Input.ICommand _moveAddressDownParamaterCommand;

        private System.Windows.Input.ICommand _moveAddressUpParamaterCommand;

        #endregion Address

        #region Shipment

        private System.Windows.Input.ICommand _saveShipmentsCommand;

        private System.Windows.Input.ICommand _createSingleShipmentCommand;

        private System.Windows.Input.ICommand _autoDispatchCommand;

        private System.Windows.Input.ICommand _calculateResourcePricesCommand;

        private System.Windows.Input.ICommand _deleteShipmentCommand;

        private System.Windows.Input.ICommand _addShipmentCommand;

        private System.Windows.Input.ICommand _deleteTerminalCommand;

        #endregion Shipment

        private System.Windows.Input.ICommand _generateFreightBillNumberCommand;

        private System.Windows.Input.ICommand _createPackagesAndUpdatePackageIdsCommand;

        private System.Windows.Input.ICommand _calculateDistanceAndSetItToManualValueCommand;

        private System.Windows.Input.ICommand _loadPayerByPendingCustomerCodeCommand;

        private System.Windows.Input.ICommand _removeAddressCommand;

        #endregion Command Properties

        #region ListProperties

        #region SelectableItems (readonly)
        private FilteredList<CustomerProject, Model.Cache.CustomerProject> _customerProjects;
        private FilteredList<AccountingProject, Model.Cache.AccountingProject> _accountingProjects;
        private FilteredList<ConsignmentType> _consignmentTypes;
        private FilteredList<ProjectNumber, Model.Cache.ProjectNumber> _projectNumbers;


        #endregion SelectableItems

        #endregion ListProperties

        #region Implementation
        public EventHandler OrderSettingChange;
        #endregion Implementation

        #region Order Reception Data Provider
        private OrderReceptionRule.Origins? _firstOrigin;
        #endregion

        #region Timechanges
        private bool? _timeChangeQuestionAnsweredAs;
        #endregion Timechanges

        #region Checkin
        private string _headerText;
        #endregion

        #region Object Schedule
        private ObjectSchedule _objectSchedule;

        /// <summary>
        /// The schedule that repeats this delivery, if any; saved with the delivery when changed.
        /// </summary>
        public ObjectSchedule ObjectSchedule { get => _objectSchedule; set => _objectSchedule = value; }
        private bool _objectScheduledLoaded = false;

        #endregion Object Schedule
         
        #region PriceItems Summary Properties

        private decimal? _priceItemsSummaryTotalPrice;
        private decimal? _priceItemsSummaryTotalPriceResource;
        private decimal? _priceItemsSummaryTotalPriceDiff;
        private decimal? _priceItemsSummaryContractorExpectedCost;
        #endregion

        #region ZoomRect stuff

        private SimpleLocationRect? _zoomRect;

        private System.Windows.Input.ICommand _focusMapCommand;
        #endregion ZoomRect stuff

        #region IDisposable Support
        private bool disposedValue = false; // To detect redundant calls
        #endregion

        #region Price Time 
        private Cyritia.Main.Common.CacheItems.DataItems.PriceServiceTime _priceServiceTime;

        /// <summary>
        /// The service time rule of the price service type that best matches the order's addresses.
        /// </summary>
        public Cyritia.Main.Common.CacheItems.DataItems.PriceServiceTime PriceServiceTime
        {
            get { return _priceServiceTime; }
            set { if (_priceServiceTime != value) { _priceServiceTime = value; OnPropertyChanged(nameof(PriceServiceTime)); } }
        }

        #endregion
    }
}
