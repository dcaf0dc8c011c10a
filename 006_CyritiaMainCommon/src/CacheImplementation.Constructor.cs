/*
 * Builds the complete cache in one constructor. It keeps the injected factories and services in
 * fields, then asks those factories for a cache list for each kind of cached item, each tied to a
 * DataTypes value and often to a load type. Each factory call except the address zone one receives
 * this cache and the message service, so lists and cache refer to each other from the start. Some
 * properties are CacheFilter views over a list created earlier, and two helpers receive the cache
 * while it is still half built. The body reads the factory fields and earlier properties, so the
 * order of assignments matters.
 */
using System.Linq;
using Cyritia.Main;
using Cyritia.Main.Utility;
using Cyritia.Main.Model;
using Cyritia.Main.Common.CacheItems;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Message.Server.Library;
using Cyritia.Main.GisProvider;
using DataTypes = Cyritia.Main.Model.RefreshDataMessage.DataTypes;


/// Class that gives access to the cache


namespace Cyritia.Main.Common
{
    using Cyritia.Main.Common.CacheItems.DataItems;
    using Cyritia.Main.Common.CacheItems.ImplementationV2;
    using Cyritia.Main.Common.CacheItems.SelectableItems;
    public partial class CacheImplementation: ICache
    {
        /// <summary>
        /// All twelve dependencies arrive here. Two parameters share the simple type name
        /// ICacheItemListFactory and differ only by namespace. implementationCacheItemListFactory
        /// builds the lists that take one item type argument, and
        /// implementationV2CacheItemListFactory builds those that take three. When a list is added,
        /// the chosen factory decides both the generic arity and how the load type argument is
        /// written. No argument is checked for null before the body starts calling Create on the
        /// stored factory fields.
        /// </summary>
        public CacheImplementation(ICacheItemList2Factory cacheItemList2Factory, 
            IAddressFormatElementCacheItemListFactory addressFormatElementCacheItemListFactory, 
            IOfficeReportCacheItemListFactory officeReportCacheItemListFactory,
            Cyritia.Main.Common.CacheItems.Implementation.ICacheItemListFactory implementationCacheItemListFactory,
            Cyritia.Main.Common.CacheItems.ImplementationV2.ICacheItemListFactory implementationV2CacheItemListFactory,
            IAddressZoneCacheFactory addressZoneCacheFactory,
            IAccessRightCacheItemListFactory accessRightCacheItemListFactory,
            IOfficeCacheItemListFactory officeCacheItemListFactory,
            IMessageServiceV2 messageService,
            Cyritia.Main.Server.Interfaces.ICache cacheDataSource,
            IGeoServiceAccess geoServiceAccess,
            ICyritiaLogger cyritiaLogger)
        {
            // These field assignments must stay ahead of every list below, because the body calls
            // Create on the fields rather than on the parameters. A list created before its
            // factory field is set would call Create on null. Most of the factories stored here
            // serve very few lists. The address format element, office report, access right,
            // office and address zone factories are each used once, and cacheItemList2Factory is
            // used only for MobileDataSettings.
            _cacheItemList2Factory = cacheItemList2Factory;
            _addressFormatElementCacheItemListFactory = addressFormatElementCacheItemListFactory;
            _officeReportCacheItemListFactory = officeReportCacheItemListFactory;
            // Most of the lists come from these two fields. The V2 factory takes three type
            // arguments, the last a Model.Cache type, and its load types are written as
            // Model.Cache.ResultContainer.CacheLoadTypes. The older one takes a single item type
            // and uses the shorter CacheLoadTypes name. That includes ByParentKey, which no V2
            // call in this constructor passes.
            _implementationCacheItemListFactory = implementationCacheItemListFactory;
            _implementationV2CacheItemListFactory = implementationV2CacheItemListFactory;
            _addressZoneCacheFactory = addressZoneCacheFactory;
            _accessRightCacheItemListFactory = accessRightCacheItemListFactory;
            _officeCacheItemListFactory = officeCacheItemListFactory;
            // The body also passes this same message service, through the parameter, into each
            // factory call except AddressZones. The filters, RoutingAttributesCache and
            // ResourceLookup are created without it.
            _messageService = messageService;
            // _cacheDataSource is declared as Cyritia.Main.Server.Interfaces.ICache. That is a
            // different interface from the ICache this class implements, despite the shared name.
            _cacheDataSource = cacheDataSource;
            // _geoServiceAccess and _cyritiaLogger, like _cacheDataSource above, are only stored
            // here. None of the three is passed to any list or helper that this constructor
            // creates.
            _geoServiceAccess = geoServiceAccess;
            _cyritiaLogger = cyritiaLogger;

            // RoutingAttributesCache gets this before any list below is assigned. If its
            // constructor reads a list property such as RoutingAttributes, which is only set
            // further down, it sees null at that moment. Any such reads must be deferred until
            // after construction.
            RoutingAttributesCache = new RoutingAttributesCacheImplementation(this);
            // Accounts is the first of the V2 lists. Each V2 call names three types, mostly the
            // same item class twice followed by its Model.Cache counterpart, and then passes the
            // cache, the message service and the DataTypes value. Accounts gives no load type, so
            // the factory's default applies. Calls that need another mode pass it as a fifth
            // argument, as Customers does with All and the customer lists after it do with
            // PerOffice.
            Accounts = _implementationV2CacheItemListFactory.Create<Account, Account, Model.Cache.Account>(this, messageService, DataTypes.Accounts);
            // Customers is created with CacheLoadTypes.All. The customer-related lists on the
            // following lines (opening hours, price list accesses, projects, references, project
            // numbers and notification preferences) pass PerOffice instead. Code that matches rows
            // between Customers and those lists is therefore combining a list under one load type
            // with lists under another.
            Customers = _implementationV2CacheItemListFactory.Create<Customer, Customer, Model.Cache.Customer>(this, messageService, DataTypes.Customers, Model.Cache.ResultContainer.CacheLoadTypes.All);
            // The load type is fixed here, once, at creation, and nothing later in the constructor
            // changes it. PerOffice appears on lists spread throughout this constructor rather
            // than in one block. Finding every per-office list means searching for the value
            // rather than reading a single section.
            CustomerOpeningHours = _implementationV2CacheItemListFactory.Create<CustomerOpeningHours, CustomerOpeningHours, Model.Cache.CustomerOpeningHours>(this, messageService, DataTypes.CustomerOpeningHours, Model.Cache.ResultContainer.CacheLoadTypes.PerOffice);
            CustomerPriceListAccesses = _implementationV2CacheItemListFactory.Create<CustomerPriceListAccess, CustomerPriceListAccess, Model.Cache.CustomerPriceListAccess>(this, messageService, DataTypes.CustomerPriceListAccesses, Model.Cache.ResultContainer.CacheLoadTypes.PerOffice);
            CustomerProjects = _implementationV2CacheItemListFactory.Create<CustomerProject, CustomerProject, Model.Cache.CustomerProject>(this, messageService, DataTypes.CustomerProjects, Model.Cache.ResultContainer.CacheLoadTypes.PerOffice);
            CustomerReferences = _implementationV2CacheItemListFactory.Create<CustomerReference, CustomerReference, Model.Cache.CustomerReference>(this, messageService, DataTypes.CustomerReferences, Model.Cache.ResultContainer.CacheLoadTypes.PerOffice);
            ProjectNumbers = _implementationV2CacheItemListFactory.Create<ProjectNumber, ProjectNumber, Model.Cache.ProjectNumber>(this, messageService, DataTypes.ProjectNumbers, Model.Cache.ResultContainer.CacheLoadTypes.PerOffice);
            NotificationPreferences = _implementationV2CacheItemListFactory.Create<NotificationPreference, NotificationPreference, Model.Cache.NotificationPreference>(this, messageService, DataTypes.NotificationPreferences, Model.Cache.ResultContainer.CacheLoadTypes.PerOffice);
            // ObjectSchedules passes All, whereas ObjectScheduleBreaks on the next line passes
            // PerOffice. These two neighbouring schedule lists are therefore created under
            // different load modes.
            ObjectSchedules = _implementationV2CacheItemListFactory.Create<ObjectSchedule, ObjectSchedule, Model.Cache.ObjectSchedule>(this, messageService, DataTypes.ObjectSchedules, Model.Cache.ResultContainer.CacheLoadTypes.All);
            ObjectScheduleBreaks = _implementationV2CacheItemListFactory.Create<ObjectScheduleBreak, ObjectScheduleBreak, Model.Cache.ObjectScheduleBreak>(this, messageService, DataTypes.ObjectScheduleBreaks, Model.Cache.ResultContainer.CacheLoadTypes.PerOffice);
            // Routes, Vehicles, Employees and Subcontractors pass no load type and take the
            // factory default. The last three are registered under singular DataTypes names,
            // DataTypes.Vehicle, DataTypes.Employee and DataTypes.Subcontractor, against plural
            // property names. The DataTypes value, not the property name, is what each list is
            // tied to.
            Routes = _implementationV2CacheItemListFactory.Create<Route, Route, Model.Cache.Route>(this, messageService, DataTypes.Routes);
            Vehicles = _implementationV2CacheItemListFactory.Create<Vehicle, Vehicle, Model.Cache.Vehicle>(this, messageService, DataTypes.Vehicle);
            Employees = _implementationV2CacheItemListFactory.Create<Employee, Employee, Model.Cache.Employee>(this, messageService, DataTypes.Employee);
            Subcontractors = _implementationV2CacheItemListFactory.Create<Subcontractor, Subcontractor, Model.Cache.Subcontractor>(this, messageService, DataTypes.Subcontractor);
            // Hubs is one of two V2 lists here whose first type argument is an interface rather
            // than the item class repeated. It is typed by ISelectableHub, with Hub as the second
            // argument. The other such list is Systems, which is typed by ISelectableSystemData.
            Hubs = _implementationV2CacheItemListFactory.Create<ISelectableHub, Hub, Model.Cache.Hub>(this, messageService, DataTypes.Hubs);
            Containers = _implementationV2CacheItemListFactory.Create<Container, Container, Model.Cache.Container>(this, messageService, DataTypes.Containers);
            InvoiceNumberOrders = _implementationV2CacheItemListFactory.Create<InvoiceNumberOrder, InvoiceNumberOrder, Model.Cache.InvoiceNumberOrder>(this, messageService, DataTypes.InvoiceNumberOrders);
            InvoicingModes = _implementationV2CacheItemListFactory.Create<InvoicingMode, InvoicingMode, Model.Cache.InvoicingMode>(this, messageService, DataTypes.InvoicingModes);
            MasterResourceTypes = _implementationV2CacheItemListFactory.Create<MasterResourceType, MasterResourceType, Model.Cache.MasterResourceType>(this, messageService, DataTypes.MasterResourceTypes);
            OCRNumberTypes = _implementationV2CacheItemListFactory.Create<OCRNumberType, OCRNumberType, Model.Cache.OCRNumberType>(this, messageService, DataTypes.OCRNumberTypes);
            AddressChainTimeSettings = _implementationV2CacheItemListFactory.Create<AddressChainTimeSetting, AddressChainTimeSetting, Model.Cache.AddressChainTimeSetting>(this, messageService, DataTypes.AddressChainTimeSettings);
            CommissionAccountingTypes = _implementationV2CacheItemListFactory.Create<CommissionAccountingType, CommissionAccountingType, Model.Cache.CommissionAccountingType>(this, messageService, DataTypes.CommissionAccountingTypes);
            ActiveDevices = _implementationV2CacheItemListFactory.Create<ActiveDevice, ActiveDevice, Model.Cache.ActiveDevice>(this, messageService, DataTypes.ActiveDevices);
            OrderSettings = _implementationV2CacheItemListFactory.Create<OrderSetting, OrderSetting, Model.Cache.OrderSetting>(this, messageService, DataTypes.OrderSettings);
            // FormControls passes PerOffice, unlike the setting and column control lists around
            // it. OrderSettings, PodSettings, PodColumnControls, Reports and the rest of that
            // group take the factory default.
            FormControls = _implementationV2CacheItemListFactory.Create<FormControl, FormControl, Model.Cache.FormControl>(this, messageService, DataTypes.FormControls, Model.Cache.ResultContainer.CacheLoadTypes.PerOffice);
            PodSettings = _implementationV2CacheItemListFactory.Create<PodSetting, PodSetting, Model.Cache.PodSetting>(this, messageService, DataTypes.PodSettings);
            BillAdditionImports = _implementationV2CacheItemListFactory.Create<BillAdditionImport, BillAdditionImport, Model.Cache.BillAdditionImport>(this, messageService, DataTypes.BillAdditionImports);
            PodColumnControls = _implementationV2CacheItemListFactory.Create<PodColumnControl, PodColumnControl, Model.Cache.PodColumnControl>(this, messageService, DataTypes.PodColumnControls);
            Reports = _implementationV2CacheItemListFactory.Create<Report, Report, Model.Cache.Report>(this, messageService, DataTypes.Reports);
            PriceItemSettings = _implementationV2CacheItemListFactory.Create<PriceItemSetting, PriceItemSetting, Model.Cache.PriceItemSetting>(this, messageService, DataTypes.PriceItemSettings);
            PriceItemColumnControls = _implementationV2CacheItemListFactory.Create<PriceItemColumnControl, PriceItemColumnControl, Model.Cache.PriceItemColumnControl>(this, messageService, DataTypes.PriceItemColumnControls);
            PackageSettings = _implementationV2CacheItemListFactory.Create<PackageSetting, PackageSetting, Model.Cache.PackageSetting>(this, messageService, DataTypes.PackageSettings);
            DangerousGoodsSettings = _implementationV2CacheItemListFactory.Create<DangerousGoodsSetting, DangerousGoodsSetting, Model.Cache.DangerousGoodsSetting>(this, messageService, DataTypes.DangerousGoodsSettings);
            DangerousGoodsColumnControls = _implementationV2CacheItemListFactory.Create<DangerousGoodsColumnControl, DangerousGoodsColumnControl, Model.Cache.DangerousGoodsColumnControl>(this, messageService, DataTypes.DangerousGoodsColumnControls);
            Regions = _implementationV2CacheItemListFactory.Create<Region, Region, Model.Cache.Region>(this, messageService, DataTypes.Regions);
            // This property's name leaves out the item type's prefix. It holds PriceServiceType
            // items under DataTypes.PriceServiceType, loaded per office, so searching for the item
            // type finds this line rather than a property of that name.
            ServiceTypes = _implementationV2CacheItemListFactory.Create<PriceServiceType, PriceServiceType, Model.Cache.PriceServiceType>(this, messageService, DataTypes.PriceServiceType, Model.Cache.ResultContainer.CacheLoadTypes.PerOffice);
            ApplicationUsers = _implementationV2CacheItemListFactory.Create<ApplicationUser, ApplicationUser, Model.Cache.ApplicationUser>(this, messageService, DataTypes.ApplicationUsers);
            Trails = _implementationV2CacheItemListFactory.Create<Trail, Trail, Model.Cache.Trail>(this, messageService, DataTypes.Trails);
            Payers = _implementationV2CacheItemListFactory.Create<Payer, Payer, Model.Cache.Payer>(this, messageService, DataTypes.Payers);
            DeliveryOptions = _implementationV2CacheItemListFactory.Create<DeliveryOption, DeliveryOption, Model.Cache.DeliveryOption>(this, messageService, DataTypes.DeliveryOptions);
            QuerySets = _implementationV2CacheItemListFactory.Create<QuerySet, QuerySet, Model.Cache.QuerySet>(this, messageService, DataTypes.QuerySets);
            Queries = _implementationV2CacheItemListFactory.Create<Query, Query, Model.Cache.Query>(this, messageService, DataTypes.Queries);
            AccountingProjects = _implementationV2CacheItemListFactory.Create<AccountingProject, AccountingProject, Model.Cache.AccountingProject>(this, messageService, DataTypes.AccountingProjects);
            DamageReasons = _implementationV2CacheItemListFactory.Create<DamageReason, DamageReason, Model.Cache.DamageReason>(this, messageService, DataTypes.DamageReasons);
            DamageTypeEvents = _implementationV2CacheItemListFactory.Create<DamageTypeEvent, DamageTypeEvent, Model.Cache.DamageTypeEvent>(this, messageService, DataTypes.DamageTypeEvents);
            DamageEvents = _implementationV2CacheItemListFactory.Create<DamageEvent, DamageEvent, Model.Cache.DamageEvent>(this, messageService, DataTypes.DamageEvents);
            DamageTypes = _implementationV2CacheItemListFactory.Create<DamageType, DamageType, Model.Cache.DamageType>(this, messageService, DataTypes.DamageTypes);
            Holidays = _implementationV2CacheItemListFactory.Create<Holiday, Holiday, Model.Cache.Holiday>(this, messageService, DataTypes.Holidays);
            GisProviders = _implementationV2CacheItemListFactory.Create<GISProvider, GISProvider, Model.Cache.GISProvider>(this, messageService, DataTypes.GisProviders);
            RouteGroups = _implementationV2CacheItemListFactory.Create<RouteGroup, RouteGroup, Model.Cache.RouteGroup>(this, messageService, DataTypes.RouteGroups);
            // PriceVehicleTypes loads per office. PriceServiceVehicleTypes, created later with the
            // older factory, is grouped by parent key under its own data type. VehicleTypes is a
            // V2 list with the default load type. The three vehicle type lists are thus created
            // under three different modes.
            PriceVehicleTypes = _implementationV2CacheItemListFactory.Create<PriceVehicleType, PriceVehicleType, Model.Cache.PriceVehicleType>(this, messageService, DataTypes.PriceVehicleTypes, Model.Cache.ResultContainer.CacheLoadTypes.PerOffice);
            Countries = _implementationV2CacheItemListFactory.Create<Country, Country, Model.Cache.Country>(this, messageService, DataTypes.Countries);
            ServiceLists = _implementationV2CacheItemListFactory.Create<ServiceList, ServiceList, Model.Cache.ServiceList>(this, messageService, DataTypes.ServiceLists);
            PriceLists = _implementationV2CacheItemListFactory.Create<PriceList, PriceList, Model.Cache.PriceList>(this, messageService, DataTypes.PriceLists);
            // CustomerPriceLists is the first of five CacheFilter views. A filter gets neither a
            // factory nor a data type, only the source list and a check method. Its type arguments
            // match the item and Model.Cache types that PriceLists was created with. The method
            // group CustomerPriceListCheck becomes a delegate bound to this instance. If the
            // filter invoked it during construction, lists assigned further down would still read
            // as null.
            CustomerPriceLists = new CacheFilter<PriceList, Model.Cache.PriceList>(PriceLists, CustomerPriceListCheck);
            // ResourcePriceLists wraps the same PriceLists instance as CustomerPriceLists. The two
            // views differ only in their check method, so a refresh of PriceLists reaches both.
            // Moving this line above the PriceLists assignment would hand the filter a null source.
            ResourcePriceLists = new CacheFilter<PriceList, Model.Cache.PriceList>(PriceLists, ResourcePriceListCheck);
            // PodTypes loads per office and has to be assigned before the two filters that read
            // it. PodTypeSpawns, PodTypeSpawnPackageCopyModes and PodTypeSpawnTypes, built much
            // later, are separate V2 lists with data types of their own. Nothing in this
            // constructor ties them to PodTypes.
            PodTypes = _implementationV2CacheItemListFactory.Create<PodType, PodType, Model.Cache.PodType>(this, messageService, DataTypes.PodTypes, Model.Cache.ResultContainer.CacheLoadTypes.PerOffice);
            // SubPodTypes and MainPodTypes filter PodTypes, so they have to follow its assignment.
            // PodTypes loads per office, so both views only ever show what the current office load
            // of PodTypes contains.
            SubPodTypes = new CacheFilter<PodType, Model.Cache.PodType>(PodTypes, SubPodTypeCheck);
            // MainPodTypes shares its source with SubPodTypes, and only the check method differs.
            // Whether a pod type shows up in one view, both or neither depends on what
            // SubPodTypeCheck and MainPodTypeCheck return for it. No filter here is built on top
            // of another filter.
            MainPodTypes = new CacheFilter<PodType, Model.Cache.PodType>(PodTypes, MainPodTypeCheck);
            // PriceCollectionCalculations is a per-office parent list. Its child lists are built
            // much later with the older factory. Those calls join the children to it only by
            // passing the shared DataTypes value, never by passing this property.
            PriceCollectionCalculations = _implementationV2CacheItemListFactory.Create<PriceCollectionCalculation, PriceCollectionCalculation, Model.Cache.PriceCollectionCalculation>(this, messageService, DataTypes.PriceCollectionCalculations, Model.Cache.ResultContainer.CacheLoadTypes.PerOffice);
            Currencies = _implementationV2CacheItemListFactory.Create<Currency, Currency, Model.Cache.Currency>(this, messageService, DataTypes.Currencies);
            PriceZones = _implementationV2CacheItemListFactory.Create<PriceZone, PriceZone, Model.Cache.PriceZone>(this, messageService, DataTypes.PriceZones, Model.Cache.ResultContainer.CacheLoadTypes.PerOffice);
            DeliveryInvoiceStatuses = _implementationV2CacheItemListFactory.Create<DeliveryInvoiceStatus, DeliveryInvoiceStatus, Model.Cache.DeliveryInvoiceStatus>(this, messageService, DataTypes.DeliveryInvoiceStatuses);
            DeliveryCreateTypes = _implementationV2CacheItemListFactory.Create<DeliveryCreateType, DeliveryCreateType, Model.Cache.DeliveryCreateType>(this, messageService, DataTypes.DeliveryCreateTypes);
            CapacityTypes = _implementationV2CacheItemListFactory.Create<CapacityType, CapacityType, Model.Cache.CapacityType>(this, messageService, DataTypes.CapacityTypes);
            LooseItemTypes = _implementationV2CacheItemListFactory.Create<LooseItemType, LooseItemType, Model.Cache.LooseItemType>(this, messageService, DataTypes.LooseItemTypes);
            BankAccounts = _implementationV2CacheItemListFactory.Create<BankAccount, BankAccount, Model.Cache.BankAccount>(this, messageService, DataTypes.BankAccounts);
            TaxRates = _implementationV2CacheItemListFactory.Create<TaxRate, TaxRate, Model.Cache.TaxRate>(this, messageService, DataTypes.TaxRates);
            CorrectionCommentTypes = _implementationV2CacheItemListFactory.Create<CorrectionCommentType, CorrectionCommentType, Model.Cache.CorrectionCommentType>(this, messageService, DataTypes.CorrectionCommentTypes);
            // Products is the only list in this constructor created with PerRegion. Every other
            // load type given to the V2 factory here is All or PerOffice. ProductGroups, built
            // later with the older factory, uses its own DataTypes.ProductGroups and the default
            // load type.
            Products = _implementationV2CacheItemListFactory.Create<Product, Product, Model.Cache.Product>(this, messageService, DataTypes.Products, Model.Cache.ResultContainer.CacheLoadTypes.PerRegion);
            GeoZones = _implementationV2CacheItemListFactory.Create<GeoZone, GeoZone, Model.Cache.GeoZone>(this, messageService, DataTypes.GeoZones, Model.Cache.ResultContainer.CacheLoadTypes.PerOffice);
            FileStorageFileTypes = _implementationV2CacheItemListFactory.Create<FileStorageFileType, FileStorageFileType, Model.Cache.FileStorageFileType>(this, messageService, DataTypes.FileStorageFileTypes);
            PriceCollections = _implementationV2CacheItemListFactory.Create<PriceCollection, PriceCollection, Model.Cache.PriceCollection>(this, messageService, DataTypes.PriceCollections, Model.Cache.ResultContainer.CacheLoadTypes.PerOffice);
            OrderConsolidationTypes = _implementationV2CacheItemListFactory.Create<OrderConsolidationType, OrderConsolidationType, Model.Cache.OrderConsolidationType>(this, messageService, DataTypes.OrderConsolidationTypes);
            PriceZoneGeoZones = _implementationV2CacheItemListFactory.Create<PriceZoneGeoZone, PriceZoneGeoZone, Model.Cache.PriceZoneGeoZone>(this, messageService, DataTypes.PriceZoneGeoZones, Model.Cache.ResultContainer.CacheLoadTypes.PerOffice);
            PriceListServiceTypes = _implementationV2CacheItemListFactory.Create<PriceListServiceType, PriceListServiceType, Model.Cache.PriceListServiceType>(this, messageService, DataTypes.PriceListServiceTypes, Model.Cache.ResultContainer.CacheLoadTypes.PerOffice);
            CustomerDeliveryOptions = _implementationV2CacheItemListFactory.Create<CustomerDeliveryOption, CustomerDeliveryOption, Model.Cache.CustomerDeliveryOption>(this, messageService, DataTypes.CustomerDeliveryOptions, Model.Cache.ResultContainer.CacheLoadTypes.PerOffice);
            DriverMessageStatuses = _implementationV2CacheItemListFactory.Create<DriverMessageStatus, DriverMessageStatus, Model.Cache.DriverMessageStatus>(this, messageService, DataTypes.DriverMessageStatuses);
            PriceAddServiceTypes = _implementationV2CacheItemListFactory.Create<PriceAddServiceType, PriceAddServiceType, Model.Cache.PriceAddServiceType>(this, messageService, DataTypes.PriceAddServiceTypes, Model.Cache.ResultContainer.CacheLoadTypes.PerOffice);
            ShipmentSyncStatuses = _implementationV2CacheItemListFactory.Create<ShipmentSyncStatus, ShipmentSyncStatus, Model.Cache.ShipmentSyncStatus>(this, messageService, DataTypes.ShipmentSyncStatuses);
            ShipmentTypes = _implementationV2CacheItemListFactory.Create<ShipmentType, ShipmentType, Model.Cache.ShipmentType>(this, messageService, DataTypes.ShipmentTypes);
            Statuses = _implementationV2CacheItemListFactory.Create<Status, Status, Model.Cache.Status>(this, messageService, DataTypes.Status);
            VehicleTypes = _implementationV2CacheItemListFactory.Create<VehicleType, VehicleType, Model.Cache.VehicleType>(this, messageService, DataTypes.VehicleTypes);
            ZoneDirectionCodes = _implementationV2CacheItemListFactory.Create<ZoneDirectionCode, ZoneDirectionCode, Model.Cache.ZoneDirectionCode>(this, messageService, DataTypes.ZoneDirectionCodes);
            GeoZoneCollections = _implementationV2CacheItemListFactory.Create<GeoZoneCollection, GeoZoneCollection, Model.Cache.GeoZoneCollection>(this, messageService, DataTypes.GeoZoneCollections);
            PriceZoneCollections = _implementationV2CacheItemListFactory.Create<PriceZoneCollection, PriceZoneCollection, Model.Cache.PriceZoneCollection>(this, messageService, DataTypes.PriceZoneCollections);
            PodTimeLimits = _implementationV2CacheItemListFactory.Create<PodTimeLimit, PodTimeLimit, Model.Cache.PodTimeLimit>(this, messageService, DataTypes.PodTimeLimits);
            ReportObjects = _implementationV2CacheItemListFactory.Create<ReportObject, ReportObject, Model.Cache.ReportObject>(this, messageService, DataTypes.ReportObjects);
            StateWindowSettings = _implementationV2CacheItemListFactory.Create<StateWindowSettings, StateWindowSettings, Model.Cache.StateWindowSettings>(this, messageService, DataTypes.StateWindowSettings);
            StateWindowFilters = _implementationV2CacheItemListFactory.Create<StateWindowFilter, StateWindowFilter, Model.Cache.StateWindowFilter>(this, messageService, DataTypes.StateWindowFilters);
            StateWindowColumns = _implementationV2CacheItemListFactory.Create<StateWindowColumn, StateWindowColumn, Model.Cache.StateWindowColumn>(this, messageService, DataTypes.StateWindowColumns);
            AddressPositionAccuracies = _implementationV2CacheItemListFactory.Create<AddressPositionAccuracy, AddressPositionAccuracy, Model.Cache.AddressPositionAccuracy>(this, messageService, DataTypes.AddressPositionAccuracies);
            DeliveryLifeCycles = _implementationV2CacheItemListFactory.Create<DeliveryLifeCycle, DeliveryLifeCycle, Model.Cache.DeliveryLifeCycle>(this, messageService, DataTypes.DeliveryLifeCycles);
            // DeliveryStatusInformations passes PerOffice, while DeliveryLifeCycles on the line
            // above takes the default. The two are separate lists under separate data types.
            DeliveryStatusInformations = _implementationV2CacheItemListFactory.Create<DeliveryStatusInformation, DeliveryStatusInformation, Model.Cache.DeliveryStatusInformation>(this, messageService, DataTypes.DeliveryStatusInformations, Model.Cache.ResultContainer.CacheLoadTypes.PerOffice);
            ExternalDataTransfers = _implementationV2CacheItemListFactory.Create<ExternalDataTransfer, ExternalDataTransfer, Model.Cache.ExternalDataTransfer>(this, messageService, DataTypes.ExternalDataTransfers);
            UserOfficeSettings = _implementationV2CacheItemListFactory.Create<UserOfficeSetting, UserOfficeSetting, Model.Cache.UserOfficeSetting>(this, messageService, DataTypes.UserOfficeSettings, Model.Cache.ResultContainer.CacheLoadTypes.PerOffice);
            EconomicUnit1s = _implementationV2CacheItemListFactory.Create<EconomicUnit1, EconomicUnit1, Model.Cache.EconomicUnit1>(this, messageService, DataTypes.EconomicUnit1s);
            EconomicUnit2s = _implementationV2CacheItemListFactory.Create<EconomicUnit2, EconomicUnit2, Model.Cache.EconomicUnit2>(this, messageService, DataTypes.EconomicUnit2s);
            EconomicUnit3s = _implementationV2CacheItemListFactory.Create<EconomicUnit3, EconomicUnit3, Model.Cache.EconomicUnit3>(this, messageService, DataTypes.EconomicUnit3s);
            EconomicUnit4s = _implementationV2CacheItemListFactory.Create<EconomicUnit4, EconomicUnit4, Model.Cache.EconomicUnit4>(this, messageService, DataTypes.EconomicUnit4s);
            EconomicUnit5s = _implementationV2CacheItemListFactory.Create<EconomicUnit5, EconomicUnit5, Model.Cache.EconomicUnit5>(this, messageService, DataTypes.EconomicUnit5s);
            Forms = _implementationV2CacheItemListFactory.Create<Form, Form, Model.Cache.Form>(this, messageService, DataTypes.Forms);
            Banks = _implementationV2CacheItemListFactory.Create<Bank, Bank, Model.Cache.Bank>(this, messageService, DataTypes.Banks);
            CustomerCategories = _implementationV2CacheItemListFactory.Create<CustomerCategory, CustomerCategory, Model.Cache.CustomerCategory>(this, messageService, DataTypes.CustomerCategories);
            InterCompanyCodes = _implementationV2CacheItemListFactory.Create<InterCompanyCode, InterCompanyCode, Model.Cache.InterCompanyCode>(this, messageService, DataTypes.InterCompanyCodes);
            MessageGroups = _implementationV2CacheItemListFactory.Create<MessageGroup, MessageGroup, Model.Cache.MessageGroup>(this, messageService, DataTypes.MessageGroups);
            CustomerCostPools = _implementationV2CacheItemListFactory.Create<CustomerCostPool, CustomerCostPool, Model.Cache.CustomerCostPool>(this, messageService, DataTypes.CustomerCostPools);
            CustomerStatisticalGroups = _implementationV2CacheItemListFactory.Create<CustomerStatisticalGroup, CustomerStatisticalGroup, Model.Cache.CustomerStatisticalGroup>(this, messageService, DataTypes.CustomerStatisticalGroups);
            WeightCalculations = _implementationV2CacheItemListFactory.Create<WeightCalculation, WeightCalculation, Model.Cache.WeightCalculation>(this, messageService, DataTypes.WeightCalculations);
            ServiceTimeGroups = _implementationV2CacheItemListFactory.Create<ServiceTimeGroup, ServiceTimeGroup, Model.Cache.ServiceTimeGroup>(this, messageService, DataTypes.ServiceTimeGroups);
            PackageIdCalculations = _implementationV2CacheItemListFactory.Create<PackageIdCalculation, PackageIdCalculation, Model.Cache.PackageIdCalculation>(this, messageService, DataTypes.PackageIdCalculations);
            PackageIdExtensions = _implementationV2CacheItemListFactory.Create<PackageIdExtension, PackageIdExtension, Model.Cache.PackageIdExtension>(this, messageService, DataTypes.PackageIdExtensions);
            FuelExtraGroups = _implementationV2CacheItemListFactory.Create<FuelExtraGroup, FuelExtraGroup, Model.Cache.FuelExtraGroup>(this, messageService, DataTypes.FuelExtraGroups);
            CurrencyExtraGroups = _implementationV2CacheItemListFactory.Create<CurrencyExtraGroup, CurrencyExtraGroup, Model.Cache.CurrencyExtraGroup>(this, messageService, DataTypes.CurrencyExtraGroups);
            RouteTypes = _implementationV2CacheItemListFactory.Create<RouteType, RouteType, Model.Cache.RouteType>(this, messageService, DataTypes.RouteTypes);
            InvoiceAdminFeeGroups = _implementationV2CacheItemListFactory.Create<InvoiceAdminFeeGroup, InvoiceAdminFeeGroup, Model.Cache.InvoiceAdminFeeGroup>(this, messageService, DataTypes.InvoiceAdminFeeGroups);
            InvoicePaymentConditions = _implementationV2CacheItemListFactory.Create<InvoicePaymentCondition, InvoicePaymentCondition, Model.Cache.InvoicePaymentCondition>(this, messageService, DataTypes.InvoicePaymentConditions);
            InvoiceInterestRates = _implementationV2CacheItemListFactory.Create<InvoiceInterestRate, InvoiceInterestRate, Model.Cache.InvoiceInterestRate>(this, messageService, DataTypes.InvoiceInterestRates);
            CustomerInvoiceIntervals = _implementationV2CacheItemListFactory.Create<CustomerInvoiceInterval, CustomerInvoiceInterval, Model.Cache.CustomerInvoiceInterval>(this, messageService, DataTypes.CustomerInvoiceIntervals);
            InvoiceTemplateSchemes = _implementationV2CacheItemListFactory.Create<InvoiceTemplateScheme, InvoiceTemplateScheme, Model.Cache.InvoiceTemplateScheme>(this, messageService, DataTypes.InvoiceTemplateSchemes);
            InvoiceTypes = _implementationV2CacheItemListFactory.Create<InvoiceType, InvoiceType, Model.Cache.InvoiceType>(this, messageService, DataTypes.InvoiceTypes);
            InvoiceExportCollectionSettings = _implementationV2CacheItemListFactory.Create<InvoiceExportCollectionSetting, InvoiceExportCollectionSetting, Model.Cache.InvoiceExportCollectionSetting>(this, messageService, DataTypes.InvoiceExportCollectionSettings);
            Suppliers = _implementationV2CacheItemListFactory.Create<Supplier, Supplier, Model.Cache.Supplier>(this, messageService, DataTypes.Suppliers);
            // CompactCustomers is a second customer list, separate from Customers. It has its own
            // data type, DataTypes.CompactCustomers, and passes no load type where Customers
            // passes All. Nothing in this constructor links the two lists.
            CompactCustomers = _implementationV2CacheItemListFactory.Create<CompactCustomer, CompactCustomer, Model.Cache.CompactCustomer>(this, messageService, DataTypes.CompactCustomers);
            // MainCustomers filters CompactCustomers, not Customers. That is why it must come
            // after CompactCustomers. It reflects the compact list's contents and load type, not
            // those of the full customer list, Customers.
            MainCustomers = new CacheFilter<CompactCustomer, Model.Cache.CompactCustomer>(CompactCustomers, MainCustomerCheck);

            AccountsReceivableGroups = _implementationV2CacheItemListFactory.Create<AccountsReceivableGroup, AccountsReceivableGroup, Model.Cache.AccountsReceivableGroup>(this, messageService, DataTypes.AccountsReceivableGroups);
            InternetOrderSettings = _implementationV2CacheItemListFactory.Create<InternetOrderSetting, InternetOrderSetting, Model.Cache.InternetOrderSetting>(this, messageService, DataTypes.InternetOrderSettings);
            WebStyleSheets = _implementationV2CacheItemListFactory.Create<WebStyleSheet, WebStyleSheet, Model.Cache.WebStyleSheet>(this, messageService, DataTypes.WebStyleSheets);
            Images = _implementationV2CacheItemListFactory.Create<Image, Image, Model.Cache.Image>(this, messageService, DataTypes.Images);
            PriceRoundingTypes = _implementationV2CacheItemListFactory.Create<PriceRoundingType, PriceRoundingType, Model.Cache.PriceRoundingType>(this, messageService, DataTypes.PriceRoundingTypes);
            AddressSettings = _implementationV2CacheItemListFactory.Create<AddressSetting, AddressSetting, Model.Cache.AddressSetting>(this, messageService, DataTypes.AddressSettings);
            ResourcePriceAccesses = _implementationV2CacheItemListFactory.Create<ResourcePriceAccess, ResourcePriceAccess, Model.Cache.ResourcePriceAccess>(this, messageService, DataTypes.ResourcePriceAccesses);
            SupplierBillExportCollectionSettings = _implementationV2CacheItemListFactory.Create<SupplierBillExportCollectionSetting, SupplierBillExportCollectionSetting, Model.Cache.SupplierBillExportCollectionSetting>(this, messageService, DataTypes.SupplierBillExportCollectionSettings);
            SupplierBillExports = _implementationV2CacheItemListFactory.Create<SupplierBillExport, SupplierBillExport, Model.Cache.SupplierBillExport>(this, messageService, DataTypes.SupplierBillExports);
            BillAdditionTypes = _implementationV2CacheItemListFactory.Create<BillAdditionType, BillAdditionType, Model.Cache.BillAdditionType>(this, messageService, DataTypes.BillAdditionTypes);
            ConsignmentCostSplits = _implementationV2CacheItemListFactory.Create<ConsignmentCostSplit, ConsignmentCostSplit, Model.Cache.ConsignmentCostSplit>(this, messageService, DataTypes.ConsignmentCostSplits);
            PaymentImporters = _implementationV2CacheItemListFactory.Create<PaymentImporter, PaymentImporter, Model.Cache.PaymentImporter>(this, messageService, DataTypes.PaymentImporters);
            PaymentImports = _implementationV2CacheItemListFactory.Create<PaymentImport, PaymentImport, Model.Cache.PaymentImport>(this, messageService, DataTypes.PaymentImports);
            InvoiceNumberSeries = _implementationV2CacheItemListFactory.Create<InvoiceNumberSeries, InvoiceNumberSeries, Model.Cache.InvoiceNumberSeries>(this, messageService, DataTypes.InvoiceNumberSeries);
            BillAdditionImportFormats = _implementationV2CacheItemListFactory.Create<BillAdditionImportFormat, BillAdditionImportFormat, Model.Cache.BillAdditionImportFormat>(this, messageService, DataTypes.BillAdditionImportFormats);
            MaterialSitePriceCollectionCalculations = _implementationV2CacheItemListFactory.Create<MaterialSitePriceCollectionCalculation, MaterialSitePriceCollectionCalculation, Model.Cache.MaterialSitePriceCollectionCalculation>(this, messageService, DataTypes.MaterialSitePriceCollectionCalculations);
            SalesLedgerExportTransforms = _implementationV2CacheItemListFactory.Create<SalesLedgerExportTransform, SalesLedgerExportTransform, Model.Cache.SalesLedgerExportTransform>(this, messageService, DataTypes.SalesLedgerExportTransforms);
            OrderReceptionRules = _implementationV2CacheItemListFactory.Create<OrderReceptionRule, OrderReceptionRule, Model.Cache.OrderReceptionRule>(this, messageService, DataTypes.OrderReceptionRules);
            PackageColumnControls = _implementationV2CacheItemListFactory.Create<PackageColumnControl, PackageColumnControl, Model.Cache.PackageColumnControl>(this, messageService, DataTypes.PackageColumnControls);
            // PackageColumnControlSettings is per office, while PackageColumnControls on the line
            // above uses the default. PackageColumnControlsOLD, created later, sits under
            // DataTypes.PackageSettings. The three package column control lists therefore live
            // under three different data types.
            PackageColumnControlSettings = _implementationV2CacheItemListFactory.Create<PackageColumnControlSetting, PackageColumnControlSetting, Model.Cache.PackageColumnControlSetting>(this, messageService, DataTypes.PackageColumnControlSettings, Model.Cache.ResultContainer.CacheLoadTypes.PerOffice);
            SupplierBillIntervals = _implementationV2CacheItemListFactory.Create<SupplierBillInterval, SupplierBillInterval, Model.Cache.SupplierBillInterval>(this, messageService, DataTypes.SupplierBillIntervals);
            SupplierBillPeriodTypes = _implementationV2CacheItemListFactory.Create<SupplierBillPeriodType, SupplierBillPeriodType, Model.Cache.SupplierBillPeriodType>(this, messageService, DataTypes.SupplierBillPeriodTypes);
            InvoiceExportMethods = _implementationV2CacheItemListFactory.Create<InvoiceExportMethod, InvoiceExportMethod, Model.Cache.InvoiceExportMethod>(this, messageService, DataTypes.InvoiceExportMethods);
            SupplierBillExportTypes = _implementationV2CacheItemListFactory.Create<SupplierBillExportType, SupplierBillExportType, Model.Cache.SupplierBillExportType>(this, messageService, DataTypes.SupplierBillExportTypes);
            PaymentOccasions = _implementationV2CacheItemListFactory.Create<PaymentOccasion, PaymentOccasion, Model.Cache.PaymentOccasion>(this, messageService, DataTypes.PaymentOccasions);
            InvoiceItems = _implementationV2CacheItemListFactory.Create<InvoiceItem, InvoiceItem, Model.Cache.InvoiceItem>(this, messageService, DataTypes.InvoiceItems);
            SupplierBillPeriods = _implementationV2CacheItemListFactory.Create<SupplierBillPeriod, SupplierBillPeriod, Model.Cache.SupplierBillPeriod>(this, messageService, DataTypes.SupplierBillPeriods);
            // EmployeeProgressiveTaxes passes PerOffice, unlike Employees, which takes the
            // default. The two are separate lists under separate data types.
            EmployeeProgressiveTaxes = _implementationV2CacheItemListFactory.Create<EmployeeProgressiveTax, EmployeeProgressiveTax, Model.Cache.EmployeeProgressiveTax>(this, messageService, DataTypes.EmployeeProgressiveTaxes, Model.Cache.ResultContainer.CacheLoadTypes.PerOffice);
            InvoiceExports = _implementationV2CacheItemListFactory.Create<InvoiceExport, InvoiceExport, Model.Cache.InvoiceExport>(this, messageService, DataTypes.InvoiceExports);
            NotificationStatuses = _implementationV2CacheItemListFactory.Create<NotificationStatus, NotificationStatus, Model.Cache.NotificationStatus>(this, messageService, DataTypes.NotificationStatuss);
            Terminologies = _implementationV2CacheItemListFactory.Create<Terminology, Terminology, Model.Cache.Terminology>(this, messageService, DataTypes.Terminologies);
            BinaryDataPrograms = _implementationV2CacheItemListFactory.Create<BinaryDataProgram, BinaryDataProgram, Model.Cache.BinaryDataProgram>(this, messageService, DataTypes.BinaryDataPrograms);
            PodTypeSpawns = _implementationV2CacheItemListFactory.Create<PodTypeSpawn, PodTypeSpawn, Model.Cache.PodTypeSpawn>(this, messageService, DataTypes.PodTypeSpawns);
            PodTypeSpawnPackageCopyModes = _implementationV2CacheItemListFactory.Create<PodTypeSpawnPackageCopyMode, PodTypeSpawnPackageCopyMode, Model.Cache.PodTypeSpawnPackageCopyMode>(this, messageService, DataTypes.PodTypeSpawnPackageCopyModes);
            // Of the three pod type spawn lists, only PodTypeSpawnTypes passes PerOffice.
            // PodTypeSpawns and PodTypeSpawnPackageCopyModes on the lines above take the default.
            PodTypeSpawnTypes = _implementationV2CacheItemListFactory.Create<PodTypeSpawnType, PodTypeSpawnType, Model.Cache.PodTypeSpawnType>(this, messageService, DataTypes.PodTypeSpawnTypes, Model.Cache.ResultContainer.CacheLoadTypes.PerOffice);
            RoutingAttributes = _implementationV2CacheItemListFactory.Create<RoutingAttribute, RoutingAttribute, Model.Cache.RoutingAttribute>(this, messageService, DataTypes.RoutingAttributes);
            RouteOptimizerColumnControls = _implementationV2CacheItemListFactory.Create<RouteOptimizerColumnControl, RouteOptimizerColumnControl, Model.Cache.RouteOptimizerColumnControl>(this, messageService, DataTypes.RouteOptimizerColumnControls);
            RouteOptimizerSettings = _implementationV2CacheItemListFactory.Create<RouteOptimizerSetting, RouteOptimizerSetting, Model.Cache.RouteOptimizerSetting>(this, messageService, DataTypes.RouteOptimizerSettings);
            CustomerImportSettings = _implementationV2CacheItemListFactory.Create<CustomerImportSetting, CustomerImportSetting, Model.Cache.CustomerImportSetting>(this, messageService, DataTypes.CustomerImportSettings);
            PriceDiscounts = _implementationV2CacheItemListFactory.Create<PriceDiscount, PriceDiscount, Model.Cache.PriceDiscount>(this, messageService, DataTypes.PriceDiscount);
            ColorTypes = _implementationV2CacheItemListFactory.Create<ColorType, ColorType, Model.Cache.ColorType>(this, messageService, DataTypes.ColorTypes);
            FerryBookings = _implementationV2CacheItemListFactory.Create<FerryBooking, FerryBooking, Model.Cache.FerryBooking>(this, messageService, DataTypes.FerryBookings);
            FerryDepartures = _implementationV2CacheItemListFactory.Create<FerryDeparture, FerryDeparture, Model.Cache.FerryDeparture>(this, messageService, DataTypes.FerryDepartures);
            // Among the ferry lists, only FerryBookingResources passes PerOffice. FerryBookings,
            // FerryDepartures and FerryBookingStatuses take the default.
            FerryBookingResources = _implementationV2CacheItemListFactory.Create<FerryBookingResource, FerryBookingResource, Model.Cache.FerryBookingResource>(this, messageService, DataTypes.FerryBookingResources, Model.Cache.ResultContainer.CacheLoadTypes.PerOffice);
            HomeDeliverySettings = _implementationV2CacheItemListFactory.Create<HomeDeliverySetting, HomeDeliverySetting, Model.Cache.HomeDeliverySetting>(this, messageService, DataTypes.HomeDeliverySetting);
            StateWindowWindows = _implementationV2CacheItemListFactory.Create<StateWindowWindow, StateWindowWindow, Model.Cache.StateWindowWindow>(this, messageService, DataTypes.StateWindowWindows);
            FerryBookingStatuses = _implementationV2CacheItemListFactory.Create<FerryBookingStatus, FerryBookingStatus, Model.Cache.FerryBookingStatus>(this, messageService, DataTypes.FerryBookingStatuses);
            StateWindowPanes = _implementationV2CacheItemListFactory.Create<StateWindowPane, StateWindowPane, Model.Cache.StateWindowPane>(this, messageService, DataTypes.StateWindowPanes);
            OrderCheckSettingSearches = _implementationV2CacheItemListFactory.Create<OrderCheckSettingSearch, OrderCheckSettingSearch, Model.Cache.OrderCheckSettingSearch>(this, messageService, DataTypes.OrderCheckSettingSearches);
            OrderServiceTypes = _implementationV2CacheItemListFactory.Create<OrderServiceType, OrderServiceType, Model.Cache.OrderServiceType>(this, messageService, DataTypes.OrderServiceTypes);
            OrderTabItems = _implementationV2CacheItemListFactory.Create<OrderTabItem, OrderTabItem, Model.Cache.OrderTabItem>(this, messageService, DataTypes.OrderTabItems);
            TimeTypes = _implementationV2CacheItemListFactory.Create<TimeType, TimeType, Model.Cache.TimeType>(this, messageService, DataTypes.TimeTypes);
            CustomerExportSettings = _implementationV2CacheItemListFactory.Create<CustomerExportSetting, CustomerExportSetting, Model.Cache.CustomerExportSetting>(this, messageService, DataTypes.CustomerExportSettings);
            // RouteOptimizerColumnControlSettings is per office, while
            // RouteOptimizerColumnControls and RouteOptimizerSettings, created earlier, take the
            // default.
            RouteOptimizerColumnControlSettings = _implementationV2CacheItemListFactory.Create<RouteOptimizerColumnControlSetting, RouteOptimizerColumnControlSetting, Model.Cache.RouteOptimizerColumnControlSetting>(this, messageService, DataTypes.RouteOptimizerColumnControlSettings, Model.Cache.ResultContainer.CacheLoadTypes.PerOffice);
            HomeDeliveryStatuses = _implementationV2CacheItemListFactory.Create<HomeDeliveryStatus, HomeDeliveryStatus, Model.Cache.HomeDeliveryStatus>(this, messageService, DataTypes.HomeDeliveryStatuss);
            // NotificationPreferenceSelections is per office, like NotificationPreferences near
            // the top. NotificationReceivers, NotificationTriggers, NotificationStatuses and
            // NotificationTypes take the default.
            NotificationPreferenceSelections = _implementationV2CacheItemListFactory.Create<NotificationPreferenceSelection, NotificationPreferenceSelection, Model.Cache.NotificationPreferenceSelection>(this, messageService, DataTypes.NotificationPreferenceSelections, Model.Cache.ResultContainer.CacheLoadTypes.PerOffice);
            MaterialSites = _implementationV2CacheItemListFactory.Create<MaterialSite, MaterialSite, Model.Cache.MaterialSite>(this, messageService, DataTypes.MaterialSites);
            FileStorageTypes = _implementationV2CacheItemListFactory.Create<FileStorageType, FileStorageType, Model.Cache.FileStorageType>(this, messageService, DataTypes.FileStorageTypes);
            // The item type is written with its namespace, CacheItems.SelectableItems.FileStorage,
            // in both type positions. That fixes which FileStorage type the list uses, whatever
            // the using directives bring into scope.
            FileStorages = _implementationV2CacheItemListFactory.Create<CacheItems.SelectableItems.FileStorage, CacheItems.SelectableItems.FileStorage, Model.Cache.FileStorage>(this, messageService, DataTypes.FileStorages);
            // Systems is typed by the ISelectableSystemData interface, with SystemData from the
            // SelectableItems namespace as the second type argument. It is registered under
            // DataTypes.System.
            Systems = _implementationV2CacheItemListFactory.Create<ISelectableSystemData, CacheItems.SelectableItems.SystemData, Model.Cache.SystemData>(this, messageService, DataTypes.System);
            NotificationReceivers = _implementationV2CacheItemListFactory.Create<NotificationReceiver, NotificationReceiver, Model.Cache.NotificationReceiver>(this, messageService, DataTypes.NotificationReceivers);
            NotificationTriggers = _implementationV2CacheItemListFactory.Create<NotificationTrigger, NotificationTrigger, Model.Cache.NotificationTrigger>(this, messageService, DataTypes.NotificationTriggers);
            ApiObjects = _implementationV2CacheItemListFactory.Create<ApiObject, ApiObject, Model.Cache.ApiObject>(this, messageService, DataTypes.ApiObjects);
            Fuels = _implementationV2CacheItemListFactory.Create<Fuel, Fuel, Model.Cache.Fuel>(this, messageService, DataTypes.Fuels);
            // The delivery option lists are spread across several load modes. DeliveryOptions and
            // PriceServiceTypeDeliveryOptions take the default, and CustomerDeliveryOptions and
            // RouteDeliveryOptions are per office. The subcontractor, vehicle and vehicle type
            // delivery option lists built later with the older factory are grouped by parent key,
            // each under its own data type.
            RouteDeliveryOptions = _implementationV2CacheItemListFactory.Create<RouteDeliveryOption, RouteDeliveryOption, Model.Cache.RouteDeliveryOption>(this, messageService, DataTypes.RouteDeliveryOptions, Model.Cache.ResultContainer.CacheLoadTypes.PerOffice);
            PriceServiceTypeDeliveryOptions = _implementationV2CacheItemListFactory.Create<PriceServiceTypeDeliveryOption, PriceServiceTypeDeliveryOption, Model.Cache.PriceServiceTypeDeliveryOption>(this, messageService, DataTypes.PriceServiceTypeDeliveryOptions);
            ExternalDataApiQueryTypes = _implementationV2CacheItemListFactory.Create<ExternalDataApiQueryType, ExternalDataApiQueryType, Model.Cache.ExternalDataApiQueryType>(this, messageService, DataTypes.ExternalDataApiQueryTypes);
            PriceDimensions = _implementationV2CacheItemListFactory.Create<PriceDimension, PriceDimension, Model.Cache.PriceDimension>(this, messageService, DataTypes.PriceDimensions);

            // CurrencyRates is registered under DataTypes.Currencies with ByParentKey, the same data
            // type that Currencies uses. A refresh message for Currency can therefore
            // concern both the parent list and this child list. The rates are held grouped by
            // their parent currency key, not as one flat list.
            CurrencyRates = _implementationCacheItemListFactory.Create<CurrencyRate>(this, messageService, DataTypes.Currencies, CacheLoadTypes.ByParentKey);
            // From CurrencyRates on, most lists come from the older factory. Its Create takes one
            // type argument, the item type, followed by the cache, the message service, the data
            // type and an optional load type. TollAndEmissionVehicleTypes and most of the
            // following lines leave the load type out. V2 lists such as RoundingRuleSets,
            // RuralDistricts and Tariffs still appear among them.
            TollAndEmissionVehicleTypes = _implementationCacheItemListFactory.Create<TollAndEmissionVehicleType>(this, messageService, DataTypes.TollAndEmissionVehicleType); 
            EmissionClasses = _implementationCacheItemListFactory.Create<EmissionClass>(this, messageService, DataTypes.EmissionClass);
            PriceModes = _implementationCacheItemListFactory.Create<PriceMode>(this, messageService, DataTypes.PriceModes);
            ResourceCreditingUnitTypes = _implementationCacheItemListFactory.Create<ResourceCreditingUnitType>(this, messageService, DataTypes.ResourceCreditingUnitTypes);
            ResourceCreditingStatuses = _implementationCacheItemListFactory.Create<ResourceCreditingStatus>(this, messageService, DataTypes.ResourceCreditingStatuses);
            PriceTypes= _implementationCacheItemListFactory.Create<PriceType>(this, messageService, DataTypes.PriceTypes);
            PricePriceTypes = _implementationCacheItemListFactory.Create<PricePriceType>(this, messageService, DataTypes.PricePriceTypes);
            PriceExpenseTypes = _implementationCacheItemListFactory.Create<PriceExpenseType>(this, messageService, DataTypes.PriceExpenseTypes);
            // Offices comes from its own factory, which takes two type arguments, the IOffice
            // interface first and the Office class second, and no load type. It is the only list
            // built from _officeCacheItemListFactory.
            Offices = _officeCacheItemListFactory.Create<IOffice, Office>(this, messageService, DataTypes.Offices);
            PriceCountableUnits = _implementationCacheItemListFactory.Create<PriceCountableUnit>(this, messageService, DataTypes.PriceCountableUnits);
            // HubOpeningHours hangs off DataTypes.Hubs as a by-parent-key child of Hubs.
            // Opening hours are not a data type of their own here, so they are refreshed through
            // the hub data type.
            HubOpeningHours = _implementationCacheItemListFactory.Create<HubOpeningHours>(this, messageService, DataTypes.Hubs, CacheLoadTypes.ByParentKey);
            RoundingRuleSets = _implementationV2CacheItemListFactory.Create<RoundingRuleSet, RoundingRuleSet, Model.Cache.RoundingRuleSet>(this, messageService, DataTypes.RoundingRuleSets);
            // WeightRoundingRules are children of RoundingRuleSets, created on the line above
            // under the same DataTypes.RoundingRuleSets. The parent set uses the V2 factory and the
            // child rules use the older factory. They share only the data type, not the list
            // implementation.
            WeightRoundingRules = _implementationCacheItemListFactory.Create<WeightRoundingRule>(this, messageService, DataTypes.RoundingRuleSets, CacheLoadTypes.ByParentKey);
            LengthRuleSets = _implementationV2CacheItemListFactory.Create<LengthRuleSet, LengthRuleSet, Model.Cache.LengthRuleSet>(this, messageService, DataTypes.LengthRuleSets);
            // LengthRules follow the same parent and child pattern as the rounding rules. The
            // parent LengthRuleSets comes from the V2 factory just above, and the rules are keyed
            // by parent under DataTypes.LengthRuleSets.
            LengthRules = _implementationCacheItemListFactory.Create<LengthRule>(this, messageService, DataTypes.LengthRuleSets, CacheLoadTypes.ByParentKey);
            // AccessRights is built by its dedicated factory with a single type argument and
            // ByParentKey. Its data type is DataTypes.AccessGroup, whose name differs from the
            // item name.
            AccessRights = _accessRightCacheItemListFactory.Create<AccessRight>(this, messageService, DataTypes.AccessGroup, CacheLoadTypes.ByParentKey);
            // OfficeReports comes from a dedicated factory with a single type argument and no load
            // type. It is registered under the singular DataTypes.OfficeReport.
            OfficeReports = _officeReportCacheItemListFactory.Create<OfficeReport>(this, messageService, DataTypes.OfficeReport);
            // ResourceLookup receives this while the constructor is still running. The lists
            // assigned above this line are already set. Everything assigned below it, such as
            // AddressFormatElements, the route child lists and AddressZones, is still null at this
            // point. Anything ResourceLookup reads during its own construction must come from the
            // lists above.
            ResourceLookup = new ResourceLookup(this);
            // AddressFormatElements is grouped by parent key under its own
            // DataTypes.AddressFormatElement, not under DataTypes.AddressFormats, the type of the
            // AddressFormats list built later. The elements and the formats are therefore
            // refreshed through different data types.
            AddressFormatElements = _addressFormatElementCacheItemListFactory.Create<AddressFormatElement>(this, messageService, DataTypes.AddressFormatElement, CacheLoadTypes.ByParentKey);
            // RouteRouteGroups, RouteServiceTypes and RouteStatusRules are three by-parent-key
            // lists that all share DataTypes.Routes with Routes. A single Route data
            // type therefore covers four lists here.
            RouteRouteGroups = _implementationCacheItemListFactory.Create<RouteRouteGroup>(this, messageService, DataTypes.Routes, CacheLoadTypes.ByParentKey);
            RouteServiceTypes = _implementationCacheItemListFactory.Create<RouteServiceType>(this, messageService, DataTypes.Routes, CacheLoadTypes.ByParentKey);
            RouteStatusRules = _implementationCacheItemListFactory.Create<RouteStatusRule>(this, messageService, DataTypes.Routes, CacheLoadTypes.ByParentKey);
            // AutoTrailRules uses DataTypes.Trails like Trails, but it is loaded with
            // CacheLoadTypes.All rather than ByParentKey. Unlike the other child lists in this
            // block, it is held in full and not grouped by trail.
            AutoTrailRules = _implementationCacheItemListFactory.Create<AutoTrailRule>(this, messageService, DataTypes.Trails, CacheLoadTypes.All);

            // OrderTabs, OrderTabRows, OrderTabItemSettings and FormUserControls are all
            // by-parent-key children of DataTypes.OrderSettings, the type of OrderSettings at line
            // 77. Those four lists and the parent share that one data type.
            OrderTabs = _implementationCacheItemListFactory.Create<OrderTab>(this, messageService, DataTypes.OrderSettings, CacheLoadTypes.ByParentKey);
            OrderTabRows = _implementationCacheItemListFactory.Create<OrderTabRow>(this, messageService, DataTypes.OrderSettings, CacheLoadTypes.ByParentKey);
            OrderTabItemSettings = _implementationCacheItemListFactory.Create<OrderTabItemSetting>(this, messageService, DataTypes.OrderSettings, CacheLoadTypes.ByParentKey);
            FormUserControls = _implementationCacheItemListFactory.Create<FormUserControl>(this, messageService, DataTypes.OrderSettings, CacheLoadTypes.ByParentKey);
            // PackageColumnControlsOLD is a by-parent-key child of DataTypes.PackageSettings. It is
            // a separate list from PackageColumnControls, which has its own data type
            // and uses the V2 factory. The two are not kept in step by anything here.
            PackageColumnControlsOLD = _implementationCacheItemListFactory.Create<PackageColumnControlOLD>(this, messageService, DataTypes.PackageSettings, CacheLoadTypes.ByParentKey);
            // ContainerTypes has its own data type and the default load type. Containers, the V2
            // list, is under DataTypes.Containers, and nothing here connects the two.
            ContainerTypes = _implementationCacheItemListFactory.Create<ContainerType>(this, messageService, DataTypes.ContainerTypes);
            // DangerousGoodsColumnControlSettings is grouped by parent key under
            // DataTypes.DangerousGoodsSettings, the data type of the V2 DangerousGoodsSettings
            // list. It shares a data type with that settings list, not with
            // DangerousGoodsColumnControls.
            DangerousGoodsColumnControlSettings = _implementationCacheItemListFactory.Create<DangerousGoodsColumnControlSetting>(this, messageService, DataTypes.DangerousGoodsSettings, CacheLoadTypes.ByParentKey);
            // PodColumnControlSettings follows the same pattern. It is a by-parent-key child of
            // DataTypes.PodSettings, the type of PodSettings, not of PodColumnControls.
            PodColumnControlSettings = _implementationCacheItemListFactory.Create<PodColumnControlSetting>(this, messageService, DataTypes.PodSettings, CacheLoadTypes.ByParentKey);
            PodEditorColumnControls = _implementationCacheItemListFactory.Create<PodEditorColumnControl>(this, messageService, DataTypes.PodEditorColumnControls);
            PodEditorSettings = _implementationCacheItemListFactory.Create<PodEditorSettings>(this, messageService, DataTypes.PodEditorSettings);
            // Unlike the two setting lists above, PodEditorColumnControlSettings is grouped by
            // parent key under a data type of its own. It does not use the data type of
            // PodEditorSettings.
            PodEditorColumnControlSettings = _implementationCacheItemListFactory.Create<PodEditorColumnControlSetting>(this, messageService, DataTypes.PodEditorColumnControlSettings, CacheLoadTypes.ByParentKey);
            NotificationTypes = _implementationCacheItemListFactory.Create<NotificationType>(this, messageService, DataTypes.NotificationTypes);
            // PriceConditions and PriceCollectionCalculationSubItems are children of
            // DataTypes.PriceCollectionCalculations. Their parent list loads per
            // office, and these children are grouped by parent key under that same data type.
            PriceConditions = _implementationCacheItemListFactory.Create<PriceCondition>(this, messageService, DataTypes.PriceCollectionCalculations, CacheLoadTypes.ByParentKey);
            PriceCollectionCalculationSubItems = _implementationCacheItemListFactory.Create<PriceCollectionCalculationSubItem>(this, messageService, DataTypes.PriceCollectionCalculations, CacheLoadTypes.ByParentKey);
            TimeFailureReasons = _implementationCacheItemListFactory.Create<TimeFailureReason>(this, messageService, DataTypes.TimeFailureReasons);
            // FuelExtraRates and FuelExtraRateRules are both children of DataTypes.FuelExtraGroups,
            // whose parent list is FuelExtraGroups. CurrencyExtraRates and
            // CurrencyExtraRateRules repeat this pattern for
            // CurrencyExtraGroup.
            FuelExtraRates = _implementationCacheItemListFactory.Create<FuelExtraRate>(this, messageService, DataTypes.FuelExtraGroups, CacheLoadTypes.ByParentKey);
            FuelExtraRateRules = _implementationCacheItemListFactory.Create<FuelExtraRateRule>(this, messageService, DataTypes.FuelExtraGroups, CacheLoadTypes.ByParentKey);
            // QuerySetQueries is a by-parent-key child of DataTypes.QuerySets, the type of the V2
            // QuerySets list. Queries, the other query list, has DataTypes.Queries. A refresh of
            // query sets therefore concerns QuerySets and this list, but not Queries.
            QuerySetQueries = _implementationCacheItemListFactory.Create<QuerySetQuery>(this, messageService, DataTypes.QuerySets,CacheLoadTypes.ByParentKey);
            OrderAgreements = _implementationCacheItemListFactory.Create<OrderAgreement>(this, messageService, DataTypes.OrderAgreements);
            // From here to SubcontractorDeliveryOptions, most lists pass ByParentKey, but each
            // under a data type of its own. This differs from the rounding, length, route and
            // order setting children above, which use a parent list's data type.
            // PriceListServiceTypeProducts and ResourcePricingSettings in this run do not pass
            // ByParentKey.
            PriceServiceTimesServiceType = _implementationCacheItemListFactory.Create<PriceServiceTimeServiceType>(this, messageService, DataTypes.PriceServiceTimesServiceType, CacheLoadTypes.ByParentKey);
            PriceServiceTimesTimeGroup = _implementationCacheItemListFactory.Create<PriceServiceTimeTimeGroup>(this, messageService, DataTypes.PriceServiceTimesTimeGroup, CacheLoadTypes.ByParentKey);
            // PriceListServiceTypeProducts passes CacheLoadTypes.All explicitly, one of only two
            // older-factory lists here to do so; AutoTrailRules is the other. It has a data type
            // of its own, so it is not a child of PriceListServiceTypes, which the V2 factory
            // loads per office.
            PriceListServiceTypeProducts = _implementationCacheItemListFactory.Create<PriceListServiceTypeProduct>(this, messageService, DataTypes.PriceListServiceTypeProducts, CacheLoadTypes.All); ;
            PriceServiceVehicleTypes = _implementationCacheItemListFactory.Create<PriceServiceVehicleType>(this, messageService, DataTypes.PriceServiceVehicleTypes, CacheLoadTypes.ByParentKey);
            PriceServiceAddServices = _implementationCacheItemListFactory.Create<PriceServiceAddService>(this, messageService, DataTypes.PriceServiceAddServices, CacheLoadTypes.ByParentKey);
            ResourcePricingSettings = _implementationCacheItemListFactory.Create<ResourcePricingSetting>(this, messageService, DataTypes.ResourcePricingSettings);
            OfficeResourcePricings = _implementationCacheItemListFactory.Create<OfficeResourcePricing>(this, messageService, DataTypes.OfficeResourcePricings, CacheLoadTypes.ByParentKey);
            ResourcePriceServiceTypeFactors = _implementationCacheItemListFactory.Create<ResourcePriceServiceTypeFactor>(this, messageService, DataTypes.ResourcePriceServiceTypeFactors, CacheLoadTypes.ByParentKey); ;
            SubcontractorDeliveryOptions = _implementationCacheItemListFactory.Create<SubcontractorDeliveryOption>(this, messageService, DataTypes.SubcontractorDeliveryOptions, CacheLoadTypes.ByParentKey);
            ShipmentChangeElements = _implementationCacheItemListFactory.Create<ShipmentChangeElement>(this, messageService, DataTypes.ShipmentChangeElement);
            ConsignmentTypes = _implementationCacheItemListFactory.Create<ConsignmentType>(this, messageService, DataTypes.ConsignmentTypes);
            CorrectionTypes = _implementationCacheItemListFactory.Create<CorrectionType>(this, messageService, DataTypes.CorrectionTypes);
            PackageScanTypes = _implementationCacheItemListFactory.Create<PackageScanType>(this, messageService, DataTypes.PackageScanTypes);
            AddressTypes = _implementationCacheItemListFactory.Create<AddressType>(this, messageService, DataTypes.AddressTypes);
            PriceItemTypes = _implementationCacheItemListFactory.Create<PriceItemType>(this, messageService, DataTypes.PriceItemTypes);
            ResourcePriceCopyModes = _implementationCacheItemListFactory.Create<ResourcePriceCopyMode>(this, messageService, DataTypes.ResourcePriceCopyModes);
            PriceAccountingGroups = _implementationCacheItemListFactory.Create<PriceAccountingGroup>(this, messageService, DataTypes.PriceAccountingGroups);
            // PriceAccountingAccounts is keyed by parent under DataTypes.PriceAccountingGroups, the
            // data type of PriceAccountingGroups on the line above.
            PriceAccountingAccounts = _implementationCacheItemListFactory.Create<PriceAccountingAccount>(this, messageService, DataTypes.PriceAccountingGroups, CacheLoadTypes.ByParentKey);
            // ProductGroups is an older-factory list with the default load type. It is separate
            // from Products, which is the only list here loaded per region.
            ProductGroups = _implementationCacheItemListFactory.Create<ProductGroup>(this, messageService, DataTypes.ProductGroups);
            MessageTypes = _implementationCacheItemListFactory.Create<MessageType>(this, messageService, DataTypes.MessageTypes);
            WorkTypes = _implementationCacheItemListFactory.Create<WorkType>(this, messageService, DataTypes.WorkTypes);
            InvoicePeriodTypes = _implementationCacheItemListFactory.Create<InvoicePeriodType>(this, messageService, DataTypes.InvoicePeriodTypes);
            AddressFormats = _implementationCacheItemListFactory.Create<AddressFormat>(this, messageService, DataTypes.AddressFormats);
            AddressCountries = _implementationCacheItemListFactory.Create<AddressCountry>(this, messageService, DataTypes.AddressCountries);
            PriceAccountingTypes = _implementationCacheItemListFactory.Create<PriceAccountingType>(this, messageService, DataTypes.PriceAccountingTypes);
            AccountingSchemes = _implementationCacheItemListFactory.Create<AccountingScheme>(this, messageService, DataTypes.AccountingSchemes);
            MobileDataSettingKeys = _implementationCacheItemListFactory.Create<MobileDataSettingKey>(this, messageService, DataTypes.MobileDataSettingKeys);
            // The four vehicle lists starting here are grouped by parent key, each under its own
            // data type. They are not children of DataTypes.Vehicle or DataTypes.VehicleTypes, the
            // types of the V2 Vehicles and VehicleTypes lists.
            VehicleTypeCapacities = _implementationCacheItemListFactory.Create<VehicleTypeCapacity>(this, messageService, DataTypes.VehicleTypeCapacities, CacheLoadTypes.ByParentKey);
            VehicleTypeDeliveryOptions = _implementationCacheItemListFactory.Create<VehicleTypeDeliveryOption>(this, messageService, DataTypes.VehicleTypeDeliveryOptions, CacheLoadTypes.ByParentKey);
            VehicleDeliveryOptions = _implementationCacheItemListFactory.Create<VehicleDeliveryOption>(this, messageService, DataTypes.VehicleDeliveryOptions, CacheLoadTypes.ByParentKey);
            VehicleCapacities = _implementationCacheItemListFactory.Create<VehicleCapacity>(this, messageService, DataTypes.VehicleCapacities, CacheLoadTypes.ByParentKey);
            DeliveryValidNexts = _implementationCacheItemListFactory.Create<DeliveryValidNext>(this, messageService, DataTypes.DeliveryValidNexts, CacheLoadTypes.ByParentKey);
            ExternalDataFormats = _implementationCacheItemListFactory.Create<ExternalDataFormat>(this, messageService, DataTypes.ExternalDataFormats);
            ExternalDataFixedFormats = _implementationCacheItemListFactory.Create<ExternalDataFixedFormat>(this, messageService, DataTypes.ExternalDataFixedFormats);
            ExternalDataFixedFormatTypes = _implementationCacheItemListFactory.Create<ExternalDataFixedFormatType>(this, messageService, DataTypes.ExternalDataFixedFormatTypes);
            ExternalDataServicePoints = _implementationCacheItemListFactory.Create<ExternalDataServicePoint>(this, messageService, DataTypes.ExternalDataServicePoint);
            ExternalFileExtensionTypes = _implementationCacheItemListFactory.Create<ExternalFileExtensionType>(this, messageService, DataTypes.ExternalFileExtensionTypes);
            ExternalDataTransports = _implementationCacheItemListFactory.Create<ExternalDataTransport>(this, messageService, DataTypes.ExternalDataTransports);
            VehicleInsulations = _implementationCacheItemListFactory.Create<VehicleInsulation>(this, messageService, DataTypes.VehicleInsulations);
            VehicleTempMonitorings = _implementationCacheItemListFactory.Create<VehicleTempMonitoring>(this, messageService, DataTypes.VehicleTempMonitorings);
            CostTypes = _implementationCacheItemListFactory.Create<CostType>(this, messageService, DataTypes.CostTypes);
            ExternalDataTextFields = _implementationCacheItemListFactory.Create<ExternalDataTextField>(this, messageService, DataTypes.ExternalDataTextFields);
            // InternetOrderSearchColumnControlSettings is created three lines before
            // InternetOrderSearchColumnControls. The two use different data types and neither call
            // receives the other, so this order carries no dependency visible here.
            InternetOrderSearchColumnControlSettings = _implementationCacheItemListFactory.Create<InternetOrderSearchColumnControlSetting>(this, messageService, DataTypes.InternetOrderSearchColumnControlSettings, CacheLoadTypes.ByParentKey);
            InternetOrderElementActives = _implementationCacheItemListFactory.Create<InternetOrderElementActive>(this, messageService, DataTypes.InternetOrderElementActives);
            InternetOrderElements = _implementationCacheItemListFactory.Create<InternetOrderElement>(this, messageService, DataTypes.InternetOrderElements);
            InternetOrderSearchColumnControls = _implementationCacheItemListFactory.Create<InternetOrderSearchColumnControl>(this, messageService, DataTypes.InternetOrderSearchColumnControls);
            DateIntervals = _implementationCacheItemListFactory.Create<DateInterval>(this, messageService, DataTypes.DateIntervals);
            ReportTypes = _implementationCacheItemListFactory.Create<ReportType>(this, messageService, DataTypes.ReportTypes);
            ReportVersions = _implementationCacheItemListFactory.Create<ReportVersion>(this, messageService, DataTypes.ReportVersions);
            // AccountsReceivable is a by-parent-key child of DataTypes.AccountsReceivableGroups,
            // whose parent list is AccountsReceivableGroups from the V2 factory.
            AccountsReceivable = _implementationCacheItemListFactory.Create<AccountsReceivable>(this, messageService, DataTypes.AccountsReceivableGroups, CacheLoadTypes.ByParentKey);
            ExternalDataConverterFileTypes = _implementationCacheItemListFactory.Create<ExternalDataConverterFileType>(this, messageService, DataTypes.ExternalDataConverterFileTypes);
            ExternalDataMessageTypes = _implementationCacheItemListFactory.Create<ExternalDataMessageType>(this, messageService, DataTypes.ExternalDataMessageTypes);
            CheckDigitCalculations = _implementationCacheItemListFactory.Create<CheckDigitCalculation>(this, messageService, DataTypes.CheckDigitCalculations);
            SalaryAgreements = _implementationCacheItemListFactory.Create<SalaryAgreement>(this, messageService, DataTypes.SalaryAgreements);
            AccountingRules = _implementationCacheItemListFactory.Create<AccountingRule>(this, messageService, DataTypes.AccountingRules);
            AccountingRuleTargets = _implementationCacheItemListFactory.Create<AccountingRuleTarget>(this, messageService, DataTypes.AccountingRuleTargets);
            FreeTextMessageGroups = _implementationCacheItemListFactory.Create<FreeTextMessageGroup>(this, messageService, DataTypes.FreeTextMessageGroups);
            // FreeTextMessageGroupResources is grouped by parent key under its own data type. It
            // does not use DataTypes.FreeTextMessageGroups, the type of the list on the line
            // above.
            FreeTextMessageGroupResources = _implementationCacheItemListFactory.Create<FreeTextMessageGroupResource>(this, messageService, DataTypes.FreeTextMessageGroupResources, CacheLoadTypes.ByParentKey);
            PriceItemColumnControlSettings = _implementationCacheItemListFactory.Create<PriceItemColumnControlSetting>(this, messageService, DataTypes.PriceItemColumnControlSettings, CacheLoadTypes.ByParentKey);
            OrderCheckColumnControls = _implementationCacheItemListFactory.Create<OrderCheckColumnControl>(this, messageService, DataTypes.OrderCheckColumnControls);
            // OrderCheckColumnControlsOrder and the four lists after it share
            // DataTypes.OrderCheckColumnControls with OrderCheckColumnControls on the line above.
            // None of them uses ByParentKey. That gives six lists of different item types under
            // one data type, so one refresh of that type concerns all six.
            OrderCheckColumnControlsOrder = _implementationCacheItemListFactory.Create<OrderCheckColumnControlOrder>(this, messageService, DataTypes.OrderCheckColumnControls);
            OrderCheckColumnControlsConsolidation = _implementationCacheItemListFactory.Create<OrderCheckColumnControlConsolidation>(this, messageService, DataTypes.OrderCheckColumnControls);
            OrderCheckColumnControlsPriceItemCost = _implementationCacheItemListFactory.Create<OrderCheckColumnControlPriceItemCost>(this, messageService, DataTypes.OrderCheckColumnControls);
            OrderCheckColumnControlsConsignment = _implementationCacheItemListFactory.Create<OrderCheckColumnControlConsignment>(this, messageService, DataTypes.OrderCheckColumnControls);
            OrderCheckColumnControlsShipment = _implementationCacheItemListFactory.Create<OrderCheckColumnControlShipment>(this, messageService, DataTypes.OrderCheckColumnControls);
            // CurrencyExtraRates and CurrencyExtraRateRules sit far from the FuelExtra pair and
            // from CurrencyExtraGroups, which the V2 factory built earlier. Their link to that
            // parent is only the shared data type, so their position among the order check lists
            // has no effect visible here.
            CurrencyExtraRates = _implementationCacheItemListFactory.Create<CurrencyExtraRate>(this, messageService, DataTypes.CurrencyExtraGroups, CacheLoadTypes.ByParentKey);
            CurrencyExtraRateRules = _implementationCacheItemListFactory.Create<CurrencyExtraRateRule>(this, messageService, DataTypes.CurrencyExtraGroups, CacheLoadTypes.ByParentKey);
            TripCostGroups = _implementationCacheItemListFactory.Create<TripCostGroup>(this, messageService, DataTypes.TripCostGroups);
            TripStatuses = _implementationCacheItemListFactory.Create<TripStatus>(this, messageService, DataTypes.TripStatuses);
            ZipCodeSearchOptions = _implementationCacheItemListFactory.Create<ZipCodeSearchOption>(this, messageService, DataTypes.ZipCodeSearchOptions);
            TariffCollections = _implementationCacheItemListFactory.Create<TariffCollection>(this, messageService, DataTypes.TariffCollections);
            // RuralDistricts is a V2 list among older ones and passes no load type. The three zip
            // code lists that follow each use their own data type and do not pass ByParentKey.
            // They are not registered as children of RuralDistricts, PriceZones or GeoZones.
            RuralDistricts = _implementationV2CacheItemListFactory.Create<RuralDistrict, RuralDistrict, Model.Cache.RuralDistrict>(this, messageService, DataTypes.RuralDistrics);
            RuralDistrictZipCodes = _implementationCacheItemListFactory.Create<RuralDistrictZipCode>(this, messageService, DataTypes.RuralDistrictZipCodes);
            PriceZoneZipCodes = _implementationCacheItemListFactory.Create<PriceZoneZipCode>(this, messageService, DataTypes.PriceZoneZipCodes);
            GeoZoneZipCodes = _implementationCacheItemListFactory.Create<GeoZoneZipCode>(this, messageService, DataTypes.GeoZoneZipCodes);
            // Tariffs passes PerOffice. TariffCollections above and TariffZoneCombinations below
            // are older-factory lists with the default load type, each under its own data type.
            Tariffs = _implementationV2CacheItemListFactory.Create<Tariff, Tariff, Model.Cache.Tariff>(this, messageService, DataTypes.Tariffs, Model.Cache.ResultContainer.CacheLoadTypes.PerOffice);
            TariffZoneCombinations = _implementationCacheItemListFactory.Create<TariffZoneCombination>(this, messageService, DataTypes.TariffZoneCombinations);
            OrderCheckSettings = _implementationCacheItemListFactory.Create<OrderCheckSettings>(this, messageService, DataTypes.OrderCheckSettings);
            // OrderCheckColumnControlSettings is grouped by parent key under its own data type. It
            // is not one of the six lists that share DataTypes.OrderCheckColumnControls, and
            // neither is OrderCheckAutoConsolidationColumnControlSettings a few lines down.
            OrderCheckColumnControlSettings = _implementationCacheItemListFactory.Create<OrderCheckColumnControlSetting>(this, messageService, DataTypes.OrderCheckColumnControlSettings, CacheLoadTypes.ByParentKey);
            PriceDistanceSummarisings = _implementationCacheItemListFactory.Create<PriceDistanceSummarising>(this, messageService, DataTypes.PriceDistanceSummarisings);
            PriceTimeSummarisings = _implementationCacheItemListFactory.Create<PriceTimeSummarising>(this, messageService, DataTypes.PriceTimeSummarisings);
            OrderCheckAutoConsolidationColumnControlSettings = _implementationCacheItemListFactory.Create<OrderCheckAutoConsolidationColumnControlSetting>(this, messageService, DataTypes.OrderCheckAutoConsolidationColumnControlSettings, CacheLoadTypes.ByParentKey);
            ConsignmentTypeAutoConsignmentColumnControlSetting = _implementationCacheItemListFactory.Create<ConsignmentTypeAutoConsignmentColumnControlSetting>(this, messageService, DataTypes.ConsignmentTypeAutoConsignmentColumnControlSettings, CacheLoadTypes.ByParentKey);
            // WorkingSessionBreaks is grouped by parent key under its own data type and is created
            // before WorkingSessions. WorkingSessions uses the singular DataTypes.WorkingSession,
            // and nothing passed here ties the breaks to it.
            WorkingSessionBreaks = _implementationCacheItemListFactory.Create<WorkingSessionBreak>(this, messageService, DataTypes.WorkingSessionBreaks, CacheLoadTypes.ByParentKey);
            WorkingSessions = _implementationCacheItemListFactory.Create<WorkingSession>(this, messageService, DataTypes.WorkingSession);
            InvoiceAttachmentMethods = _implementationCacheItemListFactory.Create<InvoiceAttachmentMethod>(this, messageService, DataTypes.InvoiceAttachmentMethods);
            TerminalPrintingPlaces = _implementationCacheItemListFactory.Create<TerminalPrintingPlace>(this, messageService, DataTypes.TerminalPrintingPlaces, CacheLoadTypes.ByParentKey);
            ScheduleSettings = _implementationCacheItemListFactory.Create<ScheduleSetting>(this, messageService, DataTypes.ScheduleSettings);
            ScheduleColumnControls = _implementationCacheItemListFactory.Create<ScheduleColumnControl>(this, messageService, DataTypes.ScheduleColumnControls);
            ScheduleColumnControlSettings = _implementationCacheItemListFactory.Create<ScheduleColumnControlSetting>(this, messageService, DataTypes.ScheduleColumnControlSettings, CacheLoadTypes.ByParentKey);
            // ServiceTimeServiceTypes is grouped by parent key under
            // DataTypes.ServiceTimeServiceType. It does not use DataTypes.ServiceTimeGroups, the
            // type of the V2 ServiceTimeGroups list.
            ServiceTimeServiceTypes = _implementationCacheItemListFactory.Create<ServiceTimeServiceType>(this, messageService, DataTypes.ServiceTimeServiceType, CacheLoadTypes.ByParentKey);
            InvoiceReminderTypes = _implementationCacheItemListFactory.Create<InvoiceReminderType>(this, messageService, DataTypes.InvoiceReminderTypes);
            // PriceCollectionMemberCalculations is grouped by parent key under a data type of its
            // own. This is unlike PriceConditions and PriceCollectionCalculationSubItems, which
            // share DataTypes.PriceCollectionCalculations with their per-office parent.
            PriceCollectionMemberCalculations = _implementationCacheItemListFactory.Create<PriceCollectionMemberCalculation>(this, messageService, DataTypes.PriceCollectionMemberCalculations, CacheLoadTypes.ByParentKey);
            DeliveryOptionPrices = _implementationCacheItemListFactory.Create<DeliveryOptionPrice>(this, messageService, DataTypes.DeliveryOptionPrices);
            PriceAddServicePrices = _implementationCacheItemListFactory.Create<PriceAddServicePrice>(this, messageService, DataTypes.PriceAddServicePrices);
            PriceWeightDimensions = _implementationCacheItemListFactory.Create<PriceWeightDimension>(this, messageService, DataTypes.PriceWeightDimensions);
            PriceCalculationPossibilities = _implementationCacheItemListFactory.Create<PriceCalculationPossibility>(this, messageService, DataTypes.PriceCalculationPossibilities);
            ChatGroups= _implementationCacheItemListFactory.Create<ChatGroup>(this, messageService, DataTypes.ChatGroups);
            // ChatGroupMembers is grouped by parent key under its own data type, not under
            // DataTypes.ChatGroups, the type of the list on the line above.
            ChatGroupMembers = _implementationCacheItemListFactory.Create<ChatGroupMember>(this, messageService, DataTypes.ChatGroupMembers, CacheLoadTypes.ByParentKey);
            MobileDeviceTypes = _implementationCacheItemListFactory.Create<MobileDeviceType>(this, messageService, DataTypes.MobileDeviceTypes);
            // MobileDataSettings is the only list built from _cacheItemList2Factory. That factory
            // takes two type arguments, the ISelectableMobileDataSetting interface and the
            // MobileDataSetting class, and no load type here. MobileDataSettingKeys, built earlier
            // with the older factory, has a separate data type.
            MobileDataSettings = _cacheItemList2Factory.Create<ISelectableMobileDataSetting, MobileDataSetting>(this, messageService, DataTypes.MobileDataSettings);
            ResourceLoans = _implementationCacheItemListFactory.Create<ResourceLoan>(this, messageService, DataTypes.ResourceLoans);
            InvoicePeriods = _implementationCacheItemListFactory.Create<InvoicePeriod>(this, messageService, DataTypes.InvoicePeriods);
            PaymentImportFormats = _implementationCacheItemListFactory.Create<PaymentImportFormat>(this, messageService, DataTypes.PaymentImportFormats);
            DamageEventReasons = _implementationCacheItemListFactory.Create<DamageEventReason>(this, messageService, DataTypes.DamageEventReasons);
            SupplierBillSummaryExports = _implementationCacheItemListFactory.Create<SupplierBillSummaryExport>(this, messageService, DataTypes.SupplierBillSummaryExports);
            AutoDispatchCostCalculationMethods = _implementationCacheItemListFactory.Create<AutoDispatchCostCalculationMethod>(this, messageService, DataTypes.AutoDispatchCostCalculationMethods);
            ExternalDataResponseTypes = _implementationCacheItemListFactory.Create<ExternalDataResponseType>(this, messageService, DataTypes.ExternalDataResponseTypes);
            DesignShipmentProperties = _implementationCacheItemListFactory.Create<DesignShipmentProperty>(this, messageService, DataTypes.DesignShipmentProperty);
            DesignShipmentSettings = _implementationCacheItemListFactory.Create<DesignShipmentSetting>(this, messageService, DataTypes.DesignShipmentSetting);
            DispatchInputActions = _implementationCacheItemListFactory.Create<DispatchInputAction>(this, messageService, DataTypes.DispatchInputActions);

            // AddressZones comes from a Create call with no arguments. It is the only list here
            // that is not handed this cache, the message service or a data type, so whatever it
            // needs must already be held by the address zone factory.
            AddressZones = _addressZoneCacheFactory.Create();
            // EmissionFactors and the list after it are V2 lists created after AddressZones with
            // PerOffice. EmissionClasses and TollAndEmissionVehicleTypes, near the start of the
            // older-factory block, are separate lists with the default load type and their own
            // data types.
            EmissionFactors = _implementationV2CacheItemListFactory.Create<EmissionFactor, EmissionFactor, Model.Cache.EmissionFactor>(this, messageService, DataTypes.EmissionFactors, Model.Cache.ResultContainer.CacheLoadTypes.PerOffice);
            // RoadTollGropings is the last assignment in the body. Every list property this
            // constructor sets is assigned only once it returns, so nothing called during
            // construction can rely on this list.
            RoadTollGropings = _implementationV2CacheItemListFactory.Create<RoadTollGrouping, RoadTollGrouping, Model.Cache.RoadTollGrouping>(this, messageService, DataTypes.RoadTollGroupings, Model.Cache.ResultContainer.CacheLoadTypes.PerOffice);
        }

        /// <summary>
        /// _lock is initialized by a field initializer, so it is set before the constructor body
        /// runs. It is therefore already in place when RoutingAttributesCache and ResourceLookup
        /// receive this. It is a System.Threading.Lock, a dedicated lock object that the C# lock
        /// statement can use. Because it is readonly, the same instance serves for the object's
        /// whole lifetime. Nothing in this constructor takes it.
        /// </summary>
        private readonly System.Threading.Lock _lock = new System.Threading.Lock();

    }
}
