/*
 * Builds the client-side reference-data caches as static fields of the partial Cache class. Most
 * fields are lists bound to a DataTypes key, and many also get a load mode; a few are filtered
 * views over another list or specialised cache types. All of them are created once, in textual
 * order, when the Cache type is first initialized, starting with the server-side data source from
 * ServerProxyFactory. Child lists that share a parent's DataTypes key (for example the route rules
 * under DataTypes.Routes) sit apart from the parent's declaration, so a change to one key can
 * affect lists far apart in this file. Filters read their source list's field when they are built,
 * so a source must stay above every filter over it.
 */
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using static Cyritia.Main.Model.RefreshDataMessage;
using System.Collections.Concurrent;
using Cyritia.Main.ServerProxy.Interfaces;
using Cyritia.Main.ServerProxy;

namespace Cyritia.Main.Common
{
	public partial class Cache
	{
		/// <summary>
		/// Created during type initialization. C# runs a file's static field initializers top to
		/// bottom, so this runs before any list here is constructed. If CreateCacheObject throws,
		/// the Cache type fails to initialize, and every later use of any static Cache member
		/// throws TypeInitializationException instead of the original error. Because it is static
		/// readonly it cannot be replaced afterwards, unlike the public list fields below, which
		/// any code may reassign.
		/// </summary>
		private static readonly ICache _cacheDataSource = ServerProxyFactory.CreateCacheObject();
		
		// Ikke sortert
		public static CacheItemList<CacheItems.SelectableItems.Account, Account> Accounts = new CacheItemList<CacheItems.SelectableItems.Account, Account>(DataTypes.Accounts);
		/// <summary>
		/// Passing CacheLoadTypes.RequestOnly overrides whatever mode the key-only constructor
		/// applies, which is what Accounts gets on the line above. ObjectSchedules is the only
		/// other list in this file built with RequestOnly, so a search for that mode finds these
		/// two and no more.
		/// </summary>
		public static CacheItemList<CacheItems.DataItems.Customer, Customer> Customers = new CacheItemList<CacheItems.DataItems.Customer, Customer>(DataTypes.Customers, CacheLoadTypes.RequestOnly);
		/// <summary>
		/// RequestAndIsRecent is chosen for this list and for the customer-scoped lists that
		/// follow, down to NotificationPreferences. Further on it also appears on scattered lists
		/// such as FormControls, PriceCollectionCalculations, PriceCollections,
		/// PackageColumnControlSettings and FerryBookingResources. The field's name matches its
		/// item type's name; inside Cache an expression such as CustomerOpeningHours.X binds to
		/// this field, while type-argument positions still find the type.
		/// </summary>
		public static CacheItemList<CacheItems.DataItems.CustomerOpeningHours, CustomerOpeningHours> CustomerOpeningHours = new CacheItemList<CacheItems.DataItems.CustomerOpeningHours, CustomerOpeningHours>(DataTypes.CustomerOpeningHours, CacheLoadTypes.RequestAndIsRecent);
		public static CacheItemList<CacheItems.DataItems.CustomerPriceListAccess, CustomerPriceListAccess> CustomerPriceListAccesses = new CacheItemList<CacheItems.DataItems.CustomerPriceListAccess, CustomerPriceListAccess>(DataTypes.CustomerPriceListAccesses, CacheLoadTypes.RequestAndIsRecent);
		public static CacheItemList<CacheItems.SelectableItems.CustomerProject, CustomerProject> CustomerProjects = new CacheItemList<CacheItems.SelectableItems.CustomerProject, CustomerProject>(DataTypes.CustomerProjects, CacheLoadTypes.RequestAndIsRecent);
		public static CacheItemList<CacheItems.SelectableItems.CustomerReference, CustomerReference> CustomerReferences = new CacheItemList<CacheItems.SelectableItems.CustomerReference, CustomerReference>(DataTypes.CustomerReferences, CacheLoadTypes.RequestAndIsRecent);
		public static CacheItemList<CacheItems.SelectableItems.ProjectNumber, ProjectNumber> ProjectNumbers = new CacheItemList<CacheItems.SelectableItems.ProjectNumber, ProjectNumber>(DataTypes.ProjectNumbers, CacheLoadTypes.RequestAndIsRecent);
		public static CacheItemList<CacheItems.DataItems.NotificationPreference, NotificationPreference> NotificationPreferences = new CacheItemList<CacheItems.DataItems.NotificationPreference, NotificationPreference>(DataTypes.NotificationPreferences, CacheLoadTypes.RequestAndIsRecent);
		/// <summary>
		/// Uses RequestOnly like Customers, while its sibling ObjectScheduleBreaks on the next line
		/// uses RequestAndIsRecent. The two lists therefore do not share a loading mode even though
		/// their names pair them.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.ObjectSchedule, ObjectSchedule> ObjectSchedules = new CacheItemList<CacheItems.SelectableItems.ObjectSchedule, ObjectSchedule>(DataTypes.ObjectSchedules, CacheLoadTypes.RequestOnly);
		public static CacheItemList<CacheItems.SelectableItems.ObjectScheduleBreak, ObjectScheduleBreak> ObjectScheduleBreaks = new CacheItemList<CacheItems.SelectableItems.ObjectScheduleBreak, ObjectScheduleBreak>(DataTypes.ObjectScheduleBreaks, CacheLoadTypes.RequestAndIsRecent);
		/// <summary>
		/// Routes passes only its key. DataTypes.Routes is also the key of RouteRouteGroups,
		/// RouteServiceTypes, RouteStatusRules and AutoDispatchRules further down, which all use
		/// ByParentKey. Changing the key here alone would split the parent from those four child
		/// lists.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.Route, Route> Routes = new CacheItemList<CacheItems.SelectableItems.Route, Route>(DataTypes.Routes);
		/// <summary>
		/// Keyed by the singular DataTypes.Vehicle, unlike the plural keys around it; Employees and
		/// Subcontractors on the next two lines follow the same singular pattern with
		/// DataTypes.Employee and DataTypes.Subcontractor. The key names are used exactly as the
		/// DataTypes member is spelled.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.Vehicle, Vehicle> Vehicles = new CacheItemList<CacheItems.SelectableItems.Vehicle, Vehicle>(DataTypes.Vehicle);
		public static CacheItemList<CacheItems.SelectableItems.Employee, Employee> Employees = new CacheItemList<CacheItems.SelectableItems.Employee, Employee>(DataTypes.Employee);
		public static CacheItemList<CacheItems.SelectableItems.Subcontractor, Subcontractor> Subcontractors = new CacheItemList<CacheItems.SelectableItems.Subcontractor, Subcontractor>(DataTypes.Subcontractor);
		/// <summary>
		/// DataTypes.Hubs is shared with HubOpeningHours further down. That list passes no load
		/// mode, so both lists are built from the key alone, unlike most child lists in this file,
		/// which ask for ByParentKey.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.Hub, Hub> Hubs = new CacheItemList<CacheItems.SelectableItems.Hub, Hub>(DataTypes.Hubs);
		public static CacheItemList<CacheItems.SelectableItems.Container, Container> Containers = new CacheItemList<CacheItems.SelectableItems.Container, Container>(DataTypes.Containers);
		public static CacheItemList<CacheItems.SelectableItems.InvoiceNumberOrder, InvoiceNumberOrder> InvoiceNumberOrders = new CacheItemList<CacheItems.SelectableItems.InvoiceNumberOrder, InvoiceNumberOrder>(DataTypes.InvoiceNumberOrders);
		public static CacheItemList<CacheItems.SelectableItems.InvoicingMode, InvoicingMode> InvoicingModes = new CacheItemList<CacheItems.SelectableItems.InvoicingMode, InvoicingMode>(DataTypes.InvoicingModes);
		public static CacheItemList<CacheItems.SelectableItems.MasterResourceType, MasterResourceType> MasterResourceTypes = new CacheItemList<CacheItems.SelectableItems.MasterResourceType, MasterResourceType>(DataTypes.MasterResourceTypes);
		public static CacheItemList<CacheItems.SelectableItems.OCRNumberType, OCRNumberType> OCRNumberTypes = new CacheItemList<CacheItems.SelectableItems.OCRNumberType, OCRNumberType>(DataTypes.OCRNumberTypes);
		public static CacheItemList<CacheItems.SelectableItems.AddressChainTimeSetting, AddressChainTimeSetting> AddressChainTimeSettings = new CacheItemList<CacheItems.SelectableItems.AddressChainTimeSetting, AddressChainTimeSetting>(DataTypes.AddressChainTimeSettings);
		public static CacheItemList<CacheItems.SelectableItems.CommissionAccountingType, CommissionAccountingType> CommissionAccountingTypes = new CacheItemList<CacheItems.SelectableItems.CommissionAccountingType, CommissionAccountingType>(DataTypes.CommissionAccountingTypes);
		/// <summary>
		/// The key is DataTypes.MobileLogins, not one named after ActiveDevices. A search for this
		/// list by its key must use that name.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.ActiveDevice, ActiveDevice> ActiveDevices = new CacheItemList<CacheItems.SelectableItems.ActiveDevice, ActiveDevice>(DataTypes.MobileLogins);
		/// <summary>
		/// DataTypes.OrderSettings is also the key of OrderTabs, OrderTabRows, OrderTabItemSettings
		/// and FormUserControls further down, each built with ByParentKey. This list itself uses
		/// the key-only constructor.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.OrderSetting, OrderSetting> OrderSettings = new CacheItemList<CacheItems.SelectableItems.OrderSetting, OrderSetting>(DataTypes.OrderSettings);
		/// <summary>
		/// One of the settings lists that asks for RequestAndIsRecent; most settings and
		/// column-control lists near it pass no mode.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.FormControl, FormControl> FormControls = new CacheItemList<CacheItems.SelectableItems.FormControl, FormControl>(DataTypes.FormControls, CacheLoadTypes.RequestAndIsRecent);
		/// <summary>
		/// DataTypes.PodSettings is shared with PodColumnControlSettings, which loads by parent
		/// key. PodEditorSettings further down uses a separate key of its own.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.PodSetting, PodSetting> PodSettings = new CacheItemList<CacheItems.SelectableItems.PodSetting, PodSetting>(DataTypes.PodSettings);
		public static CacheItemList<CacheItems.SelectableItems.BillAdditionImport, BillAdditionImport> BillAdditionImports = new CacheItemList<CacheItems.SelectableItems.BillAdditionImport, BillAdditionImport>(DataTypes.BillAdditionImports);
		public static CacheItemList<CacheItems.SelectableItems.PodColumnControl, PodColumnControl> PodColumnControls = new CacheItemList<CacheItems.SelectableItems.PodColumnControl, PodColumnControl>(DataTypes.PodColumnControls);
		public static CacheItemList<CacheItems.SelectableItems.Report, Report> Reports = new CacheItemList<CacheItems.SelectableItems.Report, Report>(DataTypes.Reports);
		/// <summary>
		/// The first type argument comes from CacheItems.DataItems here, while most two-argument
		/// lists use CacheItems.SelectableItems. Only the item class changes; the constructor call
		/// has the same shape in both cases.
		/// </summary>
		public static CacheItemList<CacheItems.DataItems.PriceItemSetting, PriceItemSetting> PriceItemSettings = new CacheItemList<CacheItems.DataItems.PriceItemSetting, PriceItemSetting>(DataTypes.PriceItemSettings);
		public static CacheItemList<CacheItems.DataItems.PriceItemColumnControl, PriceItemColumnControl> PriceItemColumnControls = new CacheItemList<CacheItems.DataItems.PriceItemColumnControl, PriceItemColumnControl>(DataTypes.PriceItemColumnControls);
		/// <summary>
		/// DataTypes.PackageSettings is also the key of PackageColumnControlsOLD further down, a
		/// ByParentKey list. PackageColumnControls and PackageColumnControlSettings use keys of
		/// their own.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.PackageSetting, PackageSetting> PackageSettings = new CacheItemList<CacheItems.SelectableItems.PackageSetting, PackageSetting>(DataTypes.PackageSettings);
		/// <summary>
		/// DataTypes.DangerousGoodsSettings is shared with DangerousGoodsColumnControlSettings
		/// further down, which loads by parent key. DangerousGoodsColumnControls on the next line
		/// has a separate key.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.DangerousGoodsSetting, DangerousGoodsSetting> DangerousGoodsSettings = new CacheItemList<CacheItems.SelectableItems.DangerousGoodsSetting, DangerousGoodsSetting>(DataTypes.DangerousGoodsSettings);
		public static CacheItemList<CacheItems.SelectableItems.DangerousGoodsColumnControl, DangerousGoodsColumnControl> DangerousGoodsColumnControls = new CacheItemList<CacheItems.SelectableItems.DangerousGoodsColumnControl, DangerousGoodsColumnControl>(DataTypes.DangerousGoodsColumnControls);
		public static CacheItemList<CacheItems.SelectableItems.Region, Region> Regions = new CacheItemList<CacheItems.SelectableItems.Region, Region>(DataTypes.Regions);
		/// <summary>
		/// LoadAllAndPreloadRelated is used here and on PriceVehicleTypes, PriceZones, Products,
		/// GeoZones, PriceZoneGeoZones, CustomerDeliveryOptions, PriceAddServiceTypes and
		/// DeliveryStatusInformations. The field is called ServiceTypes but holds PriceServiceType
		/// items under DataTypes.ServiceTypes, so a search by item type will not find it under that
		/// name.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.PriceServiceType, PriceServiceType> ServiceTypes = new CacheItemList<CacheItems.SelectableItems.PriceServiceType, PriceServiceType>(DataTypes.ServiceTypes, CacheLoadTypes.LoadAllAndPreloadRelated);
		/// <summary>
		/// Keyed by DataTypes.ServerLogons. This is a different key from DataTypes.Logons, which
		/// AccessRights uses further down, so the two lists are not tied to each other by key.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.ApplicationUser, ApplicationUser> ApplicationUsers = new CacheItemList<CacheItems.SelectableItems.ApplicationUser, ApplicationUser>(DataTypes.ServerLogons);
		/// <summary>
		/// DataTypes.Trails is also the key of AutoTrailRules further down, which loads by parent
		/// key.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.Trail, Trail> Trails = new CacheItemList<CacheItems.SelectableItems.Trail, Trail>(DataTypes.Trails);
		public static CacheItemList<CacheItems.SelectableItems.Payer, Payer> Payers = new CacheItemList<CacheItems.SelectableItems.Payer, Payer>(DataTypes.Payers);
		public static CacheItemList<CacheItems.SelectableItems.DeliveryOption, DeliveryOption> DeliveryOptions = new CacheItemList<CacheItems.SelectableItems.DeliveryOption, DeliveryOption>(DataTypes.DeliveryOptions);
		/// <summary>
		/// DataTypes.QuerySets is shared with Queries further down, a ByParentKey list of
		/// CacheItems.DataItems.Query entries.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.QuerySet, QuerySet> QuerySets = new CacheItemList<CacheItems.SelectableItems.QuerySet, QuerySet>(DataTypes.QuerySets);
		public static CacheItemList<CacheItems.SelectableItems.AccountingProject, AccountingProject> AccountingProjects = new CacheItemList<CacheItems.SelectableItems.AccountingProject, AccountingProject>(DataTypes.AccountingProjects);
		public static CacheItemList<CacheItems.SelectableItems.DamageReason, DamageReason> DamageReasons = new CacheItemList<CacheItems.SelectableItems.DamageReason, DamageReason>(DataTypes.DamageReasons);
		public static CacheItemList<CacheItems.SelectableItems.DamageTypeEvent, DamageTypeEvent> DamageTypeEvents = new CacheItemList<CacheItems.SelectableItems.DamageTypeEvent, DamageTypeEvent>(DataTypes.DamageTypeEvents);
		/// <summary>
		/// DamageEvents is keyed by DataTypes.ClaimNumbers rather than a key named after damage
		/// events. The neighbouring damage lists each use a key matching their own name.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.DamageEvent, DamageEvent> DamageEvents = new CacheItemList<CacheItems.SelectableItems.DamageEvent, DamageEvent>(DataTypes.ClaimNumbers);
		public static CacheItemList<CacheItems.SelectableItems.DamageType, DamageType> DamageTypes = new CacheItemList<CacheItems.SelectableItems.DamageType, DamageType>(DataTypes.DamageTypes);
		public static CacheItemList<CacheItems.DataItems.Holiday, Holiday> Holidays = new CacheItemList<CacheItems.DataItems.Holiday, Holiday>(DataTypes.Holidays);
		public static CacheItemList<CacheItems.SelectableItems.GISProvider, GISProvider> GisProviders = new CacheItemList<CacheItems.SelectableItems.GISProvider, GISProvider>(DataTypes.GisProviders);
		public static CacheItemList<CacheItems.SelectableItems.RouteGroup, RouteGroup> RouteGroups = new CacheItemList<CacheItems.SelectableItems.RouteGroup, RouteGroup>(DataTypes.RouteGroups);
		public static CacheItemList<CacheItems.SelectableItems.PriceVehicleType, PriceVehicleType> PriceVehicleTypes = new CacheItemList<CacheItems.SelectableItems.PriceVehicleType, PriceVehicleType>(DataTypes.PriceVehicleTypes, CacheLoadTypes.LoadAllAndPreloadRelated);
		public static CacheItemList<CacheItems.SelectableItems.Country, Country> Countries = new CacheItemList<CacheItems.SelectableItems.Country, Country>(DataTypes.Countries);
		/// <summary>
		/// ServiceLists holds ServiceList items but is keyed by DataTypes.WorkLists.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.ServiceList, ServiceList> ServiceLists = new CacheItemList<CacheItems.SelectableItems.ServiceList, ServiceList>(DataTypes.WorkLists);
		/// <summary>
		/// PriceLists is the source of the two filters on the next lines. It must stay above them:
		/// C# runs these initializers in order, and a filter declared before it would read the
		/// field while it is still null.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.PriceList, PriceList> PriceLists = new CacheItemList<CacheItems.SelectableItems.PriceList, PriceList>(DataTypes.PriceLists);
		/// <summary>
		/// A filtered view with no DataTypes key of its own. It takes the PriceLists field's
		/// current value and the CustomerPriceListCheck method, converted to a delegate. Which
		/// price lists it yields depends entirely on that predicate.
		/// </summary>
		public static CacheFilter<CacheItems.SelectableItems.PriceList, PriceList> CustomerPriceLists = new CacheFilter<CacheItems.SelectableItems.PriceList, PriceList>(PriceLists, CustomerPriceListCheck);
		/// <summary>
		/// A second view over the same PriceLists source, using ResourcePriceListCheck. Nothing in
		/// these two declarations stops an item from passing both predicates or neither, so the two
		/// views need not split PriceLists between them.
		/// </summary>
		public static CacheFilter<CacheItems.SelectableItems.PriceList, PriceList> ResourcePriceLists = new CacheFilter<CacheItems.SelectableItems.PriceList, PriceList>(PriceLists, ResourcePriceListCheck);
		/// <summary>
		/// PodTypes must stay above SubPodTypes and MainPodTypes for the same initialization-order
		/// reason as PriceLists.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.PodType, PodType> PodTypes = new CacheItemList<CacheItems.SelectableItems.PodType, PodType>(DataTypes.PodTypes);
		/// <summary>
		/// A filter view over PodTypes selected by SubPodTypeCheck. Like the price-list filters, it
		/// is built from the PodTypes field as it stands when this initializer runs.
		/// </summary>
		public static CacheFilter<CacheItems.SelectableItems.PodType, PodType> SubPodTypes = new CacheFilter<CacheItems.SelectableItems.PodType, PodType>(PodTypes, SubPodTypeCheck);
		/// <summary>
		/// The companion view over PodTypes using MainPodTypeCheck. Whether the main and sub views
		/// overlap depends only on the two predicates.
		/// </summary>
		public static CacheFilter<CacheItems.SelectableItems.PodType, PodType> MainPodTypes = new CacheFilter<CacheItems.SelectableItems.PodType, PodType>(PodTypes, MainPodTypeCheck);
		/// <summary>
		/// Loaded with RequestAndIsRecent. Its key DataTypes.PriceCollectionCalculations is also
		/// used by the ByParentKey lists PriceConditions and PriceCollectionCalculationSubItems
		/// further down.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.PriceCollectionCalculation, PriceCollectionCalculation> PriceCollectionCalculations = new CacheItemList<CacheItems.SelectableItems.PriceCollectionCalculation, PriceCollectionCalculation>(DataTypes.PriceCollectionCalculations, CacheLoadTypes.RequestAndIsRecent);
		/// <summary>
		/// DataTypes.Currencies is shared with CurrencyRates, the first one-type-argument list,
		/// which loads by parent key.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.Currency, Currency> Currencies = new CacheItemList<CacheItems.SelectableItems.Currency, Currency>(DataTypes.Currencies);
		public static CacheItemList<CacheItems.SelectableItems.PriceZone, PriceZone> PriceZones = new CacheItemList<CacheItems.SelectableItems.PriceZone, PriceZone>(DataTypes.PriceZones, CacheLoadTypes.LoadAllAndPreloadRelated);
		public static CacheItemList<CacheItems.SelectableItems.DeliveryInvoiceStatus, DeliveryInvoiceStatus> DeliveryInvoiceStatuses = new CacheItemList<CacheItems.SelectableItems.DeliveryInvoiceStatus, DeliveryInvoiceStatus>(DataTypes.DeliveryInvoiceStatuses);
		public static CacheItemList<CacheItems.SelectableItems.DeliveryCreateType, DeliveryCreateType> DeliveryCreateTypes = new CacheItemList<CacheItems.SelectableItems.DeliveryCreateType, DeliveryCreateType>(DataTypes.DeliveryCreateTypes);
		public static CacheItemList<CacheItems.SelectableItems.CapacityType, CapacityType> CapacityTypes = new CacheItemList<CacheItems.SelectableItems.CapacityType, CapacityType>(DataTypes.CapacityTypes);
		public static CacheItemList<CacheItems.SelectableItems.LooseItemType, LooseItemType> LooseItemTypes = new CacheItemList<CacheItems.SelectableItems.LooseItemType, LooseItemType>(DataTypes.LooseItemTypes);
		public static CacheItemList<CacheItems.SelectableItems.BankAccount, BankAccount> BankAccounts = new CacheItemList<CacheItems.SelectableItems.BankAccount, BankAccount>(DataTypes.BankAccounts);
		public static CacheItemList<CacheItems.SelectableItems.TaxRate, TaxRate> TaxRates = new CacheItemList<CacheItems.SelectableItems.TaxRate, TaxRate>(DataTypes.TaxRates);
		public static CacheItemList<CacheItems.SelectableItems.CorrectionCommentType, CorrectionCommentType> CorrectionCommentTypes = new CacheItemList<CacheItems.SelectableItems.CorrectionCommentType, CorrectionCommentType>(DataTypes.CorrectionCommentTypes);
		/// <summary>
		/// Products uses LoadAllAndPreloadRelated, whereas ProductGroups further down is built from
		/// its key alone.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.Product, Product> Products = new CacheItemList<CacheItems.SelectableItems.Product, Product>(DataTypes.Products, CacheLoadTypes.LoadAllAndPreloadRelated);
		public static CacheItemList<CacheItems.SelectableItems.GeoZone, GeoZone> GeoZones = new CacheItemList<CacheItems.SelectableItems.GeoZone, GeoZone>(DataTypes.GeoZones, CacheLoadTypes.LoadAllAndPreloadRelated);
		public static CacheItemList<CacheItems.SelectableItems.FileStorageFileType, FileStorageFileType> FileStorageFileTypes = new CacheItemList<CacheItems.SelectableItems.FileStorageFileType, FileStorageFileType>(DataTypes.FileStorageFileTypes);
		/// <summary>
		/// PriceCollections uses RequestAndIsRecent. PriceCollectionMembers further down does not
		/// hang off this key; it has its own DataTypes.PriceCollectionMembers key.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.PriceCollection, PriceCollection> PriceCollections = new CacheItemList<CacheItems.SelectableItems.PriceCollection, PriceCollection>(DataTypes.PriceCollections, CacheLoadTypes.RequestAndIsRecent);
		public static CacheItemList<CacheItems.SelectableItems.OrderConsolidationType, OrderConsolidationType> OrderConsolidationTypes = new CacheItemList<CacheItems.SelectableItems.OrderConsolidationType, OrderConsolidationType>(DataTypes.OrderConsolidationTypes);
		/// <summary>
		/// A DataItems list that, like PriceZones and GeoZones, is built with
		/// LoadAllAndPreloadRelated.
		/// </summary>
		public static CacheItemList<CacheItems.DataItems.PriceZoneGeoZone, PriceZoneGeoZone> PriceZoneGeoZones = new CacheItemList<CacheItems.DataItems.PriceZoneGeoZone, PriceZoneGeoZone>(DataTypes.PriceZoneGeoZones, CacheLoadTypes.LoadAllAndPreloadRelated);
		public static CacheItemList<CacheItems.DataItems.PriceListServiceList, PriceListServiceList> PriceListServiceLists = new CacheItemList<CacheItems.DataItems.PriceListServiceList, PriceListServiceList>(DataTypes.PriceListServiceLists, CacheLoadTypes.RequestAndIsRecent);
		public static CacheItemList<CacheItems.DataItems.PriceListServiceType, PriceListServiceType> PriceListServiceTypes = new CacheItemList<CacheItems.DataItems.PriceListServiceType, PriceListServiceType>(DataTypes.PriceListServiceTypes, CacheLoadTypes.RequestAndIsRecent);
		public static CacheItemList<CacheItems.SelectableItems.CustomerDeliveryOption, CustomerDeliveryOption> CustomerDeliveryOptions = new CacheItemList<CacheItems.SelectableItems.CustomerDeliveryOption, CustomerDeliveryOption>(DataTypes.CustomerDeliveryOptions, CacheLoadTypes.LoadAllAndPreloadRelated);
		public static CacheItemList<CacheItems.SelectableItems.DriverMessageStatus, DriverMessageStatus> DriverMessageStatuses = new CacheItemList<CacheItems.SelectableItems.DriverMessageStatus, DriverMessageStatus>(DataTypes.DriverMessageStatuses);
		public static CacheItemList<CacheItems.SelectableItems.PriceAddServiceType, PriceAddServiceType> PriceAddServiceTypes = new CacheItemList<CacheItems.SelectableItems.PriceAddServiceType, PriceAddServiceType>(DataTypes.PriceAddServiceTypes, CacheLoadTypes.LoadAllAndPreloadRelated);
		public static CacheItemList<CacheItems.SelectableItems.ShipmentSyncStatus, ShipmentSyncStatus> ShipmentSyncStatuses = new CacheItemList<CacheItems.SelectableItems.ShipmentSyncStatus, ShipmentSyncStatus>(DataTypes.ShipmentSyncStatuses);
		public static CacheItemList<CacheItems.SelectableItems.ShipmentType, ShipmentType> ShipmentTypes = new CacheItemList<CacheItems.SelectableItems.ShipmentType, ShipmentType>(DataTypes.ShipmentTypes);
		public static CacheItemList<CacheItems.SelectableItems.Status, Status> Statuses = new CacheItemList<CacheItems.SelectableItems.Status, Status>(DataTypes.Statuses);
		public static CacheItemList<CacheItems.SelectableItems.VehicleType, VehicleType> VehicleTypes = new CacheItemList<CacheItems.SelectableItems.VehicleType, VehicleType>(DataTypes.VehicleTypes);
		public static CacheItemList<CacheItems.SelectableItems.ZoneDirectionCode, ZoneDirectionCode> ZoneDirectionCodes = new CacheItemList<CacheItems.SelectableItems.ZoneDirectionCode, ZoneDirectionCode>(DataTypes.ZoneDirectionCodes);
		/// <summary>
		/// GeoZoneCollections and PriceZoneCollections on the next line each take only their own
		/// key, although GeoZones and PriceZones use LoadAllAndPreloadRelated.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.GeoZoneCollection, GeoZoneCollection> GeoZoneCollections = new CacheItemList<CacheItems.SelectableItems.GeoZoneCollection, GeoZoneCollection>(DataTypes.GeoZoneCollections);
		public static CacheItemList<CacheItems.SelectableItems.PriceZoneCollection, PriceZoneCollection> PriceZoneCollections = new CacheItemList<CacheItems.SelectableItems.PriceZoneCollection, PriceZoneCollection>(DataTypes.PriceZoneCollections);
		public static CacheItemList<CacheItems.SelectableItems.PodTimeLimit, PodTimeLimit> PodTimeLimits = new CacheItemList<CacheItems.SelectableItems.PodTimeLimit, PodTimeLimit>(DataTypes.PodTimeLimits);
		public static CacheItemList<CacheItems.SelectableItems.ReportObject, ReportObject> ReportObjects = new CacheItemList<CacheItems.SelectableItems.ReportObject, ReportObject>(DataTypes.ReportObjects);
		/// <summary>
		/// The field and its second type argument share the name StateWindowSettings. Inside Cache
		/// an expression that uses that simple name binds to this field, while type-argument
		/// positions still find the type.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.StateWindowSettings, StateWindowSettings> StateWindowSettings = new CacheItemList<CacheItems.SelectableItems.StateWindowSettings, StateWindowSettings>(DataTypes.StateWindowSettings);
		public static CacheItemList<CacheItems.SelectableItems.StateWindowFilter, StateWindowFilter> StateWindowFilters = new CacheItemList<CacheItems.SelectableItems.StateWindowFilter, StateWindowFilter>(DataTypes.StateWindowFilters);
		public static CacheItemList<CacheItems.SelectableItems.StateWindowColumn, StateWindowColumn> StateWindowColumns = new CacheItemList<CacheItems.SelectableItems.StateWindowColumn, StateWindowColumn>(DataTypes.StateWindowColumns);
		public static CacheItemList<CacheItems.SelectableItems.AddressPositionAccuracy, AddressPositionAccuracy> AddressPositionAccuracies = new CacheItemList<CacheItems.SelectableItems.AddressPositionAccuracy, AddressPositionAccuracy>(DataTypes.AddressPositionAccuracies);
		public static CacheItemList<CacheItems.SelectableItems.DeliveryLifeCycle, DeliveryLifeCycle> DeliveryLifeCycles = new CacheItemList<CacheItems.SelectableItems.DeliveryLifeCycle, DeliveryLifeCycle>(DataTypes.DeliveryLifeCycles);
		/// <summary>
		/// Another DataItems list that uses LoadAllAndPreloadRelated. DeliveryLifeCycles on the
		/// line above uses the key-only form.
		/// </summary>
		public static CacheItemList<CacheItems.DataItems.DeliveryStatusInformation, DeliveryStatusInformation> DeliveryStatusInformations = new CacheItemList<CacheItems.DataItems.DeliveryStatusInformation, DeliveryStatusInformation>(DataTypes.DeliveryStatusInformations, CacheLoadTypes.LoadAllAndPreloadRelated);
		public static CacheItemList<CacheItems.SelectableItems.ExternalDataTransfer, ExternalDataTransfer> ExternalDataTransfers = new CacheItemList<CacheItems.SelectableItems.ExternalDataTransfer, ExternalDataTransfer>(DataTypes.ExternalDataTransfers);
		/// <summary>
		/// UserOfficeSettings uses RequestAndIsRecent, while Offices further down is a separate
		/// OfficeCacheItemList under DataTypes.Offices.
		/// </summary>
		public static CacheItemList<CacheItems.DataItems.UserOfficeSetting, UserOfficeSetting> UserOfficeSettings = new CacheItemList<CacheItems.DataItems.UserOfficeSetting, UserOfficeSetting>(DataTypes.UserOfficeSettings, CacheLoadTypes.RequestAndIsRecent);
		/// <summary>
		/// EconomicUnit1s through EconomicUnit5s are five parallel lists, one per numbered item
		/// type and key, all built from the key alone.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.EconomicUnit1, EconomicUnit1> EconomicUnit1s = new CacheItemList<CacheItems.SelectableItems.EconomicUnit1, EconomicUnit1>(DataTypes.EconomicUnit1s);
		public static CacheItemList<CacheItems.SelectableItems.EconomicUnit2, EconomicUnit2> EconomicUnit2s = new CacheItemList<CacheItems.SelectableItems.EconomicUnit2, EconomicUnit2>(DataTypes.EconomicUnit2s);
		public static CacheItemList<CacheItems.SelectableItems.EconomicUnit3, EconomicUnit3> EconomicUnit3s = new CacheItemList<CacheItems.SelectableItems.EconomicUnit3, EconomicUnit3>(DataTypes.EconomicUnit3s);
		public static CacheItemList<CacheItems.SelectableItems.EconomicUnit4, EconomicUnit4> EconomicUnit4s = new CacheItemList<CacheItems.SelectableItems.EconomicUnit4, EconomicUnit4>(DataTypes.EconomicUnit4s);
		public static CacheItemList<CacheItems.SelectableItems.EconomicUnit5, EconomicUnit5> EconomicUnit5s = new CacheItemList<CacheItems.SelectableItems.EconomicUnit5, EconomicUnit5>(DataTypes.EconomicUnit5s);
		public static CacheItemList<CacheItems.SelectableItems.Form, Form> Forms = new CacheItemList<CacheItems.SelectableItems.Form, Form>(DataTypes.Forms);
		public static CacheItemList<CacheItems.SelectableItems.Bank, Bank> Banks = new CacheItemList<CacheItems.SelectableItems.Bank, Bank>(DataTypes.Banks);
		public static CacheItemList<CacheItems.SelectableItems.CustomerCategory, CustomerCategory> CustomerCategories = new CacheItemList<CacheItems.SelectableItems.CustomerCategory, CustomerCategory>(DataTypes.CustomerCategories);
		public static CacheItemList<CacheItems.SelectableItems.InterCompanyCode, InterCompanyCode> InterCompanyCodes = new CacheItemList<CacheItems.SelectableItems.InterCompanyCode, InterCompanyCode>(DataTypes.InterCompanyCodes);
		public static CacheItemList<CacheItems.SelectableItems.MessageGroup, MessageGroup> MessageGroups = new CacheItemList<CacheItems.SelectableItems.MessageGroup, MessageGroup>(DataTypes.MessageGroups);
		public static CacheItemList<CacheItems.SelectableItems.CustomerCostPool, CustomerCostPool> CustomerCostPools = new CacheItemList<CacheItems.SelectableItems.CustomerCostPool, CustomerCostPool>(DataTypes.CustomerCostPools);
		public static CacheItemList<CacheItems.SelectableItems.CustomerStatisticalGroup, CustomerStatisticalGroup> CustomerStatisticalGroups = new CacheItemList<CacheItems.SelectableItems.CustomerStatisticalGroup, CustomerStatisticalGroup>(DataTypes.CustomerStatisticalGroups);
		public static CacheItemList<CacheItems.SelectableItems.WeightCalculation, WeightCalculation> WeightCalculations = new CacheItemList<CacheItems.SelectableItems.WeightCalculation, WeightCalculation>(DataTypes.WeightCalculations);
		public static CacheItemList<CacheItems.SelectableItems.ServiceTimeGroup, ServiceTimeGroup> ServiceTimeGroups = new CacheItemList<CacheItems.SelectableItems.ServiceTimeGroup, ServiceTimeGroup>(DataTypes.ServiceTimeGroups);
		public static CacheItemList<CacheItems.SelectableItems.PackageIdCalculation, PackageIdCalculation> PackageIdCalculations = new CacheItemList<CacheItems.SelectableItems.PackageIdCalculation, PackageIdCalculation>(DataTypes.PackageIdCalculations);
		public static CacheItemList<CacheItems.SelectableItems.PackageIdExtension, PackageIdExtension> PackageIdExtensions = new CacheItemList<CacheItems.SelectableItems.PackageIdExtension, PackageIdExtension>(DataTypes.PackageIdExtensions);
		public static CacheItemList<CacheItems.SelectableItems.FuelExtraGroup, FuelExtraGroup> FuelExtraGroups = new CacheItemList<CacheItems.SelectableItems.FuelExtraGroup, FuelExtraGroup>(DataTypes.FuelExtraGroups);
		public static CacheItemList<CacheItems.SelectableItems.CurrencyExtraGroup, CurrencyExtraGroup> CurrencyExtraGroups = new CacheItemList<CacheItems.SelectableItems.CurrencyExtraGroup, CurrencyExtraGroup>(DataTypes.CurrencyExtraGroups);
		public static CacheItemList<CacheItems.SelectableItems.RouteType, RouteType> RouteTypes = new CacheItemList<CacheItems.SelectableItems.RouteType, RouteType>(DataTypes.RouteTypes);
		public static CacheItemList<CacheItems.SelectableItems.InvoiceAdminFeeGroup, InvoiceAdminFeeGroup> InvoiceAdminFeeGroups = new CacheItemList<CacheItems.SelectableItems.InvoiceAdminFeeGroup, InvoiceAdminFeeGroup>(DataTypes.InvoiceAdminFeeGroups);
		public static CacheItemList<CacheItems.SelectableItems.InvoicePaymentCondition, InvoicePaymentCondition> InvoicePaymentConditions = new CacheItemList<CacheItems.SelectableItems.InvoicePaymentCondition, InvoicePaymentCondition>(DataTypes.InvoicePaymentConditions);
		public static CacheItemList<CacheItems.SelectableItems.InvoiceInterestRate, InvoiceInterestRate> InvoiceInterestRates = new CacheItemList<CacheItems.SelectableItems.InvoiceInterestRate, InvoiceInterestRate>(DataTypes.InvoiceInterestRates);
		public static CacheItemList<CacheItems.SelectableItems.CustomerInvoiceInterval, CustomerInvoiceInterval> CustomerInvoiceIntervals = new CacheItemList<CacheItems.SelectableItems.CustomerInvoiceInterval, CustomerInvoiceInterval>(DataTypes.CustomerInvoiceIntervals);
		public static CacheItemList<CacheItems.SelectableItems.InvoiceTemplateScheme, InvoiceTemplateScheme> InvoiceTemplateSchemes = new CacheItemList<CacheItems.SelectableItems.InvoiceTemplateScheme, InvoiceTemplateScheme>(DataTypes.InvoiceTemplateSchemes);
		public static CacheItemList<CacheItems.SelectableItems.InvoiceType, InvoiceType> InvoiceTypes = new CacheItemList<CacheItems.SelectableItems.InvoiceType, InvoiceType>(DataTypes.InvoiceTypes);
		public static CacheItemList<CacheItems.SelectableItems.InvoiceExportCollectionSetting, InvoiceExportCollectionSetting> InvoiceExportCollectionSettings = new CacheItemList<CacheItems.SelectableItems.InvoiceExportCollectionSetting, InvoiceExportCollectionSetting>(DataTypes.InvoiceExportCollectionSettings);
		public static CacheItemList<CacheItems.SelectableItems.Supplier, Supplier> Suppliers = new CacheItemList<CacheItems.SelectableItems.Supplier, Supplier>(DataTypes.Suppliers);
		/// <summary>
		/// CompactCustomers has its own key, DataTypes.CompactCustomers, separate from
		/// DataTypes.Customers, which the RequestOnly Customers list uses. It must stay above
		/// MainCustomers, which filters it.
		/// </summary>
		public static CacheItemList<CacheItems.DataItems.CompactCustomer, CompactCustomer> CompactCustomers = new CacheItemList<CacheItems.DataItems.CompactCustomer, CompactCustomer>(DataTypes.CompactCustomers);
		/// <summary>
		/// A filter over CompactCustomers selected by MainCustomerCheck. It is the only filter here
		/// whose item type comes from CacheItems.DataItems.
		/// </summary>
		public static CacheFilter<CacheItems.DataItems.CompactCustomer, CompactCustomer> MainCustomers = new CacheFilter<CacheItems.DataItems.CompactCustomer, CompactCustomer>(CompactCustomers, MainCustomerCheck);
		/// <summary>
		/// DataTypes.AccountsReceivableGroups is shared with AccountsReceivable further down, which
		/// loads by parent key.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.AccountsReceivableGroup, AccountsReceivableGroup> AccountsReceivableGroups = new CacheItemList<CacheItems.SelectableItems.AccountsReceivableGroup, AccountsReceivableGroup>(DataTypes.AccountsReceivableGroups);
		public static CacheItemList<CacheItems.SelectableItems.InternetOrderSetting, InternetOrderSetting> InternetOrderSettings = new CacheItemList<CacheItems.SelectableItems.InternetOrderSetting, InternetOrderSetting>(DataTypes.InternetOrderSettings);
		public static CacheItemList<CacheItems.SelectableItems.WebStyleSheet, WebStyleSheet> WebStyleSheets = new CacheItemList<CacheItems.SelectableItems.WebStyleSheet, WebStyleSheet>(DataTypes.WebStyleSheets);
		public static CacheItemList<CacheItems.SelectableItems.Image, Image> Images = new CacheItemList<CacheItems.SelectableItems.Image, Image>(DataTypes.Images);
		public static CacheItemList<CacheItems.SelectableItems.PriceRoundingType, PriceRoundingType> PriceRoundingTypes = new CacheItemList<CacheItems.SelectableItems.PriceRoundingType, PriceRoundingType>(DataTypes.PriceRoundingTypes);
		public static CacheItemList<CacheItems.SelectableItems.AddressSetting, AddressSetting> AddressSettings = new CacheItemList<CacheItems.SelectableItems.AddressSetting, AddressSetting>(DataTypes.AddressSettings);
		public static CacheItemList<CacheItems.SelectableItems.ResourcePriceAccess, ResourcePriceAccess> ResourcePriceAccesses = new CacheItemList<CacheItems.SelectableItems.ResourcePriceAccess, ResourcePriceAccess>(DataTypes.ResourcePriceAccesses);
		public static CacheItemList<CacheItems.SelectableItems.SupplierBillExportCollectionSetting, SupplierBillExportCollectionSetting> SupplierBillExportCollectionSettings = new CacheItemList<CacheItems.SelectableItems.SupplierBillExportCollectionSetting, SupplierBillExportCollectionSetting>(DataTypes.SupplierBillExportCollectionSettings);
		public static CacheItemList<CacheItems.SelectableItems.SupplierBillExport, SupplierBillExport> SupplierBillExports = new CacheItemList<CacheItems.SelectableItems.SupplierBillExport, SupplierBillExport>(DataTypes.SupplierBillExports);
		public static CacheItemList<CacheItems.SelectableItems.BillAdditionType, BillAdditionType> BillAdditionTypes = new CacheItemList<CacheItems.SelectableItems.BillAdditionType, BillAdditionType>(DataTypes.BillAdditionTypes);
		public static CacheItemList<CacheItems.SelectableItems.ConsignmentCostSplit, ConsignmentCostSplit> ConsignmentCostSplits = new CacheItemList<CacheItems.SelectableItems.ConsignmentCostSplit, ConsignmentCostSplit>(DataTypes.ConsignmentCostSplits);
		public static CacheItemList<CacheItems.SelectableItems.PaymentImporter, PaymentImporter> PaymentImporters = new CacheItemList<CacheItems.SelectableItems.PaymentImporter, PaymentImporter>(DataTypes.PaymentImporters);
		public static CacheItemList<CacheItems.SelectableItems.PaymentImport, PaymentImport> PaymentImports = new CacheItemList<CacheItems.SelectableItems.PaymentImport, PaymentImport>(DataTypes.PaymentImports);
		/// <summary>
		/// The field, its item type and its DataTypes member are all named InvoiceNumberSeries;
		/// inside Cache an expression with that simple name binds to this field.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.InvoiceNumberSeries, InvoiceNumberSeries> InvoiceNumberSeries = new CacheItemList<CacheItems.SelectableItems.InvoiceNumberSeries, InvoiceNumberSeries>(DataTypes.InvoiceNumberSeries);
		public static CacheItemList<CacheItems.SelectableItems.BillAdditionImportFormat, BillAdditionImportFormat> BillAdditionImportFormats = new CacheItemList<CacheItems.SelectableItems.BillAdditionImportFormat, BillAdditionImportFormat>(DataTypes.BillAdditionImportFormats);
		public static CacheItemList<CacheItems.SelectableItems.MaterialSitePriceCollectionCalculation, MaterialSitePriceCollectionCalculation> MaterialSitePriceCollectionCalculations = new CacheItemList<CacheItems.SelectableItems.MaterialSitePriceCollectionCalculation, MaterialSitePriceCollectionCalculation>(DataTypes.MaterialSitePriceCollectionCalculations);
		public static CacheItemList<CacheItems.SelectableItems.SalesLedgerExportTransform, SalesLedgerExportTransform> SalesLedgerExportTransforms = new CacheItemList<CacheItems.SelectableItems.SalesLedgerExportTransform, SalesLedgerExportTransform>(DataTypes.SalesLedgerExportTransforms);
		public static CacheItemList<CacheItems.DataItems.OrderReceptionRule, OrderReceptionRule> OrderReceptionRules = new CacheItemList<CacheItems.DataItems.OrderReceptionRule, OrderReceptionRule>(DataTypes.OrderReceptionRules);
		/// <summary>
		/// PackageColumnControls has its own key and no load mode. PackageColumnControlsOLD further
		/// down is a separate one-type-argument list under DataTypes.PackageSettings.
		/// </summary>
		public static CacheItemList<CacheItems.DataItems.PackageColumnControl, PackageColumnControl> PackageColumnControls = new CacheItemList<CacheItems.DataItems.PackageColumnControl, PackageColumnControl>(DataTypes.PackageColumnControls);
		/// <summary>
		/// Uses RequestAndIsRecent, while PackageColumnControls on the line above uses the key-only
		/// form.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.PackageColumnControlSetting, PackageColumnControlSetting> PackageColumnControlSettings = new CacheItemList<CacheItems.SelectableItems.PackageColumnControlSetting, PackageColumnControlSetting>(DataTypes.PackageColumnControlSettings, CacheLoadTypes.RequestAndIsRecent);
		public static CacheItemList<CacheItems.SelectableItems.SupplierBillInterval, SupplierBillInterval> SupplierBillIntervals = new CacheItemList<CacheItems.SelectableItems.SupplierBillInterval, SupplierBillInterval>(DataTypes.SupplierBillIntervals);
		public static CacheItemList<CacheItems.SelectableItems.SupplierBillPeriodType, SupplierBillPeriodType> SupplierBillPeriodTypes = new CacheItemList<CacheItems.SelectableItems.SupplierBillPeriodType, SupplierBillPeriodType>(DataTypes.SupplierBillPeriodTypes);
		public static CacheItemList<CacheItems.SelectableItems.InvoiceExportMethod, InvoiceExportMethod> InvoiceExportMethods = new CacheItemList<CacheItems.SelectableItems.InvoiceExportMethod, InvoiceExportMethod>(DataTypes.InvoiceExportMethods);
		public static CacheItemList<CacheItems.SelectableItems.SupplierBillExportType, SupplierBillExportType> SupplierBillExportTypes = new CacheItemList<CacheItems.SelectableItems.SupplierBillExportType, SupplierBillExportType>(DataTypes.SupplierBillExportTypes);
		public static CacheItemList<CacheItems.SelectableItems.PaymentOccasion, PaymentOccasion> PaymentOccasions = new CacheItemList<CacheItems.SelectableItems.PaymentOccasion, PaymentOccasion>(DataTypes.PaymentOccasions);
		public static CacheItemList<CacheItems.SelectableItems.InvoiceItem, InvoiceItem> InvoiceItems = new CacheItemList<CacheItems.SelectableItems.InvoiceItem, InvoiceItem>(DataTypes.InvoiceItems);
		public static CacheItemList<CacheItems.SelectableItems.SupplierBillPeriod, SupplierBillPeriod> SupplierBillPeriods = new CacheItemList<CacheItems.SelectableItems.SupplierBillPeriod, SupplierBillPeriod>(DataTypes.SupplierBillPeriods);
		/// <summary>
		/// One of the few lists in the middle of this block that asks for RequestAndIsRecent.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.EmployeeProgressiveTax, EmployeeProgressiveTax> EmployeeProgressiveTaxes = new CacheItemList<CacheItems.SelectableItems.EmployeeProgressiveTax, EmployeeProgressiveTax>(DataTypes.EmployeeProgressiveTaxes, CacheLoadTypes.RequestAndIsRecent);
		public static CacheItemList<CacheItems.SelectableItems.InvoiceExport, InvoiceExport> InvoiceExports = new CacheItemList<CacheItems.SelectableItems.InvoiceExport, InvoiceExport>(DataTypes.InvoiceExports);
		/// <summary>
		/// Keyed by DataTypes.NotificationStatuss, spelled as it stands in DataTypes.
		/// HomeDeliveryStatuses further down uses DataTypes.HomeDeliveryStatuss.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.NotificationStatus, NotificationStatus> NotificationStatuses = new CacheItemList<CacheItems.SelectableItems.NotificationStatus, NotificationStatus>(DataTypes.NotificationStatuss);
		public static CacheItemList<CacheItems.SelectableItems.Terminology, Terminology> Terminologies = new CacheItemList<CacheItems.SelectableItems.Terminology, Terminology>(DataTypes.Terminologies);
		public static CacheItemList<CacheItems.SelectableItems.BinaryDataProgram, BinaryDataProgram> BinaryDataPrograms = new CacheItemList<CacheItems.SelectableItems.BinaryDataProgram, BinaryDataProgram>(DataTypes.BinaryDataPrograms);
		public static CacheItemList<CacheItems.SelectableItems.PodTypeSpawn, PodTypeSpawn> PodTypeSpawns = new CacheItemList<CacheItems.SelectableItems.PodTypeSpawn, PodTypeSpawn>(DataTypes.PodTypeSpawns);
		public static CacheItemList<CacheItems.SelectableItems.PodTypeSpawnPackageCopyMode, PodTypeSpawnPackageCopyMode> PodTypeSpawnPackageCopyModes = new CacheItemList<CacheItems.SelectableItems.PodTypeSpawnPackageCopyMode, PodTypeSpawnPackageCopyMode>(DataTypes.PodTypeSpawnPackageCopyModes);
		/// <summary>
		/// PodTypeSpawnTypes uses RequestAndIsRecent, while PodTypeSpawns and
		/// PodTypeSpawnPackageCopyModes on the lines above take their keys alone.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.PodTypeSpawnType, PodTypeSpawnType> PodTypeSpawnTypes = new CacheItemList<CacheItems.SelectableItems.PodTypeSpawnType, PodTypeSpawnType>(DataTypes.PodTypeSpawnTypes, CacheLoadTypes.RequestAndIsRecent);
		public static CacheItemList<CacheItems.SelectableItems.RoutingAttribute, RoutingAttribute> RoutingAttributes = new CacheItemList<CacheItems.SelectableItems.RoutingAttribute, RoutingAttribute>(DataTypes.RoutingAttributes);
		public static CacheItemList<CacheItems.SelectableItems.RouteOptimizerColumnControl, RouteOptimizerColumnControl> RouteOptimizerColumnControls = new CacheItemList<CacheItems.SelectableItems.RouteOptimizerColumnControl, RouteOptimizerColumnControl>(DataTypes.RouteOptimizerColumnControls);
		public static CacheItemList<CacheItems.SelectableItems.RouteOptimizerSetting, RouteOptimizerSetting> RouteOptimizerSettings = new CacheItemList<CacheItems.SelectableItems.RouteOptimizerSetting, RouteOptimizerSetting>(DataTypes.RouteOptimizerSettings);
		public static CacheItemList<CacheItems.SelectableItems.CustomerImportSetting, CustomerImportSetting> CustomerImportSettings = new CacheItemList<CacheItems.SelectableItems.CustomerImportSetting, CustomerImportSetting>(DataTypes.CustomerImportSettings);
		/// <summary>
		/// The key is the singular DataTypes.PriceDiscount, while the field name is plural.
		/// </summary>
		public static CacheItemList<CacheItems.DataItems.PriceDiscount, PriceDiscount> PriceDiscounts = new CacheItemList<CacheItems.DataItems.PriceDiscount, PriceDiscount>(DataTypes.PriceDiscount);
		public static CacheItemList<CacheItems.SelectableItems.ColorType, ColorType> ColorTypes = new CacheItemList<CacheItems.SelectableItems.ColorType, ColorType>(DataTypes.ColorTypes);
		public static CacheItemList<CacheItems.SelectableItems.FerryBooking, FerryBooking> FerryBookings = new CacheItemList<CacheItems.SelectableItems.FerryBooking, FerryBooking>(DataTypes.FerryBookings);
		public static CacheItemList<CacheItems.SelectableItems.FerryDeparture, FerryDeparture> FerryDepartures = new CacheItemList<CacheItems.SelectableItems.FerryDeparture, FerryDeparture>(DataTypes.FerryDepartures);
		/// <summary>
		/// FerryBookingResources uses RequestAndIsRecent, while FerryBookings, FerryDepartures and
		/// FerryBookingStatuses use the key-only form.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.FerryBookingResource, FerryBookingResource> FerryBookingResources = new CacheItemList<CacheItems.SelectableItems.FerryBookingResource, FerryBookingResource>(DataTypes.FerryBookingResources, CacheLoadTypes.RequestAndIsRecent);
		/// <summary>
		/// HomeDeliverySettings is keyed by DataTypes.HomeDeliveryServicePoints, not by a key named
		/// after settings.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.HomeDeliverySetting, HomeDeliverySetting> HomeDeliverySettings = new CacheItemList<CacheItems.SelectableItems.HomeDeliverySetting, HomeDeliverySetting>(DataTypes.HomeDeliveryServicePoints);
		public static CacheItemList<CacheItems.SelectableItems.StateWindowWindow, StateWindowWindow> StateWindowWindows = new CacheItemList<CacheItems.SelectableItems.StateWindowWindow, StateWindowWindow>(DataTypes.StateWindowWindows);
		public static CacheItemList<CacheItems.SelectableItems.FerryBookingStatus, FerryBookingStatus> FerryBookingStatuses = new CacheItemList<CacheItems.SelectableItems.FerryBookingStatus, FerryBookingStatus>(DataTypes.FerryBookingStatuses);
		public static CacheItemList<CacheItems.SelectableItems.StateWindowPane, StateWindowPane> StateWindowPanes = new CacheItemList<CacheItems.SelectableItems.StateWindowPane, StateWindowPane>(DataTypes.StateWindowPanes);
		public static CacheItemList<CacheItems.SelectableItems.OrderCheckSettingSearch, OrderCheckSettingSearch> OrderCheckSettingSearches = new CacheItemList<CacheItems.SelectableItems.OrderCheckSettingSearch, OrderCheckSettingSearch>(DataTypes.OrderCheckSettingSearches);
		public static CacheItemList<CacheItems.SelectableItems.OrderServiceType, OrderServiceType> OrderServiceTypes = new CacheItemList<CacheItems.SelectableItems.OrderServiceType, OrderServiceType>(DataTypes.OrderServiceTypes);
		public static CacheItemList<CacheItems.SelectableItems.OrderTabItem, OrderTabItem> OrderTabItems = new CacheItemList<CacheItems.SelectableItems.OrderTabItem, OrderTabItem>(DataTypes.OrderTabItems);
		public static CacheItemList<CacheItems.SelectableItems.TimeType, TimeType> TimeTypes = new CacheItemList<CacheItems.SelectableItems.TimeType, TimeType>(DataTypes.TimeTypes);
		public static CacheItemList<CacheItems.SelectableItems.CustomerExportSetting, CustomerExportSetting> CustomerExportSettings = new CacheItemList<CacheItems.SelectableItems.CustomerExportSetting, CustomerExportSetting>(DataTypes.CustomerExportSettings);
		/// <summary>
		/// Uses RequestAndIsRecent, while RouteOptimizerColumnControls and RouteOptimizerSettings
		/// earlier take only their keys.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.RouteOptimizerColumnControlSetting, RouteOptimizerColumnControlSetting> RouteOptimizerColumnControlSettings = new CacheItemList<CacheItems.SelectableItems.RouteOptimizerColumnControlSetting, RouteOptimizerColumnControlSetting>(DataTypes.RouteOptimizerColumnControlSettings, CacheLoadTypes.RequestAndIsRecent);
		public static CacheItemList<CacheItems.SelectableItems.HomeDeliveryStatus, HomeDeliveryStatus> HomeDeliveryStatuses = new CacheItemList<CacheItems.SelectableItems.HomeDeliveryStatus, HomeDeliveryStatus>(DataTypes.HomeDeliveryStatuss);
		/// <summary>
		/// NotificationPreferenceSelections uses RequestAndIsRecent, the same mode as
		/// NotificationPreferences near the top.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.NotificationPreferenceSelection, NotificationPreferenceSelection> NotificationPreferenceSelections = new CacheItemList<CacheItems.SelectableItems.NotificationPreferenceSelection, NotificationPreferenceSelection>(DataTypes.NotificationPreferenceSelections, CacheLoadTypes.RequestAndIsRecent);
		public static CacheItemList<CacheItems.SelectableItems.MaterialSite, MaterialSite> MaterialSites = new CacheItemList<CacheItems.SelectableItems.MaterialSite, MaterialSite>(DataTypes.MaterialSites);
		public static CacheItemList<CacheItems.SelectableItems.FileStorageType, FileStorageType> FileStorageTypes = new CacheItemList<CacheItems.SelectableItems.FileStorageType, FileStorageType>(DataTypes.FileStorageTypes);
		public static CacheItemList<CacheItems.SelectableItems.FileStorage, FileStorage> FileStorages = new CacheItemList<CacheItems.SelectableItems.FileStorage, FileStorage>(DataTypes.FileStorages);
		/// <summary>
		/// The field is Systems, its item type is SystemData and its key is DataTypes.System.
		/// Reached as a member of DataTypes, that key name does not collide with the System
		/// namespace.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.SystemData, SystemData> Systems = new CacheItemList<CacheItems.SelectableItems.SystemData, SystemData>(DataTypes.System);
		public static CacheItemList<CacheItems.SelectableItems.NotificationReceiver, NotificationReceiver> NotificationReceivers = new CacheItemList<CacheItems.SelectableItems.NotificationReceiver, NotificationReceiver>(DataTypes.NotificationReceivers);
		public static CacheItemList<CacheItems.SelectableItems.NotificationTrigger, NotificationTrigger> NotificationTriggers = new CacheItemList<CacheItems.SelectableItems.NotificationTrigger, NotificationTrigger>(DataTypes.NotificationTriggers);
		/// <summary>
		/// A dictionary from DataTypes to the non-generic ICacheItemList interface that starts as
		/// null; none of the initializers here fill it. A ConcurrentDictionary holds at most one
		/// value per key, while several lists in this file share a DataTypes key, for example
		/// Routes and its four rule lists.
		/// </summary>
		private static ConcurrentDictionary<DataTypes, ICacheItemList> _caches = null;

		/// <summary>
		/// The lists from here on have one type argument. Their load mode is
		/// CacheItemList&lt;T&gt;.CacheLoadTypes, spelled out through the closed generic type, and
		/// ByParentKey appears only in this form. CurrencyRates shares DataTypes.Currencies with
		/// the Currencies list above.
		/// </summary>
		public static CacheItemList<CacheItems.DataItems.CurrencyRate> CurrencyRates = new CacheItemList<CacheItems.DataItems.CurrencyRate>(DataTypes.Currencies, CacheItemList<CacheItems.DataItems.CurrencyRate>.CacheLoadTypes.ByParentKey);
		/// <summary>
		/// TollAndEmissionVehicleTypes and EmissionClasses on the next line use singular keys,
		/// DataTypes.TollAndEmissionVehicleType and DataTypes.EmissionClass.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.TollAndEmissionVehicleType> TollAndEmissionVehicleTypes = new CacheItemList<CacheItems.SelectableItems.TollAndEmissionVehicleType>(DataTypes.TollAndEmissionVehicleType);
		public static CacheItemList<CacheItems.SelectableItems.EmissionClass> EmissionClasses = new CacheItemList<CacheItems.SelectableItems.EmissionClass>(DataTypes.EmissionClass);

		/// <summary>
		/// The price lookup lists from here to PriceCountableUnits each take only their own key.
		/// Offices is the exception among them in type.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.PriceMode> PriceModes = new CacheItemList<CacheItems.SelectableItems.PriceMode>(DataTypes.PriceModes);
		public static CacheItemList<CacheItems.SelectableItems.ResourceCreditingUnitType> ResourceCreditingUnitTypes = new CacheItemList<CacheItems.SelectableItems.ResourceCreditingUnitType>(DataTypes.ResourceCreditingUnitTypes);
		public static CacheItemList<CacheItems.SelectableItems.ResourceCreditingStatus> ResourceCreditingStatuses = new CacheItemList<CacheItems.SelectableItems.ResourceCreditingStatus>(DataTypes.ResourceCreditingStatuses);
		public static CacheItemList<CacheItems.SelectableItems.PriceType> PriceTypes = new CacheItemList<CacheItems.SelectableItems.PriceType>(DataTypes.PriceTypes);
		public static CacheItemList<CacheItems.SelectableItems.PricePriceType> PricePriceTypes = new CacheItemList<CacheItems.SelectableItems.PricePriceType>(DataTypes.PricePriceTypes);
		public static CacheItemList<CacheItems.SelectableItems.PriceExpenseType> PriceExpenseTypes = new CacheItemList<CacheItems.SelectableItems.PriceExpenseType>(DataTypes.PriceExpenseTypes);
		/// <summary>
		/// Offices uses the OfficeCacheItemList subclass, built with the same key-only constructor
		/// shape as a plain one-type-argument list.
		/// </summary>
		public static OfficeCacheItemList<CacheItems.SelectableItems.Office> Offices = new OfficeCacheItemList<CacheItems.SelectableItems.Office>(DataTypes.Offices);
		public static CacheItemList<CacheItems.SelectableItems.PriceCountableUnit> PriceCountableUnits = new CacheItemList<CacheItems.SelectableItems.PriceCountableUnit>(DataTypes.PriceCountableUnits);

		/// <summary>
		/// HubOpeningHours shares DataTypes.Hubs with Hubs but passes no load mode. Most lists that
		/// reuse another list's key in this file pass ByParentKey instead.
		/// </summary>
		public static CacheItemList<CacheItems.DataItems.HubOpeningHours> HubOpeningHours = new CacheItemList<CacheItems.DataItems.HubOpeningHours>(DataTypes.Hubs);
		/// <summary>
		/// RoundingRuleSets and WeightRoundingRules on the next line share
		/// DataTypes.WeightRoundings. The set list is public with two type arguments, and the rule
		/// list is internal with one.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.RoundingRuleSet, RoundingRuleSet> RoundingRuleSets = new CacheItemList<CacheItems.SelectableItems.RoundingRuleSet, RoundingRuleSet>(DataTypes.WeightRoundings);
		/// <summary>
		/// Internal, so only code in this assembly can reach it. It uses the key-only form even
		/// though it shares its key with RoundingRuleSets.
		/// </summary>
		internal static CacheItemList<CacheItems.DataItems.WeightRoundingRule> WeightRoundingRules = new CacheItemList<CacheItems.DataItems.WeightRoundingRule>(DataTypes.WeightRoundings);
		/// <summary>
		/// LengthRuleSets and LengthRules share DataTypes.LengthRoundings in the same public-set,
		/// internal-rule pairing as the weight rounding lists above.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.LengthRuleSet, LengthRuleSet> LengthRuleSets = new CacheItemList<CacheItems.SelectableItems.LengthRuleSet, LengthRuleSet>(DataTypes.LengthRoundings);
		internal static CacheItemList<CacheItems.DataItems.LengthRule> LengthRules = new CacheItemList<CacheItems.DataItems.LengthRule>(DataTypes.LengthRoundings);
		/// <summary>
		/// AccessRights uses the AccessRightCacheItemList subclass, but its load mode is still
		/// named through the base CacheItemList&lt;AccessRight&gt;.CacheLoadTypes. It loads by
		/// parent key under DataTypes.Logons.
		/// </summary>
		public static AccessRightCacheItemList<CacheItems.DataItems.AccessRight> AccessRights = new AccessRightCacheItemList<CacheItems.DataItems.AccessRight>(DataTypes.Logons, CacheItemList<CacheItems.DataItems.AccessRight>.CacheLoadTypes.ByParentKey);
		/// <summary>
		/// Uses the OfficeReportCacheItemList subclass over DataTypes.OfficeReport. It is separate
		/// from Reports and ReportObjects.
		/// </summary>
		public static OfficeReportCacheItemList<CacheItems.DataItems.OfficeReport> OfficeReports = new OfficeReportCacheItemList<CacheItems.DataItems.OfficeReport>(DataTypes.OfficeReport);
		/// <summary>
		/// Constructed with no DataTypes key. Because the field and its type share the name
		/// ResourceLookup, C# lets ResourceLookup.Member inside Cache reach either this instance's
		/// members or the type's static members.
		/// </summary>
		public static ResourceLookup ResourceLookup = new ResourceLookup();
		/// <summary>
		/// Parent-key list using its own subclass, under DataTypes.AddressFormatElement.
		/// </summary>
		public static AddressFormatElementCacheItemList<CacheItems.DataItems.AddressFormatElement> AddressFormatElements = new AddressFormatElementCacheItemList<CacheItems.DataItems.AddressFormatElement>(DataTypes.AddressFormatElement, CacheItemList<CacheItems.DataItems.AddressFormatElement>.CacheLoadTypes.ByParentKey);
		/// <summary>
		/// First of four ByParentKey lists under DataTypes.Routes. Each holds a different DataItems
		/// class, so each is a separate cache even though the key is the same.
		/// </summary>
		public static CacheItemList<CacheItems.DataItems.RouteRouteGroup> RouteRouteGroups = new CacheItemList<CacheItems.DataItems.RouteRouteGroup>(DataTypes.Routes, CacheItemList<CacheItems.DataItems.RouteRouteGroup>.CacheLoadTypes.ByParentKey);
		public static CacheItemList<CacheItems.DataItems.RouteServiceType> RouteServiceTypes = new CacheItemList<CacheItems.DataItems.RouteServiceType>(DataTypes.Routes, CacheItemList<CacheItems.DataItems.RouteServiceType>.CacheLoadTypes.ByParentKey);
		public static CacheItemList<CacheItems.DataItems.RouteStatusRule> RouteStatusRules = new CacheItemList<CacheItems.DataItems.RouteStatusRule>(DataTypes.Routes, CacheItemList<CacheItems.DataItems.RouteStatusRule>.CacheLoadTypes.ByParentKey);
		public static CacheItemList<CacheItems.DataItems.AutoDispatchRule> AutoDispatchRules = new CacheItemList<CacheItems.DataItems.AutoDispatchRule>(DataTypes.Routes, CacheItemList<CacheItems.DataItems.AutoDispatchRule>.CacheLoadTypes.ByParentKey);
		/// <summary>
		/// AutoTrailRules is the only child list under DataTypes.Trails.
		/// </summary>
		public static CacheItemList<CacheItems.DataItems.AutoTrailRule> AutoTrailRules = new CacheItemList<CacheItems.DataItems.AutoTrailRule>(DataTypes.Trails, CacheItemList<CacheItems.DataItems.AutoTrailRule>.CacheLoadTypes.ByParentKey);
		/// <summary>
		/// First of four ByParentKey lists under DataTypes.OrderSettings: tabs, tab rows, tab item
		/// settings and form user controls.
		/// </summary>
		public static CacheItemList<CacheItems.DataItems.OrderTab> OrderTabs = new CacheItemList<CacheItems.DataItems.OrderTab>(DataTypes.OrderSettings, CacheItemList<CacheItems.DataItems.OrderTab>.CacheLoadTypes.ByParentKey);
		public static CacheItemList<CacheItems.DataItems.OrderTabRow> OrderTabRows = new CacheItemList<CacheItems.DataItems.OrderTabRow>(DataTypes.OrderSettings, CacheItemList<CacheItems.DataItems.OrderTabRow>.CacheLoadTypes.ByParentKey);
		public static CacheItemList<CacheItems.DataItems.OrderTabItemSetting> OrderTabItemSettings = new CacheItemList<CacheItems.DataItems.OrderTabItemSetting>(DataTypes.OrderSettings, CacheItemList<CacheItems.DataItems.OrderTabItemSetting>.CacheLoadTypes.ByParentKey);
		public static CacheItemList<CacheItems.DataItems.FormUserControl> FormUserControls = new CacheItemList<CacheItems.DataItems.FormUserControl>(DataTypes.OrderSettings, CacheItemList<CacheItems.DataItems.FormUserControl>.CacheLoadTypes.ByParentKey);
		/// <summary>
		/// Loads by parent key under DataTypes.PackageSettings, separate from the two-argument
		/// PackageColumnControls list keyed by DataTypes.PackageColumnControls.
		/// </summary>
		public static CacheItemList<CacheItems.DataItems.PackageColumnControlOLD> PackageColumnControlsOLD = new CacheItemList<CacheItems.DataItems.PackageColumnControlOLD>(DataTypes.PackageSettings, CacheItemList<CacheItems.DataItems.PackageColumnControlOLD>.CacheLoadTypes.ByParentKey);
		public static CacheItemList<CacheItems.SelectableItems.ContainerType> ContainerTypes = new CacheItemList<CacheItems.SelectableItems.ContainerType>(DataTypes.ContainerTypes);
		/// <summary>
		/// Loads by parent key under DataTypes.DangerousGoodsSettings, so it follows that parent
		/// list's key rather than DataTypes.DangerousGoodsColumnControls.
		/// </summary>
		public static CacheItemList<CacheItems.DataItems.DangerousGoodsColumnControlSetting> DangerousGoodsColumnControlSettings = new CacheItemList<CacheItems.DataItems.DangerousGoodsColumnControlSetting>(DataTypes.DangerousGoodsSettings, CacheItemList<CacheItems.DataItems.DangerousGoodsColumnControlSetting>.CacheLoadTypes.ByParentKey);
		/// <summary>
		/// Loads by parent key under DataTypes.PodSettings, tying it to PodSettings rather than to
		/// PodColumnControls.
		/// </summary>
		public static CacheItemList<CacheItems.DataItems.PodColumnControlSetting> PodColumnControlSettings = new CacheItemList<CacheItems.DataItems.PodColumnControlSetting>(DataTypes.PodSettings, CacheItemList<CacheItems.DataItems.PodColumnControlSetting>.CacheLoadTypes.ByParentKey);
		public static CacheItemList<CacheItems.SelectableItems.PodEditorColumnControl> PodEditorColumnControls = new CacheItemList<CacheItems.SelectableItems.PodEditorColumnControl>(DataTypes.PodEditorColumnControls);
		public static CacheItemList<CacheItems.SelectableItems.PodEditorSettings> PodEditorSettings = new CacheItemList<CacheItems.SelectableItems.PodEditorSettings>(DataTypes.PodEditorSettings);
		/// <summary>
		/// Unlike the other column-control settings children, this one loads by parent key under
		/// its own DataTypes.PodEditorColumnControlSettings key, not under
		/// DataTypes.PodEditorSettings.
		/// </summary>
		public static CacheItemList<CacheItems.DataItems.PodEditorColumnControlSetting> PodEditorColumnControlSettings = new CacheItemList<CacheItems.DataItems.PodEditorColumnControlSetting>(DataTypes.PodEditorColumnControlSettings, CacheItemList<CacheItems.DataItems.PodEditorColumnControlSetting>.CacheLoadTypes.ByParentKey);
		public static CacheItemList<CacheItems.SelectableItems.NotificationType> NotificationTypes = new CacheItemList<CacheItems.SelectableItems.NotificationType>(DataTypes.NotificationTypes);

		/// <summary>
		/// PriceConditions and PriceCollectionCalculationSubItems on the next line both load by
		/// parent key under DataTypes.PriceCollectionCalculations.
		/// </summary>
		public static CacheItemList<CacheItems.DataItems.PriceCondition> PriceConditions = new CacheItemList<CacheItems.DataItems.PriceCondition>(DataTypes.PriceCollectionCalculations, CacheItemList<CacheItems.DataItems.PriceCondition>.CacheLoadTypes.ByParentKey);
		public static CacheItemList<CacheItems.DataItems.PriceCollectionCalculationSubItem> PriceCollectionCalculationSubItems = new CacheItemList<CacheItems.DataItems.PriceCollectionCalculationSubItem>(DataTypes.PriceCollectionCalculations, CacheItemList<CacheItems.DataItems.PriceCollectionCalculationSubItem>.CacheLoadTypes.ByParentKey);
		public static CacheItemList<CacheItems.SelectableItems.TimeFailureReason> TimeFailureReasons = new CacheItemList<CacheItems.SelectableItems.TimeFailureReason>(DataTypes.TimeFailureReasons);
		/// <summary>
		/// FuelExtraRates and FuelExtraRateRules on the next line both load by parent key under
		/// DataTypes.FuelExtraGroups. The currency extra lists further down follow the same
		/// pattern.
		/// </summary>
		public static CacheItemList<CacheItems.DataItems.FuelExtraRate> FuelExtraRates = new CacheItemList<CacheItems.DataItems.FuelExtraRate>(DataTypes.FuelExtraGroups, CacheItemList<CacheItems.DataItems.FuelExtraRate>.CacheLoadTypes.ByParentKey);
		public static CacheItemList<CacheItems.DataItems.FuelExtraRateRule> FuelExtraRateRules = new CacheItemList<CacheItems.DataItems.FuelExtraRateRule>(DataTypes.FuelExtraGroups, CacheItemList<CacheItems.DataItems.FuelExtraRateRule>.CacheLoadTypes.ByParentKey);
		/// <summary>
		/// Queries loads by parent key under DataTypes.QuerySets, the same key as QuerySets.
		/// </summary>
		public static CacheItemList<CacheItems.DataItems.Query> Queries = new CacheItemList<CacheItems.DataItems.Query>(DataTypes.QuerySets, CacheItemList<CacheItems.DataItems.Query>.CacheLoadTypes.ByParentKey);
		public static CacheItemList<CacheItems.SelectableItems.OrderAgreement> OrderAgreements = new CacheItemList<CacheItems.SelectableItems.OrderAgreement>(DataTypes.OrderAgreements);
		/// <summary>
		/// Internal and loaded by parent key, but under its own DataTypes.PriceCollectionMembers
		/// key rather than DataTypes.PriceCollections.
		/// </summary>
		internal static CacheItemList<CacheItems.DataItems.PriceCollectionMember> PriceCollectionMembers = new CacheItemList<CacheItems.DataItems.PriceCollectionMember>(DataTypes.PriceCollectionMembers, CacheItemList<CacheItems.DataItems.PriceCollectionMember>.CacheLoadTypes.ByParentKey);
		/// <summary>
		/// Keyed by DataTypes.PriceServiceTimes, while its sibling on the next line uses
		/// DataTypes.PriceServiceTimesTimeGroup. The two service-time lists do not share a key.
		/// </summary>
		public static CacheItemList<CacheItems.DataItems.PriceServiceTimeServiceType> PriceServiceTimesServiceType = new CacheItemList<CacheItems.DataItems.PriceServiceTimeServiceType>(DataTypes.PriceServiceTimes, CacheItemList<CacheItems.DataItems.PriceServiceTimeServiceType>.CacheLoadTypes.ByParentKey);
		public static CacheItemList<CacheItems.DataItems.PriceServiceTimeTimeGroup> PriceServiceTimesTimeGroup = new CacheItemList<CacheItems.DataItems.PriceServiceTimeTimeGroup>(DataTypes.PriceServiceTimesTimeGroup, CacheItemList<CacheItems.DataItems.PriceServiceTimeTimeGroup>.CacheLoadTypes.ByParentKey);
		/// <summary>
		/// PriceCollectionServiceTypes, PriceCollectionProducts and PriceServiceVehicleTypes each
		/// load by parent key under a key of their own name.
		/// </summary>
		public static CacheItemList<CacheItems.DataItems.PriceCollectionServiceType> PriceCollectionServiceTypes = new CacheItemList<CacheItems.DataItems.PriceCollectionServiceType>(DataTypes.PriceCollectionServiceTypes, CacheItemList<CacheItems.DataItems.PriceCollectionServiceType>.CacheLoadTypes.ByParentKey);
		public static CacheItemList<CacheItems.DataItems.PriceCollectionProduct> PriceCollectionProducts = new CacheItemList<CacheItems.DataItems.PriceCollectionProduct>(DataTypes.PriceCollectionProducts, CacheItemList<CacheItems.DataItems.PriceCollectionProduct>.CacheLoadTypes.ByParentKey);
		public static CacheItemList<CacheItems.DataItems.PriceServiceVehicleType> PriceServiceVehicleTypes = new CacheItemList<CacheItems.DataItems.PriceServiceVehicleType>(DataTypes.PriceServiceVehicleTypes, CacheItemList<CacheItems.DataItems.PriceServiceVehicleType>.CacheLoadTypes.ByParentKey);
		public static CacheItemList<CacheItems.SelectableItems.ResourcePricingSetting> ResourcePricingSettings = new CacheItemList<CacheItems.SelectableItems.ResourcePricingSetting>(DataTypes.ResourcePricingSettings);
		/// <summary>
		/// Loads by parent key under its own DataTypes.OfficeResourcePricings key, not under
		/// DataTypes.ResourcePricingSettings used on the line above.
		/// </summary>
		public static CacheItemList<CacheItems.DataItems.OfficeResourcePricing> OfficeResourcePricings = new CacheItemList<CacheItems.DataItems.OfficeResourcePricing>(DataTypes.OfficeResourcePricings, CacheItemList<CacheItems.DataItems.OfficeResourcePricing>.CacheLoadTypes.ByParentKey);
		public static CacheItemList<CacheItems.DataItems.ResourcePriceServiceTypeFactor> ResourcePriceServiceTypeFactors = new CacheItemList<CacheItems.DataItems.ResourcePriceServiceTypeFactor>(DataTypes.ResourcePriceServiceTypeFactors, CacheItemList<CacheItems.DataItems.ResourcePriceServiceTypeFactor>.CacheLoadTypes.ByParentKey);
		public static CacheItemList<CacheItems.DataItems.SubcontractorDeliveryOption> SubcontractorDeliveryOptions = new CacheItemList<CacheItems.DataItems.SubcontractorDeliveryOption>(DataTypes.SubcontractorDeliveryOptions);
		public static CacheItemList<CacheItems.SelectableItems.ShipmentChangeElement> ShipmentChangeElements = new CacheItemList<CacheItems.SelectableItems.ShipmentChangeElement>(DataTypes.ShipmentChangeElement);
		public static CacheItemList<CacheItems.SelectableItems.ConsignmentType> ConsignmentTypes = new CacheItemList<CacheItems.SelectableItems.ConsignmentType>(DataTypes.ConsignmentTypes);
		public static CacheItemList<CacheItems.SelectableItems.ConsignmentGroup> ConsignmentGroups = new CacheItemList<CacheItems.SelectableItems.ConsignmentGroup>(DataTypes.ConsignmentGroups);
		/// <summary>
		/// Loads by parent key under DataTypes.ConsignmentGroups, the key of ConsignmentGroups on
		/// the line above.
		/// </summary>
		public static CacheItemList<CacheItems.DataItems.ConsignmentGroupServiceType> ConsignmentGroupServiceTypes = new CacheItemList<CacheItems.DataItems.ConsignmentGroupServiceType>(DataTypes.ConsignmentGroups, CacheItemList<CacheItems.DataItems.ConsignmentGroupServiceType>.CacheLoadTypes.ByParentKey);
		public static CacheItemList<CacheItems.SelectableItems.CorrectionType> CorrectionTypes = new CacheItemList<CacheItems.SelectableItems.CorrectionType>(DataTypes.CorrectionTypes);
		public static CacheItemList<CacheItems.SelectableItems.PackageScanType> PackageScanTypes = new CacheItemList<CacheItems.SelectableItems.PackageScanType>(DataTypes.PackageScanTypes);
		public static CacheItemList<CacheItems.SelectableItems.AddressType> AddressTypes = new CacheItemList<CacheItems.SelectableItems.AddressType>(DataTypes.AddressTypes);
		public static CacheItemList<CacheItems.SelectableItems.PriceItemType> PriceItemTypes = new CacheItemList<CacheItems.SelectableItems.PriceItemType>(DataTypes.PriceItemTypes);
		public static CacheItemList<CacheItems.SelectableItems.ResourcePriceCopyMode> ResourcePriceCopyModes = new CacheItemList<CacheItems.SelectableItems.ResourcePriceCopyMode>(DataTypes.ResourcePriceCopyModes);
		/// <summary>
		/// PriceAccountingGroups is keyed by DataTypes.PriceAccountingAccounts, the same key that
		/// PriceAccountingAccounts on the next line loads by parent key.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.PriceAccountingGroup> PriceAccountingGroups = new CacheItemList<CacheItems.SelectableItems.PriceAccountingGroup>(DataTypes.PriceAccountingAccounts);
		public static CacheItemList<CacheItems.DataItems.PriceAccountingAccount> PriceAccountingAccounts = new CacheItemList<CacheItems.DataItems.PriceAccountingAccount>(DataTypes.PriceAccountingAccounts, CacheItemList<CacheItems.DataItems.PriceAccountingAccount>.CacheLoadTypes.ByParentKey);
		public static CacheItemList<CacheItems.SelectableItems.ProductGroup> ProductGroups = new CacheItemList<CacheItems.SelectableItems.ProductGroup>(DataTypes.ProductGroups);
		public static CacheItemList<CacheItems.SelectableItems.MessageType> MessageTypes = new CacheItemList<CacheItems.SelectableItems.MessageType>(DataTypes.MessageTypes);
		public static CacheItemList<CacheItems.SelectableItems.WorkType> WorkTypes = new CacheItemList<CacheItems.SelectableItems.WorkType>(DataTypes.WorkTypes);
		public static CacheItemList<CacheItems.SelectableItems.InvoicePeriodType> InvoicePeriodTypes = new CacheItemList<CacheItems.SelectableItems.InvoicePeriodType>(DataTypes.InvoicePeriodTypes);
		public static CacheItemList<CacheItems.SelectableItems.AddressFormat> AddressFormats = new CacheItemList<CacheItems.SelectableItems.AddressFormat>(DataTypes.AddressFormats);
		public static CacheItemList<CacheItems.SelectableItems.AddressCountry> AddressCountries = new CacheItemList<CacheItems.SelectableItems.AddressCountry>(DataTypes.AddressCountries);
		public static CacheItemList<CacheItems.SelectableItems.PriceAccountingType> PriceAccountingTypes = new CacheItemList<CacheItems.SelectableItems.PriceAccountingType>(DataTypes.PriceAccountingTypes);
		public static CacheItemList<CacheItems.SelectableItems.AccountingScheme> AccountingSchemes = new CacheItemList<CacheItems.SelectableItems.AccountingScheme>(DataTypes.AccountingSchemes);
		public static CacheItemList<CacheItems.SelectableItems.MobileDataSettingKey> MobileDataSettingKeys = new CacheItemList<CacheItems.SelectableItems.MobileDataSettingKey>(DataTypes.MobileDataSettingKeys);
		/// <summary>
		/// The four vehicle capacity and delivery option lists from here take only their own keys,
		/// with no parent-key mode.
		/// </summary>
		public static CacheItemList<CacheItems.DataItems.VehicleTypeCapacity> VehicleTypeCapacities = new CacheItemList<CacheItems.DataItems.VehicleTypeCapacity>(DataTypes.VehicleTypeCapacities);
		public static CacheItemList<CacheItems.DataItems.VehicleTypeDeliveryOption> VehicleTypeDeliveryOptions = new CacheItemList<CacheItems.DataItems.VehicleTypeDeliveryOption>(DataTypes.VehicleTypeDeliveryOptions);
		public static CacheItemList<CacheItems.DataItems.VehicleDeliveryOption> VehicleDeliveryOptions = new CacheItemList<CacheItems.DataItems.VehicleDeliveryOption>(DataTypes.VehicleDeliveryOptions);
		public static CacheItemList<CacheItems.DataItems.VehicleCapacity> VehicleCapacities = new CacheItemList<CacheItems.DataItems.VehicleCapacity>(DataTypes.VehicleCapacities);
		public static CacheItemList<CacheItems.DataItems.DeliveryValidNext> DeliveryValidNexts = new CacheItemList<CacheItems.DataItems.DeliveryValidNext>(DataTypes.DeliveryValidNexts);
		public static CacheItemList<CacheItems.SelectableItems.ExternalDataFormat> ExternalDataFormats = new CacheItemList<CacheItems.SelectableItems.ExternalDataFormat>(DataTypes.ExternalDataFormats);
		public static CacheItemList<CacheItems.SelectableItems.ExternalDataFixedFormat> ExternalDataFixedFormats = new CacheItemList<CacheItems.SelectableItems.ExternalDataFixedFormat>(DataTypes.ExternalDataFixedFormats);
		public static CacheItemList<CacheItems.SelectableItems.ExternalDataFixedFormatType> ExternalDataFixedFormatTypes = new CacheItemList<CacheItems.SelectableItems.ExternalDataFixedFormatType>(DataTypes.ExternalDataFixedFormatTypes);
		public static CacheItemList<CacheItems.SelectableItems.ExternalDataServicePoint> ExternalDataServicePoints = new CacheItemList<CacheItems.SelectableItems.ExternalDataServicePoint>(DataTypes.ExternalDataServicePoint);
		public static CacheItemList<CacheItems.SelectableItems.ExternalFileExtensionType> ExternalFileExtensionTypes = new CacheItemList<CacheItems.SelectableItems.ExternalFileExtensionType>(DataTypes.ExternalFileExtensionTypes);
		public static CacheItemList<CacheItems.SelectableItems.ExternalDataTransport> ExternalDataTransports = new CacheItemList<CacheItems.SelectableItems.ExternalDataTransport>(DataTypes.ExternalDataTransports);
		public static CacheItemList<CacheItems.SelectableItems.VehicleInsulation> VehicleInsulations = new CacheItemList<CacheItems.SelectableItems.VehicleInsulation>(DataTypes.VehicleInsulations);
		public static CacheItemList<CacheItems.SelectableItems.VehicleTempMonitoring> VehicleTempMonitorings = new CacheItemList<CacheItems.SelectableItems.VehicleTempMonitoring>(DataTypes.VehicleTempMonitorings);
		public static CacheItemList<CacheItems.SelectableItems.CostType> CostTypes = new CacheItemList<CacheItems.SelectableItems.CostType>(DataTypes.CostTypes);
		public static CacheItemList<CacheItems.SelectableItems.ExternalDataTextField> ExternalDataTextFields = new CacheItemList<CacheItems.SelectableItems.ExternalDataTextField>(DataTypes.ExternalDataTextFields);
		public static CacheItemList<CacheItems.SelectableItems.InternetOrderSearchColumnControlSetting> InternetOrderSearchColumnControlSettings = new CacheItemList<CacheItems.SelectableItems.InternetOrderSearchColumnControlSetting>(DataTypes.InternetOrderSearchColumnControlSettings);
		public static CacheItemList<CacheItems.SelectableItems.InternetOrderElementActive> InternetOrderElementActives = new CacheItemList<CacheItems.SelectableItems.InternetOrderElementActive>(DataTypes.InternetOrderElementActives);
		public static CacheItemList<CacheItems.SelectableItems.InternetOrderElement> InternetOrderElements = new CacheItemList<CacheItems.SelectableItems.InternetOrderElement>(DataTypes.InternetOrderElements);
		public static CacheItemList<CacheItems.SelectableItems.InternetOrderSearchColumnControl> InternetOrderSearchColumnControls = new CacheItemList<CacheItems.SelectableItems.InternetOrderSearchColumnControl>(DataTypes.InternetOrderSearchColumnControls);
		public static CacheItemList<CacheItems.SelectableItems.DateInterval> DateIntervals = new CacheItemList<CacheItems.SelectableItems.DateInterval>(DataTypes.DateIntervals);
		public static CacheItemList<CacheItems.SelectableItems.ReportType> ReportTypes = new CacheItemList<CacheItems.SelectableItems.ReportType>(DataTypes.ReportTypes);
		public static CacheItemList<CacheItems.SelectableItems.ReportVersion> ReportVersions = new CacheItemList<CacheItems.SelectableItems.ReportVersion>(DataTypes.ReportVersions);
		/// <summary>
		/// Loads by parent key under DataTypes.AccountsReceivableGroups, shared with the
		/// AccountsReceivableGroups list.
		/// </summary>
		public static CacheItemList<CacheItems.DataItems.AccountsReceivable> AccountsReceivable = new CacheItemList<CacheItems.DataItems.AccountsReceivable>(DataTypes.AccountsReceivableGroups, CacheItemList<CacheItems.DataItems.AccountsReceivable>.CacheLoadTypes.ByParentKey);
		public static CacheItemList<CacheItems.SelectableItems.ExternalDataConverterFileType> ExternalDataConverterFileTypes = new CacheItemList<CacheItems.SelectableItems.ExternalDataConverterFileType>(DataTypes.ExternalDataConverterFileTypes);
		public static CacheItemList<CacheItems.SelectableItems.ExternalDataMessageType> ExternalDataMessageTypes = new CacheItemList<CacheItems.SelectableItems.ExternalDataMessageType>(DataTypes.ExternalDataMessageTypes);
		public static CacheItemList<CacheItems.SelectableItems.CheckDigitCalculation> CheckDigitCalculations = new CacheItemList<CacheItems.SelectableItems.CheckDigitCalculation>(DataTypes.CheckDigitCalculations);
		public static CacheItemList<CacheItems.SelectableItems.SalaryAgreement> SalaryAgreements = new CacheItemList<CacheItems.SelectableItems.SalaryAgreement>(DataTypes.SalaryAgreements);
		public static CacheItemList<CacheItems.SelectableItems.AccountingRule> AccountingRules = new CacheItemList<CacheItems.SelectableItems.AccountingRule>(DataTypes.AccountingRules);
		public static CacheItemList<CacheItems.SelectableItems.AccountingRuleTarget> AccountingRuleTargets = new CacheItemList<CacheItems.SelectableItems.AccountingRuleTarget>(DataTypes.AccountingRuleTargets);
		public static CacheItemList<CacheItems.SelectableItems.FreeTextMessageGroup> FreeTextMessageGroups = new CacheItemList<CacheItems.SelectableItems.FreeTextMessageGroup>(DataTypes.FreeTextMessageGroups);
		public static CacheItemList<CacheItems.DataItems.FreeTextMessageGroupResource> FreeTextMessageGroupResources = new CacheItemList<CacheItems.DataItems.FreeTextMessageGroupResource>(DataTypes.FreeTextMessageGroupResources);
		/// <summary>
		/// A SelectableItems class loaded by parent key under its own key,
		/// DataTypes.PriceItemColumnControlSettings.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.PriceItemColumnControlSetting> PriceItemColumnControlSettings = new CacheItemList<CacheItems.SelectableItems.PriceItemColumnControlSetting>(DataTypes.PriceItemColumnControlSettings, CacheItemList<CacheItems.SelectableItems.PriceItemColumnControlSetting>.CacheLoadTypes.ByParentKey);
		/// <summary>
		/// This line and the five after it all use DataTypes.OrderCheckColumnControls with no load
		/// mode. Each holds a different item class, so the key alone does not identify one of these
		/// six lists.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.OrderCheckColumnControl> OrderCheckColumnControls = new CacheItemList<CacheItems.SelectableItems.OrderCheckColumnControl>(DataTypes.OrderCheckColumnControls);
		public static CacheItemList<CacheItems.SelectableItems.OrderCheckColumnControlOrder> OrderCheckColumnControlsOrder = new CacheItemList<CacheItems.SelectableItems.OrderCheckColumnControlOrder>(DataTypes.OrderCheckColumnControls);
		public static CacheItemList<CacheItems.SelectableItems.OrderCheckColumnControlConsolidation> OrderCheckColumnControlsConsolidation = new CacheItemList<CacheItems.SelectableItems.OrderCheckColumnControlConsolidation>(DataTypes.OrderCheckColumnControls);
		public static CacheItemList<CacheItems.SelectableItems.OrderCheckColumnControlPriceItemCost> OrderCheckColumnControlsPriceItemCost = new CacheItemList<CacheItems.SelectableItems.OrderCheckColumnControlPriceItemCost>(DataTypes.OrderCheckColumnControls);
		public static CacheItemList<CacheItems.SelectableItems.OrderCheckColumnControlConsignment> OrderCheckColumnControlsConsignment = new CacheItemList<CacheItems.SelectableItems.OrderCheckColumnControlConsignment>(DataTypes.OrderCheckColumnControls);
		public static CacheItemList<CacheItems.SelectableItems.OrderCheckColumnControlShipment> OrderCheckColumnControlsShipment = new CacheItemList<CacheItems.SelectableItems.OrderCheckColumnControlShipment>(DataTypes.OrderCheckColumnControls);
		/// <summary>
		/// CurrencyExtraRates and CurrencyExtraRateRules load by parent key under
		/// DataTypes.CurrencyExtraGroups, mirroring the fuel extra pair.
		/// </summary>
		public static CacheItemList<CacheItems.DataItems.CurrencyExtraRate> CurrencyExtraRates = new CacheItemList<CacheItems.DataItems.CurrencyExtraRate>(DataTypes.CurrencyExtraGroups, CacheItemList<CacheItems.DataItems.CurrencyExtraRate>.CacheLoadTypes.ByParentKey);
		public static CacheItemList<CacheItems.DataItems.CurrencyExtraRateRule> CurrencyExtraRateRules = new CacheItemList<CacheItems.DataItems.CurrencyExtraRateRule>(DataTypes.CurrencyExtraGroups, CacheItemList<CacheItems.DataItems.CurrencyExtraRateRule>.CacheLoadTypes.ByParentKey);
		public static CacheItemList<CacheItems.SelectableItems.TripCostGroup> TripCostGroups = new CacheItemList<CacheItems.SelectableItems.TripCostGroup>(DataTypes.TripCostGroups);
		public static CacheItemList<CacheItems.SelectableItems.TripStatus> TripStatuses = new CacheItemList<CacheItems.SelectableItems.TripStatus>(DataTypes.TripStatuses);
		public static CacheItemList<CacheItems.SelectableItems.ZipCodeSearchOption> ZipCodeSearchOptions = new CacheItemList<CacheItems.SelectableItems.ZipCodeSearchOption>(DataTypes.ZipCodeSearchOptions);
		public static CacheItemList<CacheItems.SelectableItems.TariffCollection> TariffCollections = new CacheItemList<CacheItems.SelectableItems.TariffCollection>(DataTypes.TariffCollections);
		/// <summary>
		/// Keyed by DataTypes.RuralDistrics, spelled as it stands, while RuralDistrictZipCodes on
		/// the next line uses DataTypes.RuralDistrictZipCodes.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.RuralDistrict> RuralDistricts = new CacheItemList<CacheItems.SelectableItems.RuralDistrict>(DataTypes.RuralDistrics);
		public static CacheItemList<CacheItems.SelectableItems.RuralDistrictZipCode> RuralDistrictZipCodes = new CacheItemList<CacheItems.SelectableItems.RuralDistrictZipCode>(DataTypes.RuralDistrictZipCodes);
		public static CacheItemList<CacheItems.SelectableItems.PriceZoneZipCode> PriceZoneZipCodes = new CacheItemList<CacheItems.SelectableItems.PriceZoneZipCode>(DataTypes.PriceZoneZipCodes);
		public static CacheItemList<CacheItems.SelectableItems.GeoZoneZipCode> GeoZoneZipCodes = new CacheItemList<CacheItems.SelectableItems.GeoZoneZipCode>(DataTypes.GeoZoneZipCodes);
		public static CacheItemList<CacheItems.SelectableItems.Tariff> Tariffs = new CacheItemList<CacheItems.SelectableItems.Tariff>(DataTypes.Tariffs);
		public static CacheItemList<CacheItems.SelectableItems.TariffZoneCombination> TariffZoneCombinations = new CacheItemList<CacheItems.SelectableItems.TariffZoneCombination>(DataTypes.TariffZoneCombinations);
		public static CacheItemList<CacheItems.SelectableItems.OrderCheckSettings> OrderCheckSettings = new CacheItemList<CacheItems.SelectableItems.OrderCheckSettings>(DataTypes.OrderCheckSettings);
		/// <summary>
		/// Loads by parent key under its own key DataTypes.OrderCheckColumnControlSettings, not
		/// under DataTypes.OrderCheckSettings used on the line above.
		/// </summary>
		public static CacheItemList<CacheItems.DataItems.OrderCheckColumnControlSetting> OrderCheckColumnControlSettings = new CacheItemList<CacheItems.DataItems.OrderCheckColumnControlSetting>(DataTypes.OrderCheckColumnControlSettings, CacheItemList<CacheItems.DataItems.OrderCheckColumnControlSetting>.CacheLoadTypes.ByParentKey);
		/// <summary>
		/// Keyed by DataTypes.PriceServiceDistanceSummarisings, and PriceTimeSummarisings by
		/// DataTypes.PriceServiceTimeSummarisings. Both key names differ from their field names.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.PriceDistanceSummarising> PriceDistanceSummarisings = new CacheItemList<CacheItems.SelectableItems.PriceDistanceSummarising>(DataTypes.PriceServiceDistanceSummarisings);
		public static CacheItemList<CacheItems.SelectableItems.PriceTimeSummarising> PriceTimeSummarisings = new CacheItemList<CacheItems.SelectableItems.PriceTimeSummarising>(DataTypes.PriceServiceTimeSummarisings);
		public static CacheItemList<CacheItems.SelectableItems.OrderCheckAutoConsolidationColumnControlSetting> OrderCheckAutoConsolidationColumnControlSettings = new CacheItemList<CacheItems.SelectableItems.OrderCheckAutoConsolidationColumnControlSetting>(DataTypes.OrderCheckAutoConsolidationColumnControlSettings, CacheItemList<CacheItems.SelectableItems.OrderCheckAutoConsolidationColumnControlSetting>.CacheLoadTypes.ByParentKey);
		/// <summary>
		/// Loaded by parent key under DataTypes.WorkingSessionBreaks, not under
		/// DataTypes.WorkingSession.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.WorkingSessionBreak> WorkingSessionBreaks = new CacheItemList<CacheItems.SelectableItems.WorkingSessionBreak>(DataTypes.WorkingSessionBreaks, CacheItemList<CacheItems.SelectableItems.WorkingSessionBreak>.CacheLoadTypes.ByParentKey);
		/// <summary>
		/// WorkingSessions takes the singular key DataTypes.WorkingSession. The breaks list above
		/// loads by parent key under a key of its own.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.WorkingSession> WorkingSessions = new CacheItemList<CacheItems.SelectableItems.WorkingSession>(DataTypes.WorkingSession);
		public static CacheItemList<CacheItems.SelectableItems.InvoiceAttachmentMethod> InvoiceAttachmentMethods = new CacheItemList<CacheItems.SelectableItems.InvoiceAttachmentMethod>(DataTypes.InvoiceAttachmentMethods);
		/// <summary>
		/// A SelectableItems list that loads by parent key under its own
		/// DataTypes.TerminalPrintingPlaces key.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.TerminalPrintingPlace> TerminalPrintingPlaces = new CacheItemList<CacheItems.SelectableItems.TerminalPrintingPlace>(DataTypes.TerminalPrintingPlaces, CacheItemList<CacheItems.SelectableItems.TerminalPrintingPlace>.CacheLoadTypes.ByParentKey);
		public static CacheItemList<CacheItems.SelectableItems.WebLogonTimeGroup> WebLogonTimeGroups = new CacheItemList<CacheItems.SelectableItems.WebLogonTimeGroup>(DataTypes.WebLogonTimeGroups);
		public static CacheItemList<CacheItems.SelectableItems.ScheduleSetting> ScheduleSettings = new CacheItemList<CacheItems.SelectableItems.ScheduleSetting>(DataTypes.ScheduleSettings);
		public static CacheItemList<CacheItems.SelectableItems.ScheduleColumnControl> ScheduleColumnControls = new CacheItemList<CacheItems.SelectableItems.ScheduleColumnControl>(DataTypes.ScheduleColumnControls);
		/// <summary>
		/// Loads by parent key under its own DataTypes.ScheduleColumnControlSettings key, not under
		/// DataTypes.ScheduleSettings.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.ScheduleColumnControlSetting> ScheduleColumnControlSettings = new CacheItemList<CacheItems.SelectableItems.ScheduleColumnControlSetting>(DataTypes.ScheduleColumnControlSettings, CacheItemList<CacheItems.SelectableItems.ScheduleColumnControlSetting>.CacheLoadTypes.ByParentKey);
		/// <summary>
		/// Loads by parent key under DataTypes.ServiceTimes. PriceServiceTimesServiceType above
		/// uses DataTypes.PriceServiceTimes, a separate key.
		/// </summary>
		public static CacheItemList<CacheItems.DataItems.ServiceTimeServiceType> ServiceTimeServiceTypes = new CacheItemList<CacheItems.DataItems.ServiceTimeServiceType>(DataTypes.ServiceTimes, CacheItemList<CacheItems.DataItems.ServiceTimeServiceType>.CacheLoadTypes.ByParentKey);
		public static CacheItemList<CacheItems.SelectableItems.InvoiceReminderType> InvoiceReminderTypes = new CacheItemList<CacheItems.SelectableItems.InvoiceReminderType>(DataTypes.InvoiceReminderTypes);
		public static CacheItemList<CacheItems.SelectableItems.PriceCollectionMemberCalculation> PriceCollectionMemberCalculations = new CacheItemList<CacheItems.SelectableItems.PriceCollectionMemberCalculation>(DataTypes.PriceCollectionMemberCalculations);
		public static CacheItemList<CacheItems.SelectableItems.DeliveryOptionPrice> DeliveryOptionPrices = new CacheItemList<CacheItems.SelectableItems.DeliveryOptionPrice>(DataTypes.DeliveryOptionPrices);
		public static CacheItemList<CacheItems.SelectableItems.PriceAddServicePrice> PriceAddServicePrices = new CacheItemList<CacheItems.SelectableItems.PriceAddServicePrice>(DataTypes.PriceAddServicePrices);
		public static CacheItemList<CacheItems.SelectableItems.PriceListServiceTypeProduct> PriceListServiceTypeProducts = new CacheItemList<CacheItems.SelectableItems.PriceListServiceTypeProduct>(DataTypes.PriceListServiceTypeProducts);
		public static CacheItemList<CacheItems.SelectableItems.PriceWeightDimension> PriceWeightDimensions = new CacheItemList<CacheItems.SelectableItems.PriceWeightDimension>(DataTypes.PriceWeightDimensions);
		public static CacheItemList<CacheItems.SelectableItems.PriceCalculationPossibility> PriceCalculationPossibilities = new CacheItemList<CacheItems.SelectableItems.PriceCalculationPossibility>(DataTypes.PriceCalculationPossibilities);
		public static CacheItemList<CacheItems.SelectableItems.ChatGroup> ChatGroups = new CacheItemList<CacheItems.SelectableItems.ChatGroup>(DataTypes.ChatGroups);
		/// <summary>
		/// ChatGroupMembers loads by parent key under its own DataTypes.ChatGroupMembers key, while
		/// ChatGroups on the line above uses DataTypes.ChatGroups.
		/// </summary>
		public static CacheItemList<CacheItems.SelectableItems.ChatGroupMember> ChatGroupMembers = new CacheItemList<CacheItems.SelectableItems.ChatGroupMember>(DataTypes.ChatGroupMembers, CacheItemList<CacheItems.SelectableItems.ChatGroupMember>.CacheLoadTypes.ByParentKey);
		public static CacheItemList<CacheItems.SelectableItems.MobileDeviceType> MobileDeviceTypes = new CacheItemList<CacheItems.SelectableItems.MobileDeviceType>(DataTypes.MobileDeviceTypes);
		public static CacheItemList<CacheItems.SelectableItems.MobileDataSetting> MobileDataSettings = new CacheItemList<CacheItems.SelectableItems.MobileDataSetting>(DataTypes.MobileDataSettings);
		public static CacheItemList<CacheItems.SelectableItems.ResourceLoan> ResourceLoans = new CacheItemList<CacheItems.SelectableItems.ResourceLoan>(DataTypes.ResourceLoans);
		public static CacheItemList<CacheItems.SelectableItems.InvoicePeriod> InvoicePeriods = new CacheItemList<CacheItems.SelectableItems.InvoicePeriod>(DataTypes.InvoicePeriods);
		public static CacheItemList<CacheItems.SelectableItems.PaymentImportFormat> PaymentImportFormats = new CacheItemList<CacheItems.SelectableItems.PaymentImportFormat>(DataTypes.PaymentImportFormats);
		public static CacheItemList<CacheItems.SelectableItems.DamageEventReason> DamageEventReasons = new CacheItemList<CacheItems.SelectableItems.DamageEventReason>(DataTypes.DamageEventReasons);
		public static CacheItemList<CacheItems.SelectableItems.SupplierBillSummaryExport> SupplierBillSummaryExports = new CacheItemList<CacheItems.SelectableItems.SupplierBillSummaryExport>(DataTypes.SupplierBillSummaryExports);
		public static CacheItemList<CacheItems.SelectableItems.AutoDispatchCostCalculationMethod> AutoDispatchCostCalculationMethods = new CacheItemList<CacheItems.SelectableItems.AutoDispatchCostCalculationMethod>(DataTypes.AutoDispatchCostCalculationMethods);
		public static CacheItemList<CacheItems.SelectableItems.ExternalDataResponseType> ExternalDataResponseTypes = new CacheItemList<CacheItems.SelectableItems.ExternalDataResponseType>(DataTypes.ExternalDataResponseTypes);
		/// <summary>
		/// The last initializer to run in this file. Like ResourceLookup it takes no DataTypes key,
		/// so it is not tied to any key that the lists above use.
		/// </summary>
		public static AddressZoneCache AddressZones = new AddressZoneCache();
	}
}
