/*
 * Builds and initialises a Delivery order item and keeps a flat list that interleaves its
 * shipments with the terminal addresses they start or end at. One constructor takes every factory,
 * data source and helper, stores them in fields, creates the settings object, timer, price
 * container and the observable and owner-bound collections, subscribes to shipment changes, and
 * then records original values. The other constructor takes the same arguments plus OFF_Id, chains
 * to the first and sets OFF_Id only after all of that has run. After construction, any change to
 * the active shipments rebuilds the shipments-and-terminals list through
 * UpdateShipmentAndTerminalList, which raises one ShipmentsAndTerminals change notice per rebuild.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.GisProvider.Data;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Specialized;

namespace Cyritia.Main.Order.Data
{
    public partial class Delivery : OrderDataItem<Model.Order.Delivery>, IDisposable
    {
        /// <summary>
        /// Starts as CancellationToken.None, so nothing can cancel work that reads this token until
        /// a caller assigns a real one.
        /// </summary>
        public CancellationToken CancellationToken { get; set; } = CancellationToken.None;
        /// <summary>
        /// Today and Now are plain fields read from AdjustedTime once, when the object is created.
        /// They keep that moment for the life of the instance and do not advance unless code
        /// assigns them again.
        /// </summary>
        public DateTime Today = AdjustedTime.Time.Today;
        public DateTime Now = AdjustedTime.Time.Now;

        /// <summary>
        /// Both names start as empty strings rather than null, so code that reads them before they
        /// are loaded gets "" and not a null reference.
        /// </summary>
        private string _customerReferenceName = "";
        private string _customerProjectName = "";

        /// <summary>
        /// Readonly only fixes the list reference. Entries can still be added and removed, but the
        /// field is never swapped for a different list.
        /// </summary>
        private readonly List<HomeDeliveryInformation> _homeDeliveryInformationLogs = new List<HomeDeliveryInformation>();

        /// <summary>
        /// Each Delivery gets its own ManualInputCache at construction. Because it is a public
        /// field, outside code can replace it.
        /// </summary>
        public Cyritia.Main.Order.ResourceCrediting.ManualInputCache ManualInputCache = new Cyritia.Main.Order.ResourceCrediting.ManualInputCache();

        /// <summary>
        /// A new delivery starts in the NotCalculated price state.
        /// </summary>
        private PriceStates _priceState = PriceStates.NotCalculated;

        /// <summary>
        /// Keyed by an int. The get-only property keeps the same dictionary for the object's
        /// lifetime, and only its contents change.
        /// </summary>
        internal Dictionary<int, ConsignmentInformation> ConsignmentInformations { get; } = new Dictionary<int, ConsignmentInformation>();

        /// <summary>
        /// Maps each pending task type to a flag. It starts empty, so a task type with no entry has
        /// no recorded change.
        /// </summary>
        private Dictionary<PendingWorkerTimerTaskTypes , bool> _pendingWorkerTimerTasksChanges = new Dictionary<PendingWorkerTimerTaskTypes, bool>();

        /// <summary>
        /// The event starts unsignalled, so a waiter blocks until something calls Set. As an
        /// AutoResetEvent it releases only one waiter per Set and then resets itself.
        /// </summary>
        private readonly AutoResetEvent _pendingWorkerTaskEvent = new AutoResetEvent(false);

        /// <summary>
        /// Starts as an empty list, not null.
        /// </summary>
        private List<Toll> _tolls = new List<Toll>();

        /// <summary>
        /// Starts true and is internal, so other code in the same assembly can read and change it
        /// directly.
        /// </summary>
        internal bool _origDEL_ValidOrder = true;

        /// <summary>
        /// Starts true, so a new delivery is marked as needing its income and cost summary.
        /// </summary>
        private bool _summarizeIncomeAndCostNeeded = true;

        /// <summary>
        /// Holds int ids and starts empty.
        /// </summary>
        private List<int> _loadedREG_Ids = new List<int>();

        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        private string _shipmentsSupplierBillNumbers = "";

        /// <summary>
        /// Starts empty. Readonly keeps the list reference fixed while shipments are added to it or
        /// removed from it.
        /// </summary>
        private readonly List<Shipment> _shipmentsToNotify = new List<Shipment>();

        /// <summary>
        /// Has the same parameter list as the main constructor plus OFF_Id, and forwards every
        /// dependency to it unchanged.
        /// </summary>
        public Delivery(Common.CacheItems.SelectableItems.IStatusFactory statusFactory,
            Common.CacheItems.ImplementationV2.IListCollectionViewExFactory implementationV2ListCollectionViewExFactory,
            IManualAccountingRulesFilteredListFactory manualAccountingRulesFilteredListFactory,
            DispatchV2.Notification.IStatusNotificationFactory statusNotificationFactory,
            IDeliveryDimensionLogFactory deliveryDimensionLogFactory,
            Lists.IFreightBillScanListFactory freightBillScanListFactory,
            Lists.IPriceItemListFactory priceItemListFactory,
            Lists.IAddServiceListFactory addServiceListFactory,
            Lists.IShipmentListFactory listsShipmentListFactory,
            ITrackAndTraceLogFactory trackAndTraceLogFactory,
            IConsignmentAddressFactory consignmentAddressFactory,
            IHomeDeliveryInformationFactory homeDeliveryInformationFactory,
            IDeliveryCustomsInformationFactory deliveryCustomsInformationFactory,
            ScheduledObjects.IObjectScheduleFactory objectScheduleFactory,
            IDamageFactory dataDamageFactory,
            IGoodsItemFactory dataGoodsItemFactory,
            INotificationRequestSelectionFactory notificationRequestSelectionFactory,
            INotificationRequestFactory dataNotificationRequestFactory,
            AutoComplete.IAutoCompleteProviderCustomerFactory autoCompleteAutoCompleteProviderCustomerFactory,
            Common.CacheItems.ImplementationV2.IFilteredListFactory implementationV2FilteredListFactory,
            Common.CacheItems.Implementation.IFilteredListFactory implementationFilteredListFactory,
            IPackagePODFactory packagePODFactory,
            IPackageScanFactory dataPackageScanFactory,
            Report.IImageToPDFConverterFactory imageToPDFConverterFactory,
            Report.ICreatePdfReportFactory createPdfReportFactory,
            Report.IReportFactory reportReportFactory,
            IAddServiceFactory dataAddServiceFactory,
            IDeliveryLogFactory deliveryLogFactory,
            IConsignmentInformationFactory consignmentInformationFactory,
            IDangerousGoodsPackageFactory dangerousGoodsPackageFactory,
            CalculateWeights.ICollectionFreightFactory collectionFreightFactory,
            DispatchV2.Notification.ISubcontractorAlertNotificationFactory subcontractorAlertNotificationFactory,
            Common.MessageSenders.ISMSSenderFactory sMSSenderFactory,
            Report.ITextReportFactory textReportFactory,
            AutoDispatching.IAutoDispatchFactory autoDispatchFactory,
            IShipmentFactory dataShipmentFactory,
            Price.IPriceUtilFactory priceUtilFactory,
            IPriceItemFactory dataPriceItemFactory,
            Price.IResourcePriceFactory priceResourcePriceFactory,
            IResourceCreditingUnitFactory resourceCreditingUnitFactory,
            Price.ICustomerPriceFactory customerPriceFactory,
            IPriceListHelperFactory orderPriceListHelperFactory,
            Price.PriceContainers.IDeliveryPriceContainerFactory deliveryPriceContainerFactory,
            ISettingsFactory orderSettingsFactory,
            IQueryReplyFactory queryReplyFactory,
            IDeliveryQueryFactory deliveryQueryFactory,
            IPackageFactory dataOrderPackageFactory,
            ICollectionFreightItemFactory collectionFreightItemFactory,
            IDeliveryReceiptInformationFactory deliveryReceiptInformationFactory,
            IAddressFactory dataAddressFactory,
            IPODFactory dataPODFactory,
            Lists.IListBaseFactory listBaseFactory,
            Common.IObservableCollectionExFactory observableCollectionExFactory,
            IDeliveryFactory dataOrderDeliveryFactory,
            Server.Interfaces.Addresses.IAddress addressDataSource,
            ITrash trashDataSource,
            Server.Interfaces.Registers.IVehicle vehicleDataSource,
            Server.Interfaces.Dispatching.INotifications notificationsDataSource,
            IOrderDataStructure orderDataStructureDataSource,
            IOrder orderDataSource,
            Server.Interfaces.Economy.SupplierBills.IResourceCrediting resourceCreditingDataSource,
            Utility.ICyritiaLogger cyritiaLogger,
            ISystemUser systemUser,
            DispatchV2.Action.IShipmentAction shipmentAction,
            DispatchV2.Action.IDriverMessageAction driverMessageAction,
            Price.IPriceUtilHelper priceUtilHelper,
            IPriceListHelperTools priceListHelperTools,
            CalculateWeights.IWeightFactorCalculator weightFactorCalculator,
            Common.MessageSenders.IMailSender mailSender,
            Message.Server.Library.IMessageServiceV2 messageServer,
            Common.IGeoServiceAccess geoService,
            Common.ICache cache,
            Common.CacheItems.DataItems.IPriceServiceTimeHelper priceServiceTimeHelper,
            Common.IGlobalData globalData,
            IDeliveryHelper deliveryHelper,
            IConsignmentHelper consignmentHelper,
            IDangerousGoodsFactory dataDangerousGoodsFactory,
            IExternalCreditDataFactory externalCreditDataFactory,
            Main.Logic.ILogicClient logicClient,
            int OFF_Id) : this(statusFactory,
                implementationV2ListCollectionViewExFactory,
                manualAccountingRulesFilteredListFactory,
                statusNotificationFactory,
                deliveryDimensionLogFactory,
                freightBillScanListFactory,
                priceItemListFactory,
                addServiceListFactory,
                listsShipmentListFactory,
                trackAndTraceLogFactory,
                consignmentAddressFactory,
                homeDeliveryInformationFactory,
                deliveryCustomsInformationFactory,
                objectScheduleFactory,
                dataDamageFactory,
                dataGoodsItemFactory,
                notificationRequestSelectionFactory,
                dataNotificationRequestFactory,
                autoCompleteAutoCompleteProviderCustomerFactory,
                implementationV2FilteredListFactory,
                implementationFilteredListFactory,
                packagePODFactory,
                dataPackageScanFactory,
                imageToPDFConverterFactory,
                createPdfReportFactory,
                reportReportFactory,
                dataAddServiceFactory,
                deliveryLogFactory,
                consignmentInformationFactory,
                dangerousGoodsPackageFactory,
                collectionFreightFactory,
                subcontractorAlertNotificationFactory,
                sMSSenderFactory,
                textReportFactory,
                autoDispatchFactory,
                dataShipmentFactory,
                priceUtilFactory,
                dataPriceItemFactory,
                priceResourcePriceFactory,
                resourceCreditingUnitFactory,
                customerPriceFactory,
                orderPriceListHelperFactory,
                deliveryPriceContainerFactory,
                orderSettingsFactory,
                queryReplyFactory,
                deliveryQueryFactory,
                dataOrderPackageFactory,
                collectionFreightItemFactory,
                deliveryReceiptInformationFactory,
                dataAddressFactory,
                dataPODFactory,
                listBaseFactory,
                observableCollectionExFactory,
                dataOrderDeliveryFactory,
                addressDataSource,
                trashDataSource,
                vehicleDataSource,
                notificationsDataSource,
                orderDataStructureDataSource,
                orderDataSource,
                resourceCreditingDataSource,
                cyritiaLogger,
                systemUser,
                shipmentAction,
                driverMessageAction,
                priceUtilHelper,
                priceListHelperTools,
                weightFactorCalculator,
                mailSender,
                messageServer,
                geoService,
                cache,
                priceServiceTimeHelper,
                globalData,
                deliveryHelper,
                consignmentHelper,
                dataDangerousGoodsFactory,
                externalCreditDataFactory,
                logicClient)
        {
            // Runs only after the chained constructor has finished, so any code in that
            // constructor that reads OFF_Id sees its default value, not the one passed here. The
            // parameter has the same name as the member, so "this." is needed to assign the member
            // rather than the parameter.
            this.OFF_Id = OFF_Id;
        }

        /// <summary>
        /// Main constructor. The logger goes only to the base constructor, with null as its second
        /// argument, and is not stored in a field here. Field initializers such as Today, Now and
        /// the empty lists run before this body, and before the base constructor call, whichever
        /// constructor the caller uses.
        /// </summary>
        public Delivery(Common.CacheItems.SelectableItems.IStatusFactory statusFactory,
            Common.CacheItems.ImplementationV2.IListCollectionViewExFactory implementationV2ListCollectionViewExFactory,
            IManualAccountingRulesFilteredListFactory manualAccountingRulesFilteredListFactory,
            DispatchV2.Notification.IStatusNotificationFactory statusNotificationFactory,
            IDeliveryDimensionLogFactory deliveryDimensionLogFactory,
            Lists.IFreightBillScanListFactory freightBillScanListFactory,
            Lists.IPriceItemListFactory priceItemListFactory,
            Lists.IAddServiceListFactory addServiceListFactory,
            Lists.IShipmentListFactory listsShipmentListFactory,
            ITrackAndTraceLogFactory trackAndTraceLogFactory,
            IConsignmentAddressFactory consignmentAddressFactory,
            IHomeDeliveryInformationFactory homeDeliveryInformationFactory,
            IDeliveryCustomsInformationFactory deliveryCustomsInformationFactory,
            ScheduledObjects.IObjectScheduleFactory objectScheduleFactory,
            IDamageFactory dataDamageFactory,
            IGoodsItemFactory dataGoodsItemFactory,
            INotificationRequestSelectionFactory notificationRequestSelectionFactory,
            INotificationRequestFactory dataNotificationRequestFactory,
            AutoComplete.IAutoCompleteProviderCustomerFactory autoCompleteAutoCompleteProviderCustomerFactory,
            Common.CacheItems.ImplementationV2.IFilteredListFactory implementationV2FilteredListFactory,
            Common.CacheItems.Implementation.IFilteredListFactory implementationFilteredListFactory,
            IPackagePODFactory packagePODFactory,
            IPackageScanFactory dataPackageScanFactory,
            Report.IImageToPDFConverterFactory imageToPDFConverterFactory,
            Report.ICreatePdfReportFactory createPdfReportFactory,
            Report.IReportFactory reportReportFactory,
            IAddServiceFactory dataAddServiceFactory,
            IDeliveryLogFactory deliveryLogFactory,
            IConsignmentInformationFactory consignmentInformationFactory,
            IDangerousGoodsPackageFactory dangerousGoodsPackageFactory,
            CalculateWeights.ICollectionFreightFactory collectionFreightFactory,
            DispatchV2.Notification.ISubcontractorAlertNotificationFactory subcontractorAlertNotificationFactory,
            Common.MessageSenders.ISMSSenderFactory sMSSenderFactory,
            Report.ITextReportFactory textReportFactory,
            AutoDispatching.IAutoDispatchFactory autoDispatchFactory,
            IShipmentFactory dataShipmentFactory,
            Price.IPriceUtilFactory priceUtilFactory,
            IPriceItemFactory dataPriceItemFactory,
            Price.IResourcePriceFactory priceResourcePriceFactory,
            IResourceCreditingUnitFactory resourceCreditingUnitFactory,
            Price.ICustomerPriceFactory customerPriceFactory,
            IPriceListHelperFactory orderPriceListHelperFactory,
            Price.PriceContainers.IDeliveryPriceContainerFactory deliveryPriceContainerFactory,
            ISettingsFactory orderSettingsFactory,
            IQueryReplyFactory queryReplyFactory,
            IDeliveryQueryFactory deliveryQueryFactory,
            IPackageFactory dataOrderPackageFactory,
            ICollectionFreightItemFactory collectionFreightItemFactory,
            IDeliveryReceiptInformationFactory deliveryReceiptInformationFactory,
            IAddressFactory dataAddressFactory,
            IPODFactory dataPODFactory,
            Lists.IListBaseFactory listBaseFactory,
            Common.IObservableCollectionExFactory observableCollectionExFactory,
            IDeliveryFactory dataOrderDeliveryFactory,
            Server.Interfaces.Addresses.IAddress addressDataSource,
            ITrash trashDataSource,
            Server.Interfaces.Registers.IVehicle vehicleDataSource,
            Server.Interfaces.Dispatching.INotifications notificationsDataSource,
            IOrderDataStructure orderDataStructureDataSource,
            IOrder orderDataSource,
            Server.Interfaces.Economy.SupplierBills.IResourceCrediting resourceCreditingDataSource,
            Utility.ICyritiaLogger cyritiaLogger,
            ISystemUser systemUser,
            DispatchV2.Action.IShipmentAction shipmentAction,
            DispatchV2.Action.IDriverMessageAction driverMessageAction,
            Price.IPriceUtilHelper priceUtilHelper,
            IPriceListHelperTools priceListHelperTools,
            CalculateWeights.IWeightFactorCalculator weightFactorCalculator,
            Common.MessageSenders.IMailSender mailSender,
            Message.Server.Library.IMessageServiceV2 messageServer,
            Common.IGeoServiceAccess geoService,
            Common.ICache cache,
            Common.CacheItems.DataItems.IPriceServiceTimeHelper priceServiceTimeHelper,
            Common.IGlobalData globalData,
            IDeliveryHelper deliveryHelper,
            IConsignmentHelper consignmentHelper,
            IDangerousGoodsFactory dataDangerousGoodsFactory,
            IExternalCreditDataFactory externalCreditDataFactory,
            Main.Logic.ILogicClient logicClient) : base(cyritiaLogger, null)
        {
            // Every dependency is stored before any of them is used. Later steps in this
            // constructor call several of these factories, so they must be assigned first.
            _statusFactory = statusFactory;
            _implementationV2ListCollectionViewExFactory = implementationV2ListCollectionViewExFactory;
            _manualAccountingRulesFilteredListFactory = manualAccountingRulesFilteredListFactory;
            _statusNotificationFactory = statusNotificationFactory;
            _deliveryDimensionLogFactory = deliveryDimensionLogFactory;
            _freightBillScanListFactory = freightBillScanListFactory;
            _priceItemListFactory = priceItemListFactory;
            _addServiceListFactory = addServiceListFactory;
            _listsShipmentListFactory = listsShipmentListFactory;
            _trackAndTraceLogFactory = trackAndTraceLogFactory;
            _consignmentAddressFactory = consignmentAddressFactory;
            _homeDeliveryInformationFactory = homeDeliveryInformationFactory;
            _deliveryCustomsInformationFactory = deliveryCustomsInformationFactory;
            _objectScheduleFactory = objectScheduleFactory;
            _dataDamageFactory = dataDamageFactory;
            _dataGoodsItemFactory = dataGoodsItemFactory;
            _notificationRequestSelectionFactory = notificationRequestSelectionFactory;
            _dataNotificationRequestFactory = dataNotificationRequestFactory;
            _autoCompleteAutoCompleteProviderCustomerFactory = autoCompleteAutoCompleteProviderCustomerFactory;
            _implementationV2FilteredListFactory = implementationV2FilteredListFactory;
            _implementationFilteredListFactory = implementationFilteredListFactory;
            _packagePODFactory = packagePODFactory;
            _dataPackageScanFactory = dataPackageScanFactory;
            _imageToPDFConverterFactory = imageToPDFConverterFactory;
            _createPdfReportFactory = createPdfReportFactory;
            _reportReportFactory = reportReportFactory;
            _dataAddServiceFactory = dataAddServiceFactory;
            _deliveryLogFactory = deliveryLogFactory;
            _consignmentInformationFactory = consignmentInformationFactory;
            _dangerousGoodsPackageFactory = dangerousGoodsPackageFactory;
            _collectionFreightFactory = collectionFreightFactory;
            _subcontractorAlertNotificationFactory = subcontractorAlertNotificationFactory;
            _sMSSenderFactory = sMSSenderFactory;
            _textReportFactory = textReportFactory;
            _autoDispatchFactory = autoDispatchFactory;
            _dataShipmentFactory = dataShipmentFactory;
            _priceUtilFactory = priceUtilFactory;
            _dataPriceItemFactory = dataPriceItemFactory;
            _priceResourcePriceFactory = priceResourcePriceFactory;
            _resourceCreditingUnitFactory = resourceCreditingUnitFactory;
            _customerPriceFactory = customerPriceFactory;
            _orderPriceListHelperFactory = orderPriceListHelperFactory;
            _deliveryPriceContainerFactory = deliveryPriceContainerFactory;
            _orderSettingsFactory = orderSettingsFactory;
            _queryReplyFactory = queryReplyFactory;
            _deliveryQueryFactory = deliveryQueryFactory;
            _dataOrderPackageFactory = dataOrderPackageFactory;
            _collectionFreightItemFactory = collectionFreightItemFactory;
            _deliveryReceiptInformationFactory = deliveryReceiptInformationFactory;
            _dataAddressFactory = dataAddressFactory;
            _dataPODFactory = dataPODFactory;
            _listBaseFactory = listBaseFactory;
            _observableCollectionExFactory = observableCollectionExFactory;
            _dataOrderDeliveryFactory = dataOrderDeliveryFactory;
            _addressDataSource = addressDataSource;
            _trashDataSource = trashDataSource;
            _vehicleDataSource = vehicleDataSource;
            _notificationsDataSource = notificationsDataSource;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            _orderDataSource = orderDataSource;
            _resourceCreditingDataSource = resourceCreditingDataSource;
            _systemUser = systemUser;
            _shipmentAction = shipmentAction;
            _driverMessageAction = driverMessageAction;
            _priceUtilHelper = priceUtilHelper;
            _priceListHelperTools = priceListHelperTools;
            _weightFactorCalculator = weightFactorCalculator;
            _mailSender = mailSender;
            _messageServer = messageServer;
            _geoService = geoService;
            _cache = cache;
            _globalData = globalData;
            _deliveryHelper = deliveryHelper;
            _priceServiceTimeHelper = priceServiceTimeHelper;
            _consignmentHelper = consignmentHelper;
            _dataDangerousGoodsFactory = dataDangerousGoodsFactory;
            _externalCreditDataFactory = externalCreditDataFactory;

            _logicClient = logicClient;

            // Each delivery gets its own settings object from the factory. Subscribing to its
            // PropertyChanged event makes the settings object hold a reference back to this
            // delivery for as long as the handler stays attached.
            _settings = _orderSettingsFactory.Create();
            _settings.PropertyChanged += Settings_PropertyChanged;

            // These collections come from the observable-collection factory and are not tied to
            // this delivery as owner, unlike the list-base collections created further down.
            _shipmentsAndTerminals = _observableCollectionExFactory.Create<object>();
            _subOrdersConsolidation = _observableCollectionExFactory.Create<Delivery>();
            _collectionFreights = _observableCollectionExFactory.Create<CollectionFreightItem>();
            _subOrdersTrip = _observableCollectionExFactory.Create<Delivery>();
            _invoices = _observableCollectionExFactory.Create<DeliveryInvoiceInformation>();
            _salaries = _observableCollectionExFactory.Create<DeliverySalaryInformation>();
            _supplierBills = _observableCollectionExFactory.Create<DeliverySupplierBillInformation>();
            _receipts = _observableCollectionExFactory.Create<DeliveryReceiptInformation>();

            // Because AutoReset is false, Elapsed is raised once per Start, not repeatedly. The
            // timer is not started here and no Interval is set, so it keeps the
            // System.Timers.Timer default of 100 ms until code changes it.
            _timer = new System.Timers.Timer
            {
                AutoReset = false
            };
            // With no SynchronizingObject set, System.Timers.Timer raises Elapsed on a thread-pool
            // thread. The handler therefore does not run on the thread that created the delivery.
            _timer.Elapsed += _timer_Elapsed;

            // Collections based on orderlisttemplate
            _shipments = _listsShipmentListFactory.Create(this);
            // Each list-base collection gets this delivery as its owner, so all items in these
            // lists belong to this order.
            _addresses = _listBaseFactory.Create<Address>(this);
            _deliveryOptions = _listBaseFactory.Create<DeliveryDeliveryOption>(this);
            _addServices = _addServiceListFactory.Create(this);
            _expenses = _listBaseFactory.Create<Expense>(this);
            _directExpenses = _listBaseFactory.Create<DirectExpense>(this);
            // The price item list is built by its own factory and gets an extra true argument
            // besides the owner.
            _priceItems = _priceItemListFactory.Create(this, true);
            // Collections based on dispatchlisttemplate
            _deliveryCapacities = _listBaseFactory.Create<DeliveryCapacity>(this);
            _deliveryCorrections = _listBaseFactory.Create<DeliveryCorrection>(this);
            _deliveryProducts = _listBaseFactory.Create<DeliveryProduct>(this);
            _deliveryLooseItemBalances = _listBaseFactory.Create<DeliveryLooseItemBalance>(this);
            
            // Packages is the only list here created through the longer list-base overload. The
            // null and the four flags are passed as they stand, so its settings differ from the
            // other generic lists in this constructor.
            _packages = _listBaseFactory.Create<Package>(this, null, false, true, true, false);
            _loadCarriers = _listBaseFactory.Create<LoadCarrier>(this);
            _PODs = _listBaseFactory.Create<POD>(this);
            _dangerousGoods = _listBaseFactory.Create<DangerousGoods>(this);
            _notificationLog = _listBaseFactory.Create<NotificationLog>(this);
            _notificationRequests = _listBaseFactory.Create<NotificationRequest>(this);
            _damages = _listBaseFactory.Create<Damage>(this);
            _goodsItems = _listBaseFactory.Create<GoodsItem>(this);
            _attachments = _listBaseFactory.Create<Attachment>(this);
            _containers = _listBaseFactory.Create<ContainerItem>(this);
            // Freight bill scans use their own list factory rather than the generic list base.
            _freightBillScans = _freightBillScanListFactory.Create(this);

            // own Collections
            _subOrdersConsolidation = _observableCollectionExFactory.Create<Delivery>();
            _subOrdersTrip = _observableCollectionExFactory.Create<Delivery>();
            // Unlike the consolidation and trip sub-orders, collection-freight sub-orders are held
            // in an owner-bound list base with this delivery as owner.
            _subOrdersCollectionFreight = _listBaseFactory.Create<Delivery>(this);
            _deliveryLogs = _observableCollectionExFactory.Create<DeliveryLog>();
            _externalDataLogs = _observableCollectionExFactory.Create<ExternalDataLog>();
            _externalCreditDatas = _listBaseFactory.Create<ExternalCreditData>(this);
            _deliveryQueries = _listBaseFactory.Create<DeliveryQuery>(this);
            _queryReplies = _listBaseFactory.Create<QueryReply>(this);
            _deliveryDimensionLogs = _listBaseFactory.Create<DeliveryDimensionLog>(this);
            _deliveryRouteOptimizationLog = _listBaseFactory.Create<DeliveryRouteOptimizationLog>(this);
            _deliveryMergedExternalIds = _listBaseFactory.Create<DeliveryMergedExternalId>(this);
            _deliveryExternalFields = _listBaseFactory.Create<DeliveryExternalField>(this);
            // Starts as an empty observable collection of shipment sync actions.
            _unhandledShipmentSyncActions = _observableCollectionExFactory.Create<ShipmentSyncAction>();

            // The price container is created first and then linked back to this delivery, so the
            // container and the delivery refer to each other.
            _deliveryPrice = _deliveryPriceContainerFactory.Create();
            _deliveryPrice.Delivery = this;

            //Add listeners
            _shipments.ActiveItemsChanged += _shipments_ActiveItemsChanged;

            // Runs only after every collection, the timer and the price container exist. It runs
            // before the price list helper, the initial collection-freight item and the customs
            // information are set.
            SetOriginalValues();
            ClearReports();

            // The price list helper is created after _deliveryPrice is linked, so it is built
            // against a delivery whose price container is already in place.
            _priceListHelper = _orderPriceListHelperFactory.Create(this);
            // The collection-freight collection starts with one item created from (0, 0), not
            // empty. The item is added with a second argument of false.
            _collectionFreights.Add(_collectionFreightItemFactory.Create(0, 0), false);
            // Cleared explicitly at the end of construction, after SetOriginalValues and
            // ClearReports have run.
            _trailManuallySet = false;
            // Customs information is the last thing set up. It is created for this delivery with
            // null as its second argument.
            CustomsInformation = _deliveryCustomsInformationFactory.Create(this, null);
        }
        /// <summary>
        /// Subscribed to the shipment list in the constructor. Every change to the active shipments
        /// rebuilds the combined list at once, so that list follows the shipments without a
        /// separate refresh call.
        /// </summary>
        private void _shipments_ActiveItemsChanged(object sender, EventArgs e)
        {
            UpdateShipmentAndTerminalList();
        }

        /// <summary>
        /// Builds a flat sequence of each non-trashed shipment, in list order, with its terminal
        /// addresses around it. An address counts as a terminal when it is not null and its
        /// ADR_HUB_Id is not zero. A from-terminal goes before its shipment and a to-terminal goes
        /// after it.
        /// </summary>
        public void UpdateShipmentAndTerminalList()
        {
            // The new content is built in a local list first. _shipmentsAndTerminals is only
            // cleared and refilled once the whole sequence is ready.
            List<object> list = new List<object>();
            Address lastAdded = null;
            // While a shipment is being deleted, the rebuild is skipped. The existing list stays
            // as it was and no change notice is raised, so a later call has to bring it up to
            // date.
            if (_isDeletingShipment)
            {
                return;
            }
            foreach (Shipment shipment in Shipments)
            {

                // Trashed shipments add nothing to the list and do not reset lastAdded. A terminal
                // shared across a trashed shipment is therefore still treated as already added.
                if (!shipment.SHI_Trashed)
                {

                    Address terminalAddFrom = null;
                    Address terminalAddTo = null;

                    if (shipment.AddressFrom != null && shipment.AddressFrom.ADR_HUB_Id != 0)
                    {
                        terminalAddFrom = shipment.AddressFrom;
                    }

                    if (shipment.AddressTo != null && shipment.AddressTo.ADR_HUB_Id != 0)
                    {
                        terminalAddTo = shipment.AddressTo;
                    }
                    if (terminalAddFrom != null)
                    {
                        // This prevents a shared terminal from appearing twice. For example, if
                        // shipment A runs from an ordinary address to hub address T and shipment B
                        // runs from T onward, the result is [A, T, B] rather than [A, T, T, B].
                        // The check uses != on Address, so it matches only when the two addresses
                        // compare as equal under that operator.
                        if (terminalAddFrom != lastAdded)
                        {
                            list.Add(terminalAddFrom);
                        }
                    }

                    // Each non-trashed shipment is added whether or not it has any terminals. A
                    // shipment with neither terminal appears on its own.
                    list.Add(shipment);

                    if (terminalAddTo != null)
                    {
                        // A to-terminal is always added, because duplicates are only checked on
                        // the from side against the previous shipment's to-terminal.
                        list.Add(terminalAddTo);
                    }

                    // Set even when terminalAddTo is null, so a shipment without a to-terminal
                    // breaks the chain. If A ends at an ordinary address and B starts at hub T, T
                    // is added before B.
                    lastAdded = terminalAddTo;
                }
            }

            // The stored collection is cleared and refilled with the finished list. A single
            // ShipmentsAndTerminals change notice follows, after the refill, so listeners see the
            // complete new sequence.
            _shipmentsAndTerminals.Clear();
            _shipmentsAndTerminals.AddRange(list);
            OnPropertyChanged("ShipmentsAndTerminals");
        }
    }
}
