/*
 * Builds a new cache item object on request, choosing the concrete class from the generic type
 * argument and giving it the shared services its constructor needs. A caller asks Get<T>() for a
 * type. The method walks a chain of exact type comparisons, and the first match constructs a fresh
 * instance. Depending on the class, that instance receives the shared ICache, a settings data
 * source, the logger, the global data, or the Value of one of the lazily resolved factories. The
 * constructor only stores these dependencies, so each Lazy factory is first created when a branch
 * that needs it runs. A type with no branch ends in a NotImplementedException that names the type.
 */
using Cyritia.Main.Common.CacheItems.Data;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems;

/// <summary>
/// Implements ICacheItemsFactory with one generic method. Every field is readonly and is set once
/// in the constructor. Get&lt;T&gt;() keeps nothing between calls, so each call builds its result
/// only from T and these stored dependencies.
/// </summary>
public class CacheItemsFactory : ICacheItemsFactory
{
    /// <summary>
    /// Shared cache passed to the item constructors that take arguments. Every item built by one
    /// factory instance therefore refers to this same ICache object rather than getting a cache of
    /// its own.
    /// </summary>
    private readonly ICache _cache;
    /// <summary>
    /// Logger passed to the ChatGroup branch of Get&lt;T&gt;(). No other member of this class
    /// writes to it.
    /// </summary>
    private readonly ICyritiaLogger _cyritiaLogger;
    /// <summary>
    /// Settings data sources are held directly, not through Lazy, and go to the matching column
    /// control setting classes. The package source goes to PackageColumnControlSetting and
    /// PackageColumnControlOLD, the dangerous goods source to DangerousGoodsColumnControlSetting,
    /// the POD source to PodColumnControlSetting, and the price item source to
    /// PriceItemColumnControlSetting.
    /// </summary>
    private readonly IPackageSetting _packageSettingDataSource;
    private readonly IDangerousGoodsSetting _dangerousGoodsSettingDataSource;
    private readonly IPODSetting _podSettingDataSource;
    private readonly IPriceItemSetting _priceItemSettingDataSource;
    /// <summary>
    /// Global data handed to OrderTab and OrderTabRow. Both receive this same reference alongside
    /// the cache.
    /// </summary>
    private readonly IGlobalData _globalData;
    /// <summary>
    /// The remaining dependencies are wrapped in Lazy&lt;T&gt;, so creating the factory does not
    /// create them. Each is created on the first read of its Value, and later reads return that
    /// same object. A Get&lt;T&gt;() call for a type that needs none of them leaves them all
    /// uncreated.
    /// </summary>
    private readonly Lazy<IPriceServiceTimeHelper> _priceServiceTimeHelper;
    private readonly Lazy<IFormFlowInfoFactory> _formFlowInfoFactory;
    private readonly Lazy<IObservableCollectionExFactory> _observableCollectionExFactory;
    private readonly Lazy<IPriceListFactory> _priceListFactory;
    private readonly Lazy<IFilteredListFactory> _implementationV2FilteredListFactory;
    private readonly Lazy<IOrderTabRowSeparatorFactory> _orderTabRowSeparatorFactory;
    private readonly Lazy<IOrderTabItemSettingSeparatorFactory> _orderTabItemSettingSeparatorFactory;
    private readonly Lazy<IWeightCalculationFactory> _weightCalculationFactory;

    /// <summary>
    /// Stores each argument in its field without checking it. A null argument is kept as it is and
    /// only shows up when a branch that uses it runs. A null Lazy wrapper throws
    /// NullReferenceException when its Value is read, while a null cache or data source is passed
    /// on unchanged to the item constructor.
    /// </summary>
    public CacheItemsFactory(ICache cache, ICyritiaLogger cyritiaLogger,
        IPackageSetting packageSettingDataSource,
        IDangerousGoodsSetting dangerousGoodsSettingDataSource,
        IPODSetting podSettingDataSource,
        IPriceItemSetting priceItemSettingDataSource,
        IGlobalData globalData,
        Lazy<IPriceServiceTimeHelper> priceServiceTimeHelper,
        Lazy<IFormFlowInfoFactory> formFlowInfoFactory,
        Lazy<IObservableCollectionExFactory> observableCollectionExFactory,
        Lazy<IPriceListFactory> priceListFactory,
        Lazy<IFilteredListFactory> implementationV2FilteredListFactory,
        Lazy<IOrderTabRowSeparatorFactory> orderTabRowSeparatorFactory,
        Lazy<IOrderTabItemSettingSeparatorFactory> orderTabItemSettingSeparatorFactory,
        Lazy<IWeightCalculationFactory> weightCalculationFactory)
    {
        // Only assignments happen here, with no dependency read or called. Building the factory
        // therefore does no work beyond keeping references.
        _cache = cache;
        _cyritiaLogger = cyritiaLogger;
        _packageSettingDataSource = packageSettingDataSource;
        _dangerousGoodsSettingDataSource = dangerousGoodsSettingDataSource;
        _podSettingDataSource = podSettingDataSource;
        _priceItemSettingDataSource = priceItemSettingDataSource;
        _globalData = globalData;
        // The Lazy wrappers are stored as wrappers. Reading Value here instead would create every
        // one of those factories up front, even for callers that only ever ask for parameterless
        // items.
        _priceServiceTimeHelper = priceServiceTimeHelper;
        _formFlowInfoFactory = formFlowInfoFactory;
        _observableCollectionExFactory = observableCollectionExFactory;
        _priceListFactory = priceListFactory;
        _implementationV2FilteredListFactory = implementationV2FilteredListFactory;
        _orderTabRowSeparatorFactory = orderTabRowSeparatorFactory;
        _orderTabItemSettingSeparatorFactory = orderTabItemSettingSeparatorFactory;
        _weightCalculationFactory = weightCalculationFactory;
    }

    /// <summary>
    /// Returns a new instance of T on every call, and nothing is cached here. Two calls for the
    /// same type give two distinct objects, even when they share the same injected services. The
    /// match uses exact type equality, so a base class, an interface or a subclass of a listed type
    /// finds no branch and ends in the exception at the bottom. Branches are tested in source order
    /// and the first equal one returns, so a type listed twice would only ever reach its first
    /// branch.
    /// </summary>
    public T Get<T>()
    {
        // typeof(T) is read once into a local and then compared against each candidate in turn.
        // The cost of a lookup therefore grows with how far down the chain the requested type
        // sits.
        var type = typeof(T);
        // ObjectSchedule is the first branch tested and gets the shared cache. The double cast
        // (T)(object) is needed because the compiler cannot convert a concrete class directly to
        // the type parameter T. Going through object moves the check to run time, where it
        // succeeds because the comparison just above has confirmed that T is exactly this class.
        if (type == typeof(ObjectSchedule))
            return (T)(object)new ObjectSchedule(_cache);
        // Parameterless branches such as this one pass nothing from the factory. The new object
        // holds only what its own constructor sets up and receives no cache reference from here.
        if (type == typeof(ObjectScheduleBreak))
            return (T)(object)new ObjectScheduleBreak();
        if (type == typeof(Account))
            return (T)(object)new Account();
        if (type == typeof(AccountingProject))
            return (T)(object)new AccountingProject();
        if (type == typeof(AccountsReceivableGroup))
            return (T)(object)new AccountsReceivableGroup(_cache);
        if (type == typeof(ActiveDevice))
            return (T)(object)new ActiveDevice();
        if (type == typeof(AddressChainTimeSetting))
            return (T)(object)new AddressChainTimeSetting();
        if (type == typeof(AddressPositionAccuracy))
            return (T)(object)new AddressPositionAccuracy();
        if (type == typeof(AddressSetting))
            return (T)(object)new AddressSetting();
        if (type == typeof(ApiObject))
            return (T)(object)new ApiObject();
        if (type == typeof(ApplicationUser))
            return (T)(object)new ApplicationUser(_cache);
        if (type == typeof(Bank))
            return (T)(object)new Bank();
        if (type == typeof(BankAccount))
            return (T)(object)new BankAccount();
        if (type == typeof(BillAdditionImport))
            return (T)(object)new BillAdditionImport();
        if (type == typeof(BillAdditionImportFormat))
            return (T)(object)new BillAdditionImportFormat();
        if (type == typeof(BillAdditionType))
            return (T)(object)new BillAdditionType();
        if (type == typeof(BinaryDataProgram))
            return (T)(object)new BinaryDataProgram();
        if (type == typeof(CapacityType))
            return (T)(object)new CapacityType();
        if (type == typeof(ColorType))
            return (T)(object)new ColorType();
        if (type == typeof(CommissionAccountingType))
            return (T)(object)new CommissionAccountingType();
        if (type == typeof(ConsignmentCostSplit))
            return (T)(object)new ConsignmentCostSplit();
        if (type == typeof(Container))
            return (T)(object)new Container();
        if (type == typeof(CorrectionCommentType))
            return (T)(object)new CorrectionCommentType();
        // Country is one of many branches that pass only the cache. Whether a class takes the
        // cache is decided per branch, so adding a constructor parameter to an item class means
        // editing its branch here as well.
        if (type == typeof(Country))
            return (T)(object)new Country(_cache);
        if (type == typeof(Currency))
            return (T)(object)new Currency(_cache);
        if (type == typeof(CurrencyExtraGroup))
            return (T)(object)new CurrencyExtraGroup(_cache);
        if (type == typeof(CustomerCategory))
            return (T)(object)new CustomerCategory();
        if (type == typeof(CustomerCostPool))
            return (T)(object)new CustomerCostPool();
        if (type == typeof(CustomerDeliveryOption))
            return (T)(object)new CustomerDeliveryOption();
        if (type == typeof(CustomerExportSetting))
            return (T)(object)new CustomerExportSetting();
        if (type == typeof(CustomerImportSetting))
            return (T)(object)new CustomerImportSetting();
        if (type == typeof(CustomerInvoiceInterval))
            return (T)(object)new CustomerInvoiceInterval();
        if (type == typeof(CustomerProject))
            return (T)(object)new CustomerProject(_cache);
        if (type == typeof(CustomerReference))
            return (T)(object)new CustomerReference(_cache);
        if (type == typeof(CustomerStatisticalGroup))
            return (T)(object)new CustomerStatisticalGroup();
        if (type == typeof(DamageEvent))
            return (T)(object)new DamageEvent();
        if (type == typeof(DamageReason))
            return (T)(object)new DamageReason();
        if (type == typeof(DamageType))
            return (T)(object)new DamageType();
        if (type == typeof(DamageTypeEvent))
            return (T)(object)new DamageTypeEvent();
        if (type == typeof(DangerousGoodsColumnControl))
            return (T)(object)new DangerousGoodsColumnControl();
        if (type == typeof(DangerousGoodsSetting))
            return (T)(object)new DangerousGoodsSetting(_cache);
        if (type == typeof(DeliveryCreateType))
            return (T)(object)new DeliveryCreateType();
        if (type == typeof(DeliveryInvoiceStatus))
            return (T)(object)new DeliveryInvoiceStatus();
        if (type == typeof(DeliveryLifeCycle))
            return (T)(object)new DeliveryLifeCycle(_cache);
        if (type == typeof(DeliveryOption))
            return (T)(object)new DeliveryOption();
        if (type == typeof(DriverMessageStatus))
            return (T)(object)new DriverMessageStatus();
        if (type == typeof(EconomicUnit1))
            return (T)(object)new EconomicUnit1();
        if (type == typeof(EconomicUnit2))
            return (T)(object)new EconomicUnit2();
        if (type == typeof(EconomicUnit3))
            return (T)(object)new EconomicUnit3();
        if (type == typeof(EconomicUnit4))
            return (T)(object)new EconomicUnit4();
        if (type == typeof(EconomicUnit5))
            return (T)(object)new EconomicUnit5();
        if (type == typeof(EmissionFactor))
            return (T)(object)new EmissionFactor();
        if (type == typeof(Employee))
            return (T)(object)new Employee(_cache);
        if (type == typeof(EmployeeProgressiveTax))
            return (T)(object)new EmployeeProgressiveTax();
        if (type == typeof(ExternalDataApiQueryType))
            return (T)(object)new ExternalDataApiQueryType();
        if (type == typeof(ExternalDataTransfer))
            return (T)(object)new ExternalDataTransfer(_cache);
        if (type == typeof(FerryBooking))
            return (T)(object)new FerryBooking(_cache);
        if (type == typeof(FerryBookingResource))
            return (T)(object)new FerryBookingResource();
        if (type == typeof(FerryBookingStatus))
            return (T)(object)new FerryBookingStatus();
        if (type == typeof(FerryDeparture))
            return (T)(object)new FerryDeparture();
        // FileStorage is written with its namespace in both the comparison and the construction,
        // so both refer to the SelectableItems class. A same-named type from another namespace
        // would not be equal to it and would fall through to the exception.
        if (type == typeof(CacheItems.SelectableItems.FileStorage))
            return (T)(object)new CacheItems.SelectableItems.FileStorage();
        if (type == typeof(FileStorageFileType))
            return (T)(object)new FileStorageFileType();
        if (type == typeof(FileStorageType))
            return (T)(object)new FileStorageType();
        if (type == typeof(Form))
            return (T)(object)new Form();
        if (type == typeof(FormControl))
            return (T)(object)new FormControl();
        if (type == typeof(Fuel))
            return (T)(object)new Fuel();
        if (type == typeof(FuelExtraGroup))
            return (T)(object)new FuelExtraGroup(_cache);
        if (type == typeof(GeoZone))
            return (T)(object)new GeoZone(_cache);
        if (type == typeof(GeoZoneCollection))
            return (T)(object)new GeoZoneCollection();
        if (type == typeof(GISProvider))
            return (T)(object)new GISProvider();
        if (type == typeof(HomeDeliverySetting))
            return (T)(object)new HomeDeliverySetting(_cache);
        if (type == typeof(HomeDeliveryStatus))
            return (T)(object)new HomeDeliveryStatus();
        if (type == typeof(Hub))
            return (T)(object)new Hub(_cache);
        if (type == typeof(Image))
            return (T)(object)new Image();
        if (type == typeof(InterCompanyCode))
            return (T)(object)new InterCompanyCode();
        if (type == typeof(InternetOrderSetting))
            return (T)(object)new InternetOrderSetting();
        if (type == typeof(InvoiceAdminFeeGroup))
            return (T)(object)new InvoiceAdminFeeGroup();
        if (type == typeof(InvoiceExport))
            return (T)(object)new InvoiceExport();
        if (type == typeof(InvoiceExportCollectionSetting))
            return (T)(object)new InvoiceExportCollectionSetting();
        if (type == typeof(InvoiceExportMethod))
            return (T)(object)new InvoiceExportMethod();
        if (type == typeof(InvoiceInterestRate))
            return (T)(object)new InvoiceInterestRate();
        if (type == typeof(InvoiceItem))
            return (T)(object)new InvoiceItem();
        if (type == typeof(InvoiceNumberOrder))
            return (T)(object)new InvoiceNumberOrder();
        if (type == typeof(InvoiceNumberSeries))
            return (T)(object)new InvoiceNumberSeries();
        if (type == typeof(InvoicePaymentCondition))
            return (T)(object)new InvoicePaymentCondition();
        if (type == typeof(InvoiceTemplateScheme))
            return (T)(object)new InvoiceTemplateScheme();
        if (type == typeof(InvoiceType))
            return (T)(object)new InvoiceType();
        if (type == typeof(InvoicingMode))
            return (T)(object)new InvoicingMode();
        // LengthRuleSet is built with the cache, while LengthRule further down is parameterless.
        // Each is its own exact-match branch, so requesting one never produces the other.
        if (type == typeof(LengthRuleSet))
            return (T)(object)new LengthRuleSet(_cache);
        if (type == typeof(LooseItemType))
            return (T)(object)new LooseItemType();
        if (type == typeof(MasterResourceType))
            return (T)(object)new MasterResourceType();
        if (type == typeof(MaterialSite))
            return (T)(object)new MaterialSite();
        if (type == typeof(MaterialSitePriceCollectionCalculation))
            return (T)(object)new MaterialSitePriceCollectionCalculation(_cache);
        if (type == typeof(MessageGroup))
            return (T)(object)new MessageGroup();
        if (type == typeof(NotificationPreferenceSelection))
            return (T)(object)new NotificationPreferenceSelection(_cache);
        if (type == typeof(NotificationReceiver))
            return (T)(object)new NotificationReceiver();
        if (type == typeof(NotificationStatus))
            return (T)(object)new NotificationStatus();
        if (type == typeof(NotificationTrigger))
            return (T)(object)new NotificationTrigger();
        if (type == typeof(OCRNumberType))
            return (T)(object)new OCRNumberType();
        if (type == typeof(OrderCheckSettingSearch))
            return (T)(object)new OrderCheckSettingSearch();
        if (type == typeof(OrderConsolidationType))
            return (T)(object)new OrderConsolidationType();
        if (type == typeof(OrderServiceType))
            return (T)(object)new OrderServiceType();
        // OrderSetting reads the Value of two lazy factories. The first request for it creates the
        // form flow info factory and the observable collection factory, unless an earlier call
        // already did. Later OrderSetting requests reuse those same factory objects while still
        // building a new OrderSetting each time. The observable collection factory is also read by
        // the OrderTab branch, so the two branches share one instance.
        if (type == typeof(OrderSetting))
            return (T)(object)new OrderSetting(_formFlowInfoFactory.Value, _observableCollectionExFactory.Value,
                _cache);
        if (type == typeof(OrderTabItem))
            return (T)(object)new OrderTabItem();
        // PackageColumnControlSetting receives the package settings data source before the cache.
        // The argument order is fixed by that class's constructor, and this same source also goes
        // to PackageColumnControlOLD below.
        if (type == typeof(PackageColumnControlSetting))
            return (T)(object)new PackageColumnControlSetting(_packageSettingDataSource, _cache);
        if (type == typeof(PackageIdCalculation))
            return (T)(object)new PackageIdCalculation();
        if (type == typeof(PackageIdExtension))
            return (T)(object)new PackageIdExtension();
        if (type == typeof(PackageSetting))
            return (T)(object)new PackageSetting(_cache);
        if (type == typeof(Payer))
            return (T)(object)new Payer();
        if (type == typeof(PaymentImport))
            return (T)(object)new PaymentImport();
        if (type == typeof(PaymentImporter))
            return (T)(object)new PaymentImporter();
        if (type == typeof(PaymentOccasion))
            return (T)(object)new PaymentOccasion();
        if (type == typeof(PodColumnControl))
            return (T)(object)new PodColumnControl();
        if (type == typeof(PodSetting))
            return (T)(object)new PodSetting(_cache);
        if (type == typeof(PodTimeLimit))
            return (T)(object)new PodTimeLimit();
        if (type == typeof(PodType))
            return (T)(object)new PodType(_cache);
        if (type == typeof(PodTypeSpawn))
            return (T)(object)new PodTypeSpawn();
        if (type == typeof(PodTypeSpawnPackageCopyMode))
            return (T)(object)new PodTypeSpawnPackageCopyMode();
        if (type == typeof(PodTypeSpawnType))
            return (T)(object)new PodTypeSpawnType();
        if (type == typeof(PriceAddServiceType))
            return (T)(object)new PriceAddServiceType();
        if (type == typeof(PriceCollection))
            return (T)(object)new PriceCollection(_cache);
        if (type == typeof(PriceCollectionCalculation))
            return (T)(object)new PriceCollectionCalculation(_cache);
        if (type == typeof(PriceDimension))
            return (T)(object)new PriceDimension(_cache);
        // Example: the first Get<PriceList>() fails every earlier comparison, then matches here.
        // It reads _priceListFactory.Value, which creates the price list factory, and returns a
        // new PriceList. A second Get<PriceList>() reuses the same price list factory but returns
        // a different PriceList object.
        if (type == typeof(PriceList))
            return (T)(object)new PriceList(_priceListFactory.Value, _cache);
        if (type == typeof(PriceRoundingType))
            return (T)(object)new PriceRoundingType();
        // PriceServiceType receives the time helper's Value but gets the filtered list factory as
        // the Lazy wrapper itself, not its Value. This branch therefore creates the time helper if
        // needed but does not by itself force the filtered list factory to be created.
        if (type == typeof(PriceServiceType))
            return (T)(object)new PriceServiceType(_cache, _priceServiceTimeHelper.Value,
                _implementationV2FilteredListFactory);
        if (type == typeof(PriceServiceTypeDeliveryOption))
            return (T)(object)new PriceServiceTypeDeliveryOption();
        if (type == typeof(PriceVehicleType))
            return (T)(object)new PriceVehicleType(_cache);
        if (type == typeof(PriceZone))
            return (T)(object)new PriceZone(_cache);
        if (type == typeof(PriceZoneCollection))
            return (T)(object)new PriceZoneCollection(_cache);
        if (type == typeof(Product))
            return (T)(object)new Product(_cache);
        if (type == typeof(ProjectNumber))
            return (T)(object)new ProjectNumber();
        if (type == typeof(Query))
            return (T)(object)new Query();
        if (type == typeof(QuerySet))
            return (T)(object)new QuerySet();
        if (type == typeof(Region))
            return (T)(object)new Region(_cache);
        if (type == typeof(Report))
            return (T)(object)new Report();
        if (type == typeof(ReportObject))
            return (T)(object)new ReportObject();
        if (type == typeof(ResourcePriceAccess))
            return (T)(object)new ResourcePriceAccess();
        if (type == typeof(RoundingRuleSet))
            return (T)(object)new RoundingRuleSet(_cache);
        if (type == typeof(Route))
            return (T)(object)new Route(_cache);
        if (type == typeof(RouteGroup))
            return (T)(object)new RouteGroup();
        if (type == typeof(RouteOptimizerColumnControl))
            return (T)(object)new RouteOptimizerColumnControl();
        if (type == typeof(RouteOptimizerColumnControlSetting))
            return (T)(object)new RouteOptimizerColumnControlSetting(_cache);
        if (type == typeof(RouteOptimizerSetting))
            return (T)(object)new RouteOptimizerSetting(_cache);
        if (type == typeof(RouteType))
            return (T)(object)new RouteType();
        if (type == typeof(RoutingAttribute))
            return (T)(object)new RoutingAttribute();
        if (type == typeof(SalesLedgerExportTransform))
            return (T)(object)new SalesLedgerExportTransform();
        if (type == typeof(ServiceList))
            return (T)(object)new ServiceList();
        // ServiceTimeGroup reads the same lazy time helper as PriceServiceType. Whichever of the
        // two is requested first creates the helper, and the other then reuses that object.
        if (type == typeof(ServiceTimeGroup))
            return (T)(object)new ServiceTimeGroup(_cache, _priceServiceTimeHelper.Value);
        if (type == typeof(ShipmentSyncStatus))
            return (T)(object)new ShipmentSyncStatus();
        if (type == typeof(ShipmentType))
            return (T)(object)new ShipmentType();
        if (type == typeof(StateWindowColumn))
            return (T)(object)new StateWindowColumn();
        if (type == typeof(StateWindowFilter))
            return (T)(object)new StateWindowFilter();
        if (type == typeof(StateWindowPane))
            return (T)(object)new StateWindowPane();
        if (type == typeof(StateWindowSettings))
            return (T)(object)new StateWindowSettings();
        if (type == typeof(StateWindowWindow))
            return (T)(object)new StateWindowWindow(_cache);
        if (type == typeof(Status))
            return (T)(object)new Status();
        if (type == typeof(Subcontractor))
            return (T)(object)new Subcontractor(_cache);
        if (type == typeof(Supplier))
            return (T)(object)new Supplier(_cache);
        if (type == typeof(SupplierBillExport))
            return (T)(object)new SupplierBillExport();
        if (type == typeof(SupplierBillExportCollectionSetting))
            return (T)(object)new SupplierBillExportCollectionSetting();
        if (type == typeof(SupplierBillExportType))
            return (T)(object)new SupplierBillExportType();
        if (type == typeof(SupplierBillInterval))
            return (T)(object)new SupplierBillInterval();
        if (type == typeof(SupplierBillPeriod))
            return (T)(object)new SupplierBillPeriod();
        if (type == typeof(SupplierBillPeriodType))
            return (T)(object)new SupplierBillPeriodType();
        // SystemData is written with its namespace for the same reason as FileStorage. Only the
        // SelectableItems class matches this branch.
        if (type == typeof(CacheItems.SelectableItems.SystemData))
            return (T)(object)new CacheItems.SelectableItems.SystemData();
        if (type == typeof(TaxRate))
            return (T)(object)new TaxRate();
        if (type == typeof(Terminology))
            return (T)(object)new Terminology();
        if (type == typeof(TimeType))
            return (T)(object)new TimeType();
        if (type == typeof(Trail))
            return (T)(object)new Trail(_cache);
        if (type == typeof(Vehicle))
            return (T)(object)new Vehicle(_cache);
        if (type == typeof(VehicleType))
            return (T)(object)new VehicleType(_cache);
        if (type == typeof(WebStyleSheet))
            return (T)(object)new WebStyleSheet();
        // WeightCalculation reads the Value of the weight calculation factory, so that factory is
        // created on the first WeightCalculation request and shared by every later one.
        if (type == typeof(WeightCalculation))
            return (T)(object)new WeightCalculation(_weightCalculationFactory.Value, _cache);
        if (type == typeof(ZoneDirectionCode))
            return (T)(object)new ZoneDirectionCode();
        // The list does not follow one alphabetical order. It restarts at Customer here and again
        // at later points, and a few entries sit outside any run. Before adding a type, search the
        // whole method so it does not end up with a second, unreachable branch.
        if (type == typeof(Customer))
            return (T)(object)new Customer(_cache);
        if (type == typeof(CustomerOpeningHours))
            return (T)(object)new CustomerOpeningHours();
        if (type == typeof(CustomerPriceListAccess))
            return (T)(object)new CustomerPriceListAccess(_cache);
        if (type == typeof(DeliveryStatusInformation))
            return (T)(object)new DeliveryStatusInformation(_cache);
        if (type == typeof(Holiday))
            return (T)(object)new Holiday();
        if (type == typeof(NotificationPreference))
            return (T)(object)new NotificationPreference(_cache);
        if (type == typeof(OrderReceptionRule))
            return (T)(object)new OrderReceptionRule();
        if (type == typeof(PackageColumnControl))
            return (T)(object)new PackageColumnControl();
        if (type == typeof(PriceDiscount))
            return (T)(object)new PriceDiscount(_cache);
        if (type == typeof(PriceItemColumnControl))
            return (T)(object)new PriceItemColumnControl();
        if (type == typeof(PriceItemSetting))
            return (T)(object)new PriceItemSetting(_cache);
        if (type == typeof(PriceListServiceType))
            return (T)(object)new PriceListServiceType(_cache);
        if (type == typeof(PriceZoneGeoZone))
            return (T)(object)new PriceZoneGeoZone(_cache);
        if (type == typeof(RouteDeliveryOption))
            return (T)(object)new RouteDeliveryOption();
        if (type == typeof(UserOfficeSetting))
            return (T)(object)new UserOfficeSetting();
        // CompactCustomer and PriceItemColumnControlSetting sit between two alphabetical runs.
        // Their position changes only how many comparisons a request makes, not which object is
        // returned.
        if (type == typeof(CompactCustomer))
            return (T)(object)new CompactCustomer();
        // PriceItemColumnControlSetting gets the price item settings data source, in the same
        // argument order as the other column control settings: data source first, cache second.
        if (type == typeof(PriceItemColumnControlSetting))
            return (T)(object)new PriceItemColumnControlSetting(_priceItemSettingDataSource, _cache);
        // A further alphabetical run starts here. Its types are distinct from the earlier ones, so
        // they add new matches rather than overriding any branch above.
        if (type == typeof(AccountingRule))
            return (T)(object)new AccountingRule();
        if (type == typeof(AccountingRuleTarget))
            return (T)(object)new AccountingRuleTarget();
        if (type == typeof(AccountingScheme))
            return (T)(object)new AccountingScheme();
        if (type == typeof(AddressCountry))
            return (T)(object)new AddressCountry();
        if (type == typeof(AddressFormat))
            return (T)(object)new AddressFormat();
        if (type == typeof(AddressType))
            return (T)(object)new AddressType();
        if (type == typeof(AutoDispatchCostCalculationMethod))
            return (T)(object)new AutoDispatchCostCalculationMethod();
        // ChatGroup takes the logger first and the cache second.
        if (type == typeof(ChatGroup))
            return (T)(object)new ChatGroup(_cyritiaLogger, _cache);
        if (type == typeof(ChatGroupMember))
            return (T)(object)new ChatGroupMember();
        if (type == typeof(CheckDigitCalculation))
            return (T)(object)new CheckDigitCalculation();
        if (type == typeof(ConsignmentType))
            return (T)(object)new ConsignmentType();
        if (type == typeof(ConsignmentTypeAutoConsignmentColumnControlSetting))
            return (T)(object)new ConsignmentTypeAutoConsignmentColumnControlSetting();
        if (type == typeof(ContainerType))
            return (T)(object)new ContainerType();
        if (type == typeof(CorrectionType))
            return (T)(object)new CorrectionType();
        if (type == typeof(CostType))
            return (T)(object)new CostType();
        if (type == typeof(DamageEventReason))
            return (T)(object)new DamageEventReason();
        if (type == typeof(DateInterval))
            return (T)(object)new DateInterval();
        if (type == typeof(DeliveryOptionPrice))
            return (T)(object)new DeliveryOptionPrice();
        if (type == typeof(DesignShipmentProperty))
            return (T)(object)new DesignShipmentProperty();
        if (type == typeof(DispatchInputAction))
            return (T)(object)new DispatchInputAction();
        if (type == typeof(EmissionClass))
            return (T)(object)new EmissionClass();
        if (type == typeof(ExternalDataConverterFileType))
            return (T)(object)new ExternalDataConverterFileType();
        if (type == typeof(ExternalDataFixedFormat))
            return (T)(object)new ExternalDataFixedFormat();
        if (type == typeof(ExternalDataFixedFormatType))
            return (T)(object)new ExternalDataFixedFormatType();
        if (type == typeof(ExternalDataFormat))
            return (T)(object)new ExternalDataFormat();
        if (type == typeof(ExternalDataMessageType))
            return (T)(object)new ExternalDataMessageType();
        if (type == typeof(ExternalDataResponseType))
            return (T)(object)new ExternalDataResponseType();
        if (type == typeof(ExternalDataServicePoint))
            return (T)(object)new ExternalDataServicePoint();
        if (type == typeof(ExternalDataTextField))
            return (T)(object)new ExternalDataTextField();
        if (type == typeof(ExternalDataTransport))
            return (T)(object)new ExternalDataTransport();
        if (type == typeof(ExternalFileExtensionType))
            return (T)(object)new ExternalFileExtensionType();
        if (type == typeof(FreeTextMessageGroup))
            return (T)(object)new FreeTextMessageGroup();
        if (type == typeof(GeoZoneZipCode))
            return (T)(object)new GeoZoneZipCode();
        if (type == typeof(InternetOrderElement))
            return (T)(object)new InternetOrderElement();
        if (type == typeof(InternetOrderElementActive))
            return (T)(object)new InternetOrderElementActive();
        if (type == typeof(InternetOrderSearchColumnControl))
            return (T)(object)new InternetOrderSearchColumnControl();
        if (type == typeof(InternetOrderSearchColumnControlSetting))
            return (T)(object)new InternetOrderSearchColumnControlSetting();
        if (type == typeof(InvoiceAttachmentMethod))
            return (T)(object)new InvoiceAttachmentMethod();
        // InvoicePeriod is built with the cache, while InvoicePeriodType just below is
        // parameterless. Related names can still need different constructor arguments, so each
        // branch must match its own class.
        if (type == typeof(InvoicePeriod))
            return (T)(object)new InvoicePeriod(_cache);
        if (type == typeof(InvoicePeriodType))
            return (T)(object)new InvoicePeriodType();
        if (type == typeof(InvoiceReminderType))
            return (T)(object)new InvoiceReminderType();
        if (type == typeof(MessageType))
            return (T)(object)new MessageType();
        if (type == typeof(MobileDataSetting))
            return (T)(object)new MobileDataSetting();
        if (type == typeof(MobileDataSettingKey))
            return (T)(object)new MobileDataSettingKey();
        if (type == typeof(MobileDeviceType))
            return (T)(object)new MobileDeviceType();
        if (type == typeof(NotificationType))
            return (T)(object)new NotificationType();
        if (type == typeof(Office))
            return (T)(object)new Office(_cache);
        if (type == typeof(OrderAgreement))
            return (T)(object)new OrderAgreement();
        // The order check column control classes in this group are parameterless.
        // OrderCheckSettings, a few lines below, and OrderCheckColumnControlSetting, later in the
        // list, are separate branches that do receive the cache.
        if (type == typeof(OrderCheckAutoConsolidationColumnControlSetting))
            return (T)(object)new OrderCheckAutoConsolidationColumnControlSetting();
        if (type == typeof(OrderCheckColumnControl))
            return (T)(object)new OrderCheckColumnControl();
        if (type == typeof(OrderCheckColumnControlConsignment))
            return (T)(object)new OrderCheckColumnControlConsignment();
        if (type == typeof(OrderCheckColumnControlConsolidation))
            return (T)(object)new OrderCheckColumnControlConsolidation();
        if (type == typeof(OrderCheckColumnControlOrder))
            return (T)(object)new OrderCheckColumnControlOrder();
        if (type == typeof(OrderCheckColumnControlPriceItemCost))
            return (T)(object)new OrderCheckColumnControlPriceItemCost();
        if (type == typeof(OrderCheckColumnControlShipment))
            return (T)(object)new OrderCheckColumnControlShipment();
        if (type == typeof(OrderCheckSettings))
            return (T)(object)new OrderCheckSettings(_cache);
        if (type == typeof(PackageScanType))
            return (T)(object)new PackageScanType();
        if (type == typeof(PaymentImportFormat))
            return (T)(object)new PaymentImportFormat();
        if (type == typeof(PodEditorColumnControl))
            return (T)(object)new PodEditorColumnControl();
        if (type == typeof(PodEditorSettings))
            return (T)(object)new PodEditorSettings(_cache);
        if (type == typeof(PriceAccountingGroup))
            return (T)(object)new PriceAccountingGroup(_cache);
        if (type == typeof(PriceAccountingType))
            return (T)(object)new PriceAccountingType();
        if (type == typeof(PriceAddServicePrice))
            return (T)(object)new PriceAddServicePrice();
        if (type == typeof(PriceCalculationPossibility))
            return (T)(object)new PriceCalculationPossibility();
        if (type == typeof(PriceCountableUnit))
            return (T)(object)new PriceCountableUnit();
        if (type == typeof(PriceDistanceSummarising))
            return (T)(object)new PriceDistanceSummarising();
        if (type == typeof(PriceExpenseType))
            return (T)(object)new PriceExpenseType(_cache);
        if (type == typeof(PriceItemType))
            return (T)(object)new PriceItemType();
        if (type == typeof(PriceMode))
            return (T)(object)new PriceMode();
        if (type == typeof(PricePriceType))
            return (T)(object)new PricePriceType();
        if (type == typeof(PriceTimeSummarising))
            return (T)(object)new PriceTimeSummarising();
        if (type == typeof(PriceType))
            return (T)(object)new PriceType();
        if (type == typeof(PriceWeightDimension))
            return (T)(object)new PriceWeightDimension();
        if (type == typeof(PriceZoneZipCode))
            return (T)(object)new PriceZoneZipCode();
        if (type == typeof(ProductGroup))
            return (T)(object)new ProductGroup();
        if (type == typeof(ReportType))
            return (T)(object)new ReportType();
        if (type == typeof(ReportVersion))
            return (T)(object)new ReportVersion();
        if (type == typeof(ResourceCreditingStatus))
            return (T)(object)new ResourceCreditingStatus();
        if (type == typeof(ResourceCreditingUnitType))
            return (T)(object)new ResourceCreditingUnitType();
        if (type == typeof(ResourceLoan))
            return (T)(object)new ResourceLoan();
        if (type == typeof(ResourcePriceCopyMode))
            return (T)(object)new ResourcePriceCopyMode();
        if (type == typeof(ResourcePricingSetting))
            return (T)(object)new ResourcePricingSetting(_cache);
        if (type == typeof(RuralDistrict))
            return (T)(object)new RuralDistrict(_cache);
        if (type == typeof(RuralDistrictZipCode))
            return (T)(object)new RuralDistrictZipCode();
        if (type == typeof(SalaryAgreement))
            return (T)(object)new SalaryAgreement();
        if (type == typeof(ScheduleColumnControl))
            return (T)(object)new ScheduleColumnControl();
        if (type == typeof(ScheduleColumnControlSetting))
            return (T)(object)new ScheduleColumnControlSetting(_cache);
        if (type == typeof(ScheduleSetting))
            return (T)(object)new ScheduleSetting(_cache);
        if (type == typeof(ShipmentChangeElement))
            return (T)(object)new ShipmentChangeElement();
        if (type == typeof(SupplierBillSummaryExport))
            return (T)(object)new SupplierBillSummaryExport();
        if (type == typeof(Tariff))
            return (T)(object)new Tariff(_cache);
        if (type == typeof(TariffCollection))
            return (T)(object)new TariffCollection(_cache);
        if (type == typeof(TariffZoneCombination))
            return (T)(object)new TariffZoneCombination();
        if (type == typeof(TerminalPrintingPlace))
            return (T)(object)new TerminalPrintingPlace();
        if (type == typeof(TimeFailureReason))
            return (T)(object)new TimeFailureReason();
        if (type == typeof(TollAndEmissionVehicleType))
            return (T)(object)new TollAndEmissionVehicleType();
        if (type == typeof(TripCostGroup))
            return (T)(object)new TripCostGroup();
        if (type == typeof(TripStatus))
            return (T)(object)new TripStatus();
        if (type == typeof(VehicleInsulation))
            return (T)(object)new VehicleInsulation();
        if (type == typeof(VehicleTempMonitoring))
            return (T)(object)new VehicleTempMonitoring();
        if (type == typeof(WorkingSession))
            return (T)(object)new WorkingSession();
        if (type == typeof(WorkingSessionBreak))
            return (T)(object)new WorkingSessionBreak();
        if (type == typeof(WorkType))
            return (T)(object)new WorkType();
        if (type == typeof(ZipCodeSearchOption))
            return (T)(object)new ZipCodeSearchOption();
        // Another alphabetical run begins at AccessRight. Requests for types from here to the end
        // pass through every comparison above first.
        if (type == typeof(AccessRight))
            return (T)(object)new AccessRight();
        if (type == typeof(AccountsReceivable))
            return (T)(object)new AccountsReceivable(_cache);
        if (type == typeof(AddressFormatElement))
            return (T)(object)new AddressFormatElement();
        if (type == typeof(AutoTrailRule))
            return (T)(object)new AutoTrailRule(_cache);
        if (type == typeof(CurrencyExtraRate))
            return (T)(object)new CurrencyExtraRate(_cache);
        if (type == typeof(CurrencyExtraRateRule))
            return (T)(object)new CurrencyExtraRateRule();
        if (type == typeof(CurrencyRate))
            return (T)(object)new CurrencyRate();
        // DangerousGoodsColumnControlSetting gets the dangerous goods settings data source, again
        // with the source before the cache.
        if (type == typeof(DangerousGoodsColumnControlSetting))
            return (T)(object)new DangerousGoodsColumnControlSetting(_dangerousGoodsSettingDataSource, _cache);
        if (type == typeof(DeliveryValidNext))
            return (T)(object)new DeliveryValidNext(_cache);
        if (type == typeof(DesignShipmentSetting))
            return (T)(object)new DesignShipmentSetting();
        if (type == typeof(FormUserControl))
            return (T)(object)new FormUserControl();
        if (type == typeof(FreeTextMessageGroupResource))
            return (T)(object)new FreeTextMessageGroupResource();
        // FuelExtraRate gets the cache, while FuelExtraRateRule just below does not. The same
        // split appears for CurrencyExtraRate and CurrencyExtraRateRule a few lines above.
        if (type == typeof(FuelExtraRate))
            return (T)(object)new FuelExtraRate(_cache);
        if (type == typeof(FuelExtraRateRule))
            return (T)(object)new FuelExtraRateRule();
        if (type == typeof(HubOpeningHours))
            return (T)(object)new HubOpeningHours();
        if (type == typeof(LengthRule))
            return (T)(object)new LengthRule();
        if (type == typeof(OfficeReport))
            return (T)(object)new OfficeReport();
        if (type == typeof(OfficeResourcePricing))
            return (T)(object)new OfficeResourcePricing(_cache);
        if (type == typeof(OrderCheckColumnControlSetting))
            return (T)(object)new OrderCheckColumnControlSetting(_cache);
        // OrderTab reads the row separator factory and the observable collection factory, then
        // passes the global data and the cache. It shares the observable collection factory
        // instance with OrderSetting, so whichever of the two is requested first creates it.
        if (type == typeof(OrderTab))
            return (T)(object)new OrderTab(_orderTabRowSeparatorFactory.Value, _observableCollectionExFactory.Value,
                _globalData, _cache);
        if (type == typeof(OrderTabItemSetting))
            return (T)(object)new OrderTabItemSetting();
        // OrderTabRow uses the item setting separator factory, which is separate from OrderTab's
        // row separator factory. It receives the same global data and cache references as
        // OrderTab.
        if (type == typeof(OrderTabRow))
            return (T)(object)new OrderTabRow(_orderTabItemSettingSeparatorFactory.Value, _globalData, _cache);
        // PackageColumnControlOLD is its own branch, distinct from PackageColumnControl and
        // PackageColumnControlSetting. It is built with the same package settings data source and
        // cache as PackageColumnControlSetting.
        if (type == typeof(PackageColumnControlOLD))
            return (T)(object)new PackageColumnControlOLD(_packageSettingDataSource, _cache);
        // PodColumnControlSetting gets the POD settings data source.
        // PodEditorColumnControlSetting, on the next branch, receives only the cache.
        if (type == typeof(PodColumnControlSetting))
            return (T)(object)new PodColumnControlSetting(_podSettingDataSource, _cache);
        if (type == typeof(PodEditorColumnControlSetting))
            return (T)(object)new PodEditorColumnControlSetting(_cache);
        if (type == typeof(PriceAccountingAccount))
            return (T)(object)new PriceAccountingAccount();
        if (type == typeof(PriceCollectionCalculationSubItem))
            return (T)(object)new PriceCollectionCalculationSubItem();
        if (type == typeof(PriceCollectionMemberCalculation))
            return (T)(object)new PriceCollectionMemberCalculation();
        if (type == typeof(PriceCondition))
            return (T)(object)new PriceCondition();
        if (type == typeof(PriceListServiceTypeProduct))
            return (T)(object)new PriceListServiceTypeProduct();
        if (type == typeof(PriceServiceAddService))
            return (T)(object)new PriceServiceAddService();
        if (type == typeof(PriceServiceTimeServiceType))
            return (T)(object)new PriceServiceTimeServiceType();
        if (type == typeof(PriceServiceTimeTimeGroup))
            return (T)(object)new PriceServiceTimeTimeGroup();
        if (type == typeof(PriceServiceVehicleType))
            return (T)(object)new PriceServiceVehicleType();
        if (type == typeof(QuerySetQuery))
            return (T)(object)new QuerySetQuery();
        if (type == typeof(ResourcePriceServiceTypeFactor))
            return (T)(object)new ResourcePriceServiceTypeFactor();
        if (type == typeof(RouteRouteGroup))
            return (T)(object)new RouteRouteGroup();
        if (type == typeof(RouteServiceType))
            return (T)(object)new RouteServiceType();
        if (type == typeof(RouteStatusRule))
            return (T)(object)new RouteStatusRule();
        if (type == typeof(ServiceTimeServiceType))
            return (T)(object)new ServiceTimeServiceType();
        if (type == typeof(SubcontractorDeliveryOption))
            return (T)(object)new SubcontractorDeliveryOption();
        // The vehicle and vehicle type capacity and delivery option classes here all get the
        // cache. Their branches still differ only by the exact type compared.
        if (type == typeof(VehicleCapacity))
            return (T)(object)new VehicleCapacity(_cache);
        if (type == typeof(VehicleDeliveryOption))
            return (T)(object)new VehicleDeliveryOption(_cache);
        if (type == typeof(VehicleTypeCapacity))
            return (T)(object)new VehicleTypeCapacity(_cache);
        if (type == typeof(VehicleTypeDeliveryOption))
            return (T)(object)new VehicleTypeDeliveryOption(_cache);
        if (type == typeof(WeightRoundingRule))
            return (T)(object)new WeightRoundingRule();
        // RoadTollGrouping is the last branch, so a request for it runs through every earlier
        // comparison before matching. Moving often-requested types higher would shorten their
        // search without changing any result, as long as each type keeps a single branch.
        if (type == typeof(RoadTollGrouping))
            return (T)(object)new RoadTollGrouping();

        // Reached when no branch matched, for example Get<string>() or an item class that was
        // never given a branch. The message includes the full name of T, as in "Factory
        // implementation for: System.String". No fallback value is returned, so callers either get
        // a new object or this exception.
        throw new NotImplementedException($"Factory implementation for: {typeof(T).FullName}");
    }
}
