/*
 * Builds Delivery objects by holding every collaborator a Delivery needs and handing them over by
 * position to its constructor. Most collaborators arrive as Lazy<T>, so none of them is created
 * when the factory itself is built. Each Create call reads every Value, which creates the object
 * on the first call and returns that same instance on later calls, so all deliveries from one
 * factory share those instances. The order data structure instead comes through a Func that is
 * invoked once per Create. The factory passes itself into each Delivery, and the two Create
 * overloads differ only in the trailing OFF_Id argument.
 */
using System;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Order.Data.AutoComplete;
using Cyritia.Main.Order.DispatchV2.Action;
using Cyritia.Main.Order.DispatchV2.Notification;
using Cyritia.Main.Order.Lists;
using Cyritia.Main.Order.Price.PriceContainers;
using Cyritia.Main.Order.ScheduledObjects;
using Cyritia.Main.Report;
using Cyritia.Main.Order.Price;
using Cyritia.Main.Server.Interfaces.Addresses;
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.Server.Interfaces.Economy.SupplierBills;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Server.Interfaces.Registers;
using Cyritia.Main.Utility;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Message.Server.Library;
using Cyritia.Main.Logic;
using Cyritia.Main.Common.MessageSenders;
using Cyritia.Main.Order.CalculateWeights;
using Cyritia.Main.Order.AutoDispatching;

namespace Cyritia.Main.Order.Data
{
    /// <summary>
    /// Implements IDeliveryFactory with two Create overloads. Every field is readonly and assigned
    /// once in the constructor, so the factory's own references never change after construction;
    /// what changes across calls is only whether each Lazy has produced its value yet.
    /// </summary>
    public class DeliveryFactory : IDeliveryFactory
    {
        /// <summary>
        /// The Lazy wrappers from here down to the observable collection factory map one to one
        /// onto the leading constructor arguments of Delivery. Reading Value in Create is what
        /// creates them, so a failure while building any of them surfaces from Create rather than
        /// from this factory's constructor.
        /// </summary>
        private readonly Lazy<IStatusFactory> _statusFactory;
        /// <summary>
        /// Written with its full namespace, so the V2 list collection view factory is the one
        /// injected whatever the using directives bring into scope.
        /// </summary>
        private readonly Lazy<Cyritia.Main.Common.CacheItems.ImplementationV2.IListCollectionViewExFactory> _implementationV2ListCollectionViewExFactory;
        private readonly Lazy<IManualAccountingRulesFilteredListFactory> _manualAccountingRulesFilteredListFactory;
        private readonly Lazy<IStatusNotificationFactory> _statusNotificationFactory;
        private readonly Lazy<IDeliveryDimensionLogFactory> _deliveryDimensionLogFactory;
        private readonly Lazy<IFreightBillScanListFactory> _freightBillScanListFactory;
        private readonly Lazy<IPriceItemListFactory> _priceItemListFactory;
        private readonly Lazy<IAddServiceListFactory> _addServiceListFactory;
        /// <summary>
        /// The Lists prefix is resolved by searching outward from Cyritia.Main.Order.Data, so it
        /// names the shipment list factory interface in the Lists namespace reachable from there.
        /// </summary>
        private readonly Lazy<Lists.IShipmentListFactory> _listsShipmentListFactory;
        private readonly Lazy<ITrackAndTraceLogFactory> _trackAndTraceLogFactory;
        private readonly Lazy<IConsignmentAddressFactory> _consignmentAddressFactory;
        private readonly Lazy<IHomeDeliveryInformationFactory> _homeDeliveryInformationFactory;
        private readonly Lazy<IDeliveryCustomsInformationFactory> _deliveryCustomsInformationFactory;
        private readonly Lazy<IObjectScheduleFactory> _objectScheduleFactory;
        private readonly Lazy<IDamageFactory> _dataDamageFactory;
        private readonly Lazy<IGoodsItemFactory> _dataGoodsItemFactory;
        private readonly Lazy<INotificationRequestSelectionFactory> _notificationRequestSelectionFactory;
        private readonly Lazy<INotificationRequestFactory> _dataNotificationRequestFactory;
        private readonly Lazy<IAutoCompleteProviderCustomerFactory> _autoCompleteAutoCompleteProviderCustomerFactory;
        /// <summary>
        /// Both the Implementation and ImplementationV2 namespaces are imported, and each supplies
        /// an IFilteredListFactory, so the unqualified name would be ambiguous. The full names keep
        /// the two factories apart, and Create passes the V2 one before the older one, matching
        /// Delivery's parameter order.
        /// </summary>
        private readonly Lazy<Cyritia.Main.Common.CacheItems.ImplementationV2.IFilteredListFactory> _implementationV2FilteredListFactory;
        private readonly Lazy<Cyritia.Main.Common.CacheItems.Implementation.IFilteredListFactory> _implementationFilteredListFactory;
        private readonly Lazy<IPackagePODFactory> _packagePODFactory;
        private readonly Lazy<IPackageScanFactory> _dataPackageScanFactory;
        private readonly Lazy<IImageToPDFConverterFactory> _imageToPDFConverterFactory;
        private readonly Lazy<ICreatePdfReportFactory> _createPdfReportFactory;
        /// <summary>
        /// Qualified with the Report namespace so this field's type is that namespace's report
        /// factory; it reaches Delivery just after the PDF report factory.
        /// </summary>
        private readonly Lazy<Cyritia.Main.Report.IReportFactory> _reportReportFactory;
        private readonly Lazy<IAddServiceFactory> _dataAddServiceFactory;
        private readonly Lazy<IDeliveryLogFactory> _deliveryLogFactory;
        private readonly Lazy<IConsignmentInformationFactory> _consignmentInformationFactory;
        private readonly Lazy<IDangerousGoodsPackageFactory> _dangerousGoodsPackageFactory;
        private readonly Lazy<ICollectionFreightFactory> _collectionFreightFactory;
        private readonly Lazy<ISubcontractorAlertNotificationFactory> _subcontractorAlertNotificationFactory;
        private readonly Lazy<ISMSSenderFactory> _sMSSenderFactory;
        private readonly Lazy<ITextReportFactory> _textReportFactory;
        private readonly Lazy<IAutoDispatchFactory> _autoDispatchFactory;
        private readonly Lazy<IShipmentFactory> _dataShipmentFactory;
        private readonly Lazy<IPriceUtilFactory> _priceUtilFactory;
        private readonly Lazy<IPriceItemFactory> _dataPriceItemFactory;
        private readonly Lazy<IResourcePriceFactory> _priceResourcePriceFactory;
        private readonly Lazy<IResourceCreditingUnitFactory> _resourceCreditingUnitFactory;
        private readonly Lazy<ICustomerPriceFactory> _customerPriceFactory;
        private readonly Lazy<IPriceListHelperFactory> _orderPriceListHelperFactory;
        private readonly Lazy<IDeliveryPriceContainerFactory> _deliveryPriceContainerFactory;
        private readonly Lazy<ISettingsFactory> _orderSettingsFactory;
        private readonly Lazy<IQueryReplyFactory> _queryReplyFactory;
        private readonly Lazy<IDeliveryQueryFactory> _deliveryQueryFactory;
        private readonly Lazy<IPackageFactory> _dataOrderPackageFactory;
        private readonly Lazy<ICollectionFreightItemFactory> _collectionFreightItemFactory;
        private readonly Lazy<IDeliveryReceiptInformationFactory> _deliveryReceiptInformationFactory;
        private readonly Lazy<IAddressFactory> _dataAddressFactory;
        private readonly Lazy<IPODFactory> _dataPODFactory;
        private readonly Lazy<IListBaseFactory> _listBaseFactory;
        private readonly Lazy<IObservableCollectionExFactory> _observableCollectionExFactory;
        /// <summary>
        /// The references from here to the logger are held directly, not lazily. They must already
        /// exist when the factory is built, and every Delivery receives the very same objects.
        /// </summary>
        private readonly IAddress _addressDataSource;
        private readonly ITrash _trashDataSource;
        private readonly IVehicle _vehicleDataSource;
        private readonly INotifications _notificationsDataSource;
        /// <summary>
        /// A delegate rather than an instance: Create invokes it once per Delivery, so each
        /// Delivery gets whatever the delegate returns at that moment instead of one value fixed
        /// when the factory was built.
        /// </summary>
        private readonly Func<IOrderDataStructure> _orderDataStructureDataSource;
        /// <summary>
        /// Fully qualified to fix the Orders interface namespace; the same reference is passed
        /// unchanged to every Delivery.
        /// </summary>
        private readonly Cyritia.Main.Server.Interfaces.Orders.IOrder _orderDataSource;
        private readonly IResourceCrediting _resourceCreditingDataSource;
        private readonly ICyritiaLogger _cyritiaLogger;
        /// <summary>
        /// From here on, Lazy and direct dependencies are interleaved. The Lazy ones are created on
        /// the first Create and then reused, while the direct ones, such as the message service,
        /// geo service, cache and global data, are shared from the start.
        /// </summary>
        private readonly Lazy<ISystemUser> _systemUser;
        private readonly Lazy<IShipmentAction> _shipmentAction;
        private readonly Lazy<IDriverMessageAction> _driverMessageAction;
        private readonly Lazy<IPriceUtilHelper> _priceUtilHelper;
        private readonly Lazy<IPriceListHelperTools> _priceListHelperTools;
        private readonly Lazy<IWeightFactorCalculator> _weightFactorCalculator;
        private readonly Lazy<IMailSender> _mailSender;
        private readonly IMessageServiceV2 _messageServer;
        private readonly IGeoServiceAccess _geoService;
        private readonly ICache _cache;
        private readonly IGlobalData _globalData;
        private readonly Lazy<IDeliveryHelper> _deliveryHelper;
        /// <summary>
        /// Held directly. Create passes _priceServiceTimeHelper before _globalData, following the
        /// Delivery constructor's parameter order rather than the order in which these fields are
        /// declared.
        /// </summary>
        private readonly IPriceServiceTimeHelper _priceServiceTimeHelper;
        private readonly IConsignmentHelper _consignmentHelper;
        /// <summary>
        /// Two further Lazy factories. In Create they come right after the consignment helper and
        /// just before the logic client.
        /// </summary>
        private readonly Lazy<IDangerousGoodsFactory> _dataDangerousGoodsFactory;
        private readonly Lazy<IExternalCreditDataFactory> _externalCreditDataFactory;
        /// <summary>
        /// Last stored dependency. It is the final argument of the parameterless Create and sits
        /// just before OFF_Id in the other overload.
        /// </summary>
        private readonly ILogicClient _logicClient;

        /// <summary>
        /// Only stores the arguments: it resolves no Lazy, invokes no delegate and checks nothing
        /// for null. A null dependency therefore passes through unnoticed here, and anything it
        /// causes shows up only when Create runs.
        /// </summary>
        public DeliveryFactory(Lazy<IStatusFactory> statusFactory, Lazy<Cyritia.Main.Common.CacheItems.ImplementationV2.IListCollectionViewExFactory> implementationV2ListCollectionViewExFactory, Lazy<IManualAccountingRulesFilteredListFactory> manualAccountingRulesFilteredListFactory, Lazy<IStatusNotificationFactory> statusNotificationFactory, Lazy<IDeliveryDimensionLogFactory> deliveryDimensionLogFactory, Lazy<IFreightBillScanListFactory> freightBillScanListFactory, Lazy<IPriceItemListFactory> priceItemListFactory, Lazy<IAddServiceListFactory> addServiceListFactory, Lazy<Lists.IShipmentListFactory> listsShipmentListFactory, Lazy<ITrackAndTraceLogFactory> trackAndTraceLogFactory, Lazy<IConsignmentAddressFactory> consignmentAddressFactory, Lazy<IHomeDeliveryInformationFactory> homeDeliveryInformationFactory, Lazy<IDeliveryCustomsInformationFactory> deliveryCustomsInformationFactory, Lazy<IObjectScheduleFactory> objectScheduleFactory, Lazy<IDamageFactory> dataDamageFactory, Lazy<IGoodsItemFactory> dataGoodsItemFactory, Lazy<INotificationRequestSelectionFactory> notificationRequestSelectionFactory, Lazy<INotificationRequestFactory> dataNotificationRequestFactory, Lazy<IAutoCompleteProviderCustomerFactory> autoCompleteAutoCompleteProviderCustomerFactory, Lazy<Cyritia.Main.Common.CacheItems.ImplementationV2.IFilteredListFactory> implementationV2FilteredListFactory, Lazy<Cyritia.Main.Common.CacheItems.Implementation.IFilteredListFactory> implementationFilteredListFactory, Lazy<IPackagePODFactory> packagePODFactory, Lazy<IPackageScanFactory> dataPackageScanFactory, Lazy<IImageToPDFConverterFactory> imageToPDFConverterFactory, Lazy<ICreatePdfReportFactory> createPdfReportFactory, Lazy<Cyritia.Main.Report.IReportFactory> reportReportFactory, Lazy<IAddServiceFactory> dataAddServiceFactory, Lazy<IDeliveryLogFactory> deliveryLogFactory, Lazy<IConsignmentInformationFactory> consignmentInformationFactory, Lazy<IDangerousGoodsPackageFactory> dangerousGoodsPackageFactory, Lazy<ICollectionFreightFactory> collectionFreightFactory, Lazy<ISubcontractorAlertNotificationFactory> subcontractorAlertNotificationFactory, Lazy<ISMSSenderFactory> sMSSenderFactory, Lazy<ITextReportFactory> textReportFactory, Lazy<IAutoDispatchFactory> autoDispatchFactory, Lazy<IShipmentFactory> dataShipmentFactory, Lazy<IPriceUtilFactory> priceUtilFactory, Lazy<IPriceItemFactory> dataPriceItemFactory, Lazy<IResourcePriceFactory> priceResourcePriceFactory, Lazy<IResourceCreditingUnitFactory> resourceCreditingUnitFactory, Lazy<ICustomerPriceFactory> customerPriceFactory, Lazy<IPriceListHelperFactory> orderPriceListHelperFactory, Lazy<IDeliveryPriceContainerFactory> deliveryPriceContainerFactory, Lazy<ISettingsFactory> orderSettingsFactory, Lazy<IQueryReplyFactory> queryReplyFactory, Lazy<IDeliveryQueryFactory> deliveryQueryFactory, Lazy<IPackageFactory> dataOrderPackageFactory, Lazy<ICollectionFreightItemFactory> collectionFreightItemFactory, Lazy<IDeliveryReceiptInformationFactory> deliveryReceiptInformationFactory, Lazy<IAddressFactory> dataAddressFactory, Lazy<IPODFactory> dataPODFactory, Lazy<IListBaseFactory> listBaseFactory, Lazy<IObservableCollectionExFactory> observableCollectionExFactory, IAddress addressDataSource, ITrash trashDataSource, IVehicle vehicleDataSource, INotifications notificationsDataSource, Func<IOrderDataStructure> orderDataStructureDataSource, Cyritia.Main.Server.Interfaces.Orders.IOrder orderDataSource, IResourceCrediting resourceCreditingDataSource, ICyritiaLogger cyritiaLogger, Lazy<ISystemUser> systemUser, Lazy<IShipmentAction> shipmentAction, Lazy<IDriverMessageAction> driverMessageAction, Lazy<IPriceUtilHelper> priceUtilHelper, Lazy<IPriceListHelperTools> priceListHelperTools, Lazy<IWeightFactorCalculator> weightFactorCalculator, Lazy<IMailSender> mailSender, IMessageServiceV2 messageServer, IGeoServiceAccess geoService, ICache cache, IGlobalData globalData, Lazy<IDeliveryHelper> deliveryHelper, IPriceServiceTimeHelper priceServiceTimeHelper, IConsignmentHelper consignmentHelper, Lazy<IDangerousGoodsFactory> dataDangerousGoodsFactory, Lazy<IExternalCreditDataFactory> externalCreditDataFactory, ILogicClient logicClient)
        {
            // Assignments follow the parameter order one to one. Whenever a dependency is added or
            // removed, this list, the field list and both Create argument lists all have to change
            // together.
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
            // From here the constructor stores the direct references that every Delivery will
            // share as they are.
            _addressDataSource = addressDataSource;
            _trashDataSource = trashDataSource;
            _vehicleDataSource = vehicleDataSource;
            _notificationsDataSource = notificationsDataSource;
            // Stores the delegate itself without calling it, so no order data structure is
            // requested until the first Create.
            _orderDataStructureDataSource = orderDataStructureDataSource;
            _orderDataSource = orderDataSource;
            _resourceCreditingDataSource = resourceCreditingDataSource;
            _cyritiaLogger = cyritiaLogger;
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

        }

        /// <summary>
        /// Identical to the parameterless overload except that OFF_Id is forwarded as the final
        /// argument. The value is not checked here, so zero or a negative number reaches Delivery
        /// unchanged.
        /// </summary>
        public Delivery Create(int OFF_Id)
        {
            // Arguments are positional and must match Delivery's constructor exactly, including
            // this passed as the factory argument right after the observable collection factory,
            // which gives each Delivery a reference to this same factory. Example: the first call
            // reads all 63 Lazy values and creates each one; a second call reads them again and
            // gets the same 63 instances, but calls the order data structure delegate a second
            // time.
            return new Delivery(_statusFactory.Value, _implementationV2ListCollectionViewExFactory.Value, _manualAccountingRulesFilteredListFactory.Value, _statusNotificationFactory.Value, _deliveryDimensionLogFactory.Value, _freightBillScanListFactory.Value, _priceItemListFactory.Value, _addServiceListFactory.Value, _listsShipmentListFactory.Value, _trackAndTraceLogFactory.Value, _consignmentAddressFactory.Value, _homeDeliveryInformationFactory.Value, _deliveryCustomsInformationFactory.Value, _objectScheduleFactory.Value, _dataDamageFactory.Value, _dataGoodsItemFactory.Value, _notificationRequestSelectionFactory.Value, _dataNotificationRequestFactory.Value, _autoCompleteAutoCompleteProviderCustomerFactory.Value, _implementationV2FilteredListFactory.Value, _implementationFilteredListFactory.Value, _packagePODFactory.Value, _dataPackageScanFactory.Value, _imageToPDFConverterFactory.Value, _createPdfReportFactory.Value, _reportReportFactory.Value, _dataAddServiceFactory.Value, _deliveryLogFactory.Value, _consignmentInformationFactory.Value, _dangerousGoodsPackageFactory.Value, _collectionFreightFactory.Value, _subcontractorAlertNotificationFactory.Value, _sMSSenderFactory.Value, _textReportFactory.Value, _autoDispatchFactory.Value, _dataShipmentFactory.Value, _priceUtilFactory.Value, _dataPriceItemFactory.Value, _priceResourcePriceFactory.Value, _resourceCreditingUnitFactory.Value, _customerPriceFactory.Value, _orderPriceListHelperFactory.Value, _deliveryPriceContainerFactory.Value, _orderSettingsFactory.Value, _queryReplyFactory.Value, _deliveryQueryFactory.Value, _dataOrderPackageFactory.Value, _collectionFreightItemFactory.Value, _deliveryReceiptInformationFactory.Value, _dataAddressFactory.Value, _dataPODFactory.Value, _listBaseFactory.Value, _observableCollectionExFactory.Value, this, _addressDataSource, _trashDataSource, _vehicleDataSource, _notificationsDataSource, _orderDataStructureDataSource(), _orderDataSource, _resourceCreditingDataSource, _cyritiaLogger, _systemUser.Value, _shipmentAction.Value, _driverMessageAction.Value, _priceUtilHelper.Value, _priceListHelperTools.Value, _weightFactorCalculator.Value, _mailSender.Value, _messageServer, _geoService, _cache, _priceServiceTimeHelper, _globalData, _deliveryHelper.Value, _consignmentHelper, _dataDangerousGoodsFactory.Value, _externalCreditDataFactory.Value, _logicClient, OFF_Id);
        }

        /// <summary>
        /// Builds a Delivery with no OFF_Id and otherwise the same arguments. Any edit to one
        /// overload's argument list has to be mirrored in the other.
        /// </summary>
        public Delivery Create()
        {
            // Same argument sequence as the overload above, minus OFF_Id. The delegate call here
            // is a separate invocation from any earlier Create, and the Lazy values read here are
            // the ones earlier calls already created.
            return new Delivery(_statusFactory.Value, _implementationV2ListCollectionViewExFactory.Value, _manualAccountingRulesFilteredListFactory.Value, _statusNotificationFactory.Value, _deliveryDimensionLogFactory.Value, _freightBillScanListFactory.Value, _priceItemListFactory.Value, _addServiceListFactory.Value, _listsShipmentListFactory.Value, _trackAndTraceLogFactory.Value, _consignmentAddressFactory.Value, _homeDeliveryInformationFactory.Value, _deliveryCustomsInformationFactory.Value, _objectScheduleFactory.Value, _dataDamageFactory.Value, _dataGoodsItemFactory.Value, _notificationRequestSelectionFactory.Value, _dataNotificationRequestFactory.Value, _autoCompleteAutoCompleteProviderCustomerFactory.Value, _implementationV2FilteredListFactory.Value, _implementationFilteredListFactory.Value, _packagePODFactory.Value, _dataPackageScanFactory.Value, _imageToPDFConverterFactory.Value, _createPdfReportFactory.Value, _reportReportFactory.Value, _dataAddServiceFactory.Value, _deliveryLogFactory.Value, _consignmentInformationFactory.Value, _dangerousGoodsPackageFactory.Value, _collectionFreightFactory.Value, _subcontractorAlertNotificationFactory.Value, _sMSSenderFactory.Value, _textReportFactory.Value, _autoDispatchFactory.Value, _dataShipmentFactory.Value, _priceUtilFactory.Value, _dataPriceItemFactory.Value, _priceResourcePriceFactory.Value, _resourceCreditingUnitFactory.Value, _customerPriceFactory.Value, _orderPriceListHelperFactory.Value, _deliveryPriceContainerFactory.Value, _orderSettingsFactory.Value, _queryReplyFactory.Value, _deliveryQueryFactory.Value, _dataOrderPackageFactory.Value, _collectionFreightItemFactory.Value, _deliveryReceiptInformationFactory.Value, _dataAddressFactory.Value, _dataPODFactory.Value, _listBaseFactory.Value, _observableCollectionExFactory.Value, this, _addressDataSource, _trashDataSource, _vehicleDataSource, _notificationsDataSource, _orderDataStructureDataSource(), _orderDataSource, _resourceCreditingDataSource, _cyritiaLogger, _systemUser.Value, _shipmentAction.Value, _driverMessageAction.Value, _priceUtilHelper.Value, _priceListHelperTools.Value, _weightFactorCalculator.Value, _mailSender.Value, _messageServer, _geoService, _cache, _priceServiceTimeHelper, _globalData, _deliveryHelper.Value, _consignmentHelper, _dataDangerousGoodsFactory.Value, _externalCreditDataFactory.Value, _logicClient);
        }
    }
}
