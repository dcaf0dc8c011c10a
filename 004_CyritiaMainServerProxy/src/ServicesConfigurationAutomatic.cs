/*
 * Maps each server interface under Server.Interfaces to its implementation class under
 * Cyritia.Main.ServerProxy, using Microsoft.Extensions.DependencyInjection. A provider built from
 * the collection then hands out a new object for each request of one of these interfaces. Every
 * mapping is transient. Nothing is constructed here: each line only appends a service descriptor,
 * and classes are created later, when something resolves their interface. The aliases above
 * shorten the implementation namespaces and keep apart names that occur more than once, such as
 * Terminal, Customer, Settings and Filter. RegisterServices must run on the collection before a
 * provider is built from it, because a built provider does not see descriptors added afterwards.
 */
using Accounting = Cyritia.Main.ServerProxy.Accounting;
using Addresses = Cyritia.Main.ServerProxy.Addresses;
using Ai = Cyritia.Main.ServerProxy.Ai;
using Api = Cyritia.Main.ServerProxy.Api;
using CustomerExports = Cyritia.Main.ServerProxy.CustomerExports;
using Dispatching = Cyritia.Main.ServerProxy.Dispatching;
using Economy = Cyritia.Main.ServerProxy.Economy;
using FileStorage = Cyritia.Main.ServerProxy.FileStorage;
using Gis = Cyritia.Main.ServerProxy.Gis;
using Mobile = Cyritia.Main.ServerProxy.Mobile;
using OrderExports = Cyritia.Main.ServerProxy.OrderExports;
using Orders = Cyritia.Main.ServerProxy.Orders;
using OrderService = Cyritia.Main.ServerProxy.OrderService;
using Prices = Cyritia.Main.ServerProxy.Prices;
using Registers = Cyritia.Main.ServerProxy.Registers;
using Reports = Cyritia.Main.ServerProxy.Reports;
using Settings = Cyritia.Main.ServerProxy.Settings;
using Statistics = Cyritia.Main.ServerProxy.Statistics;
using Terminal = Cyritia.Main.ServerProxy.Terminal;
using Update = Cyritia.Main.ServerProxy.Update;
using LogData = Cyritia.Main.ServerProxy.Dispatching.LogData;
using ShipmentLists = Cyritia.Main.ServerProxy.Dispatching.ShipmentLists;
using EconomicUnit = Cyritia.Main.ServerProxy.Economy.EconomicUnit;
using Invoices = Cyritia.Main.ServerProxy.Economy.Invoices;
using PriceLists = Cyritia.Main.ServerProxy.Economy.PriceLists;
using Salaries = Cyritia.Main.ServerProxy.Economy.Salaries;
using SupplierBills = Cyritia.Main.ServerProxy.Economy.SupplierBills;
using DriverSummaries = Cyritia.Main.ServerProxy.Orders.DriverSummaries;
using OrderCheck = Cyritia.Main.ServerProxy.Orders.OrderCheck;
using Customers = Cyritia.Main.ServerProxy.Registers.Customers;
using Employees = Cyritia.Main.ServerProxy.Registers.Employees;
using Queries = Cyritia.Main.ServerProxy.Reports.Queries;
using AddressImport = Cyritia.Main.ServerProxy.Settings.AddressImport;
using DispatchSettings = Cyritia.Main.ServerProxy.Settings.DispatchSettings;
using EdiSettings = Cyritia.Main.ServerProxy.Settings.EdiSettings;
using LifeCycles = Cyritia.Main.ServerProxy.Settings.LifeCycles;
using Messages = Cyritia.Main.ServerProxy.Settings.Messages;
using OrderSettings = Cyritia.Main.ServerProxy.Settings.OrderSettings;
using WeightCalculation = Cyritia.Main.ServerProxy.Settings.WeightCalculation;
using Customer = Cyritia.Main.ServerProxy.Web.Customer;
using Driver = Cyritia.Main.ServerProxy.Web.Driver;
using Filter = Cyritia.Main.ServerProxy.Web.Filter;
using Login = Cyritia.Main.ServerProxy.Web.Login;
using New = Cyritia.Main.ServerProxy.Web.New;
using Resource = Cyritia.Main.ServerProxy.Web.Resource;
using Subcontractor = Cyritia.Main.ServerProxy.Web.Subcontractor;
using Supplier = Cyritia.Main.ServerProxy.Web.Supplier;
using WebTerminal = Cyritia.Main.ServerProxy.Web.Terminal;
using Vehicle = Cyritia.Main.ServerProxy.Web.Vehicle;
using Microsoft.Extensions.DependencyInjection;
using InvoiceExports = Cyritia.Main.ServerProxy.Economy.Invoices.Exports;
using InvoiceAdminFees = Cyritia.Main.ServerProxy.Economy.Invoices.InvoiceAdminFees;
using Exports = Cyritia.Main.ServerProxy.Economy.SupplierBills.Exports;

namespace Cyritia.Main.ServerProxy
{
    /// <summary>
    /// The class holds no state and exposes a single static method, so callers use it through the
    /// type name and never create an instance. The registrations are grouped by implementation
    /// namespace. Classes that sit directly in Cyritia.Main.ServerProxy come first, then one block
    /// per top-level alias, then the nested namespaces that have aliases of their own.
    /// </summary>
    public class ServicesConfigurationAutomatic
    {
        /// <summary>
        /// Appends to the collection passed in and returns nothing; the caller keeps working with
        /// that same collection. A null collection makes the first AddTransient call throw
        /// ArgumentNullException before anything is added. Calling this method twice on one
        /// collection adds every mapping again. A single resolution then takes the later
        /// descriptor, while resolving IEnumerable of an interface yields two instances.
        /// </summary>
        public static void RegisterServices(IServiceCollection services)
        {
            // AddTransient returns the collection it was called on so that calls can be chained,
            // and the discard marks that return value as deliberately unused. The generic
            // constraint requires the second type argument to implement the first, so a class that
            // stops implementing its interface breaks the build here rather than failing at run
            // time. AccessCheck through SystemTokens have no alias and are found by name lookup
            // from the enclosing namespace.
            _ = services.AddTransient<Server.Interfaces.IAccessCheck, AccessCheck>();
            // Transient means a new Cache object for every resolution, even when two consumers are
            // resolved inside the same scope. Any data a Cache keeps in its own instance fields is
            // therefore not shared between those consumers. It lasts only as long as the object
            // that received it.
            _ = services.AddTransient<Server.Interfaces.ICache, Cache>();
            _ = services.AddTransient<Server.Interfaces.ICheckTerminology, CheckTerminology>();
            // Each consumer gets its own instance of this class too, so whatever an instance holds
            // in its fields is built again for the next consumer rather than reused.
            _ = services.AddTransient<Server.Interfaces.IConnectionStringOfficeAndTerminologyDataDB, ConnectionStringOfficeAndTerminologyDataDB>();
            _ = services.AddTransient<Server.Interfaces.IDatabaseTools, DatabaseTools>();
            _ = services.AddTransient<Server.Interfaces.IDynamicTerminology, DynamicTerminology>();
            _ = services.AddTransient<Server.Interfaces.IExcelExportSetting, ExcelExportSetting>();
            _ = services.AddTransient<Server.Interfaces.IFormFlow, FormFlow>();
            // If an implementation's constructor takes other interfaces, the provider resolves
            // them from this same list, each as a new transient instance. A parameter type that
            // has no registration makes resolution throw InvalidOperationException when the
            // service is requested, not when this method runs.
            _ = services.AddTransient<Server.Interfaces.ILogon, Logon>();
            _ = services.AddTransient<Server.Interfaces.IMessageProxyLog, MessageProxyLog>();
            _ = services.AddTransient<Server.Interfaces.IRoutingAttributes, RoutingAttributes>();
            _ = services.AddTransient<Server.Interfaces.IRoutingLog, RoutingLog>();
            _ = services.AddTransient<Server.Interfaces.ISystemTokens, SystemTokens>();
            // Accounting on the class side is the alias for the
            // Cyritia.Main.ServerProxy.Accounting namespace, so Accounting.Accounting is the class
            // of the same name inside it. The interface side is always spelled out from
            // Server.Interfaces. The same namespace-and-class pattern recurs for Ai.Ai,
            // Mobile.Mobile, OrderService.OrderService and Terminal.Terminal.
            _ = services.AddTransient<Server.Interfaces.Accounting.IAccounting, Accounting.Accounting>();
            _ = services.AddTransient<Server.Interfaces.Accounting.IAccountingCreator, Accounting.AccountingCreator>();
            _ = services.AddTransient<Server.Interfaces.Addresses.IAddress, Addresses.Address>();
            _ = services.AddTransient<Server.Interfaces.Ai.IAi, Ai.Ai>();
            // The Api alias names a namespace, and ISearch here is a different type from
            // Orders.ISearch further down. Each is bound to its own Search class, so neither
            // registration replaces the other.
            _ = services.AddTransient<Server.Interfaces.Api.IApiKey, Api.ApiKey>();
            _ = services.AddTransient<Server.Interfaces.Api.IPositions, Api.Positions>();
            _ = services.AddTransient<Server.Interfaces.Api.ISearch, Api.Search>();
            _ = services.AddTransient<Server.Interfaces.CustomerExports.ICustomerExport, CustomerExports.CustomerExport>();
            // Inside this block, Dispatching.Filter, Dispatching.Settings and Dispatching.Terminal
            // are classes reached through the Dispatching alias. The bare names Filter, Settings
            // and Terminal are aliases for other namespaces, so these entries must stay qualified
            // to reach the Dispatching classes.
            _ = services.AddTransient<Server.Interfaces.Dispatching.IDelivery, Dispatching.Delivery>();
            _ = services.AddTransient<Server.Interfaces.Dispatching.IDispatchV2, Dispatching.DispatchV2>();
            _ = services.AddTransient<Server.Interfaces.Dispatching.IDriverMessage, Dispatching.DriverMessage>();
            _ = services.AddTransient<Server.Interfaces.Dispatching.IDriverWorkingSession, Dispatching.DriverWorkingSession>();
            // Employees on its own is the alias for Registers.Employees, a namespace.
            // Dispatching.Employees is therefore needed to reach the class of that name in
            // Dispatching.
            _ = services.AddTransient<Server.Interfaces.Dispatching.IEmployees, Dispatching.Employees>();
            _ = services.AddTransient<Server.Interfaces.Dispatching.IFerry, Dispatching.Ferry>();
            _ = services.AddTransient<Server.Interfaces.Dispatching.IFilter, Dispatching.Filter>();
            _ = services.AddTransient<Server.Interfaces.Dispatching.IFreeTextMessage, Dispatching.FreeTextMessage>();
            _ = services.AddTransient<Server.Interfaces.Dispatching.IFreeTextMessageGroup, Dispatching.FreeTextMessageGroup>();
            _ = services.AddTransient<Server.Interfaces.Dispatching.IFreeVehicles, Dispatching.FreeVehicles>();
            _ = services.AddTransient<Server.Interfaces.Dispatching.IMap, Dispatching.Map>();
            _ = services.AddTransient<Server.Interfaces.Dispatching.INotifications, Dispatching.Notifications>();
            _ = services.AddTransient<Server.Interfaces.Dispatching.IPackage, Dispatching.Package>();
            _ = services.AddTransient<Server.Interfaces.Dispatching.IPositionLog, Dispatching.PositionLog>();
            // Settings by itself would name the Settings namespace alias. Prefixing it with
            // Dispatching selects the class called Settings inside the Dispatching namespace,
            // which implements the Dispatching ISettings interface.
            _ = services.AddTransient<Server.Interfaces.Dispatching.ISettings, Dispatching.Settings>();
            _ = services.AddTransient<Server.Interfaces.Dispatching.IShipmentChange, Dispatching.ShipmentChange>();
            _ = services.AddTransient<Server.Interfaces.Dispatching.IShipments, Dispatching.Shipments>();
            _ = services.AddTransient<Server.Interfaces.Dispatching.ITerminal, Dispatching.Terminal>();
            _ = services.AddTransient<Server.Interfaces.Dispatching.IUpdateDataTest, Dispatching.UpdateDataTest>();
            // Dispatching.User is a different class from Settings.Access.User registered later.
            // Each is bound to a User interface in its own namespace.
            _ = services.AddTransient<Server.Interfaces.Dispatching.IUser, Dispatching.User>();
            _ = services.AddTransient<Server.Interfaces.Dispatching.IVehicles, Dispatching.Vehicles>();
            _ = services.AddTransient<Server.Interfaces.Dispatching.IWorkingSession, Dispatching.WorkingSession>();
            _ = services.AddTransient<Server.Interfaces.Dispatching.IWorkingSessions, Dispatching.WorkingSessions>();
            // Economy.IPriceList further down this block and Economy.PriceLists.IPriceList in the
            // nested block are distinct interface types because their namespaces differ. Both are
            // registered, and each resolves only to its own PriceList class.
            _ = services.AddTransient<Server.Interfaces.Economy.IAccount, Economy.Account>();
            _ = services.AddTransient<Server.Interfaces.Economy.IAccountingGroup, Economy.AccountingGroup>();
            _ = services.AddTransient<Server.Interfaces.Economy.IAccountingProject, Economy.AccountingProject>();
            _ = services.AddTransient<Server.Interfaces.Economy.IAccountingRule, Economy.AccountingRule>();
            _ = services.AddTransient<Server.Interfaces.Economy.IAccountingScheme, Economy.AccountingScheme>();
            _ = services.AddTransient<Server.Interfaces.Economy.IAccountsReceivableGroup, Economy.AccountsReceivableGroup>();
            _ = services.AddTransient<Server.Interfaces.Economy.IBankAccount, Economy.BankAccount>();
            _ = services.AddTransient<Server.Interfaces.Economy.IBillAdditionType, Economy.BillAdditionType>();
            _ = services.AddTransient<Server.Interfaces.Economy.ICorrectionCommentType, Economy.CorrectionCommentType>();
            _ = services.AddTransient<Server.Interfaces.Economy.ICurrency, Economy.Currency>();
            _ = services.AddTransient<Server.Interfaces.Economy.IGeoZone, Economy.GeoZone>();
            _ = services.AddTransient<Server.Interfaces.Economy.IGeoZoneCollection, Economy.GeoZoneCollection>();
            _ = services.AddTransient<Server.Interfaces.Economy.IPayment, Economy.Payment>();
            _ = services.AddTransient<Server.Interfaces.Economy.IPaymentImport, Economy.PaymentImport>();
            _ = services.AddTransient<Server.Interfaces.Economy.IPriceAccountingType, Economy.PriceAccountingType>();
            _ = services.AddTransient<Server.Interfaces.Economy.IPriceAddServiceType, Economy.PriceAddServiceType>();
            _ = services.AddTransient<Server.Interfaces.Economy.IPriceCollectionCalculation, Economy.PriceCollectionCalculation>();
            _ = services.AddTransient<Server.Interfaces.Economy.IPriceCountableUnit, Economy.PriceCountableUnit>();
            _ = services.AddTransient<Server.Interfaces.Economy.IPriceExpenseType, Economy.PriceExpenseType>();
            _ = services.AddTransient<Server.Interfaces.Economy.IPriceList, Economy.PriceList>();
            _ = services.AddTransient<Server.Interfaces.Economy.IPriceServiceType, Economy.PriceServiceType>();
            _ = services.AddTransient<Server.Interfaces.Economy.IPriceVehicleType, Economy.PriceVehicleType>();
            _ = services.AddTransient<Server.Interfaces.Economy.IPriceZone, Economy.PriceZone>();
            _ = services.AddTransient<Server.Interfaces.Economy.IPriceZoneCollection, Economy.PriceZoneCollection>();
            _ = services.AddTransient<Server.Interfaces.Economy.IProductGroup, Economy.ProductGroup>();
            _ = services.AddTransient<Server.Interfaces.Economy.IRegion, Economy.Region>();
            _ = services.AddTransient<Server.Interfaces.Economy.IRuralDistrict, Economy.RuralDistrict>();
            _ = services.AddTransient<Server.Interfaces.Economy.ISalesLedger, Economy.SalesLedger>();
            _ = services.AddTransient<Server.Interfaces.Economy.ISalesLedgerExport, Economy.SalesLedgerExport>();
            _ = services.AddTransient<Server.Interfaces.Economy.ITariff, Economy.Tariff>();
            _ = services.AddTransient<Server.Interfaces.Economy.ITariffCollection, Economy.TariffCollection>();
            _ = services.AddTransient<Server.Interfaces.Economy.ITaxRate, Economy.TaxRate>();
            // The FileStorage alias names a namespace here. Settings.FileStorage, registered in
            // the Settings block, is a class with the same simple name, reached through the
            // Settings alias instead.
            _ = services.AddTransient<Server.Interfaces.FileStorage.IMoveFilesToAnotherFileStorage, FileStorage.MoveFilesToAnotherFileStorage>();
            // Registration does not create or start a PollerService. An instance exists only when
            // something resolves IPollerService, and each resolution yields a separate instance
            // with its own state.
            _ = services.AddTransient<Server.Interfaces.FileStorage.IPollerService, FileStorage.PollerService>();
            // Gis.ICache is not the same type as the top-level Server.Interfaces.ICache registered
            // at the start. A consumer asking for one never receives the other's implementation.
            _ = services.AddTransient<Server.Interfaces.Gis.ICache, Gis.Cache>();
            _ = services.AddTransient<Server.Interfaces.Gis.IItella, Gis.Itella>();
            _ = services.AddTransient<Server.Interfaces.Gis.IStreetData, Gis.StreetData>();
            _ = services.AddTransient<Server.Interfaces.Gis.IVv, Gis.Vv>();
            _ = services.AddTransient<Server.Interfaces.Mobile.IAddressTranslation, Mobile.AddressTranslation>();
            _ = services.AddTransient<Server.Interfaces.Mobile.IMobile, Mobile.Mobile>();
            _ = services.AddTransient<Server.Interfaces.OrderExports.IOrderExport, OrderExports.OrderExport>();
            // The Orders alias covers the classes directly in that namespace. DriverSummaries and
            // OrderCheck, which sit one level deeper, are reached through their own aliases in the
            // nested section.
            _ = services.AddTransient<Server.Interfaces.Orders.IAttachments, Orders.Attachments>();
            _ = services.AddTransient<Server.Interfaces.Orders.IAutoDispatch, Orders.AutoDispatch>();
            _ = services.AddTransient<Server.Interfaces.Orders.ICollectionFreightCheck, Orders.CollectionFreightCheck>();
            _ = services.AddTransient<Server.Interfaces.Orders.IConsignmentPicker, Orders.ConsignmentPicker>();
            _ = services.AddTransient<Server.Interfaces.Orders.ICorrection, Orders.Correction>();
            _ = services.AddTransient<Server.Interfaces.Orders.ICreditingCorrection, Orders.CreditingCorrection>();
            _ = services.AddTransient<Server.Interfaces.Orders.IDailyConfirmation, Orders.DailyConfirmation>();
            _ = services.AddTransient<Server.Interfaces.Orders.IFileStorageFiles, Orders.FileStorageFiles>();
            _ = services.AddTransient<Server.Interfaces.Orders.IInternetOrders, Orders.InternetOrders>();
            _ = services.AddTransient<Server.Interfaces.Orders.ILoadCarrier, Orders.LoadCarrier>();
            _ = services.AddTransient<Server.Interfaces.Orders.IObjectSchedule, Orders.ObjectSchedule>();
            // Orders.IOrder is separate from Web.Customer.IOrder registered later. Each maps to an
            // Order class in its own namespace, so both can be resolved side by side.
            _ = services.AddTransient<Server.Interfaces.Orders.IOrder, Orders.Order>();
            _ = services.AddTransient<Server.Interfaces.Orders.IOrderAgreement, Orders.OrderAgreement>();
            _ = services.AddTransient<Server.Interfaces.Orders.IOrderDataStructure, Orders.OrderDataStructure>();
            _ = services.AddTransient<Server.Interfaces.Orders.IPod, Orders.Pod>();
            _ = services.AddTransient<Server.Interfaces.Orders.IResourcePositionSchedule, Orders.ResourcePositionSchedule>();
            _ = services.AddTransient<Server.Interfaces.Orders.IRoute, Orders.Route>();
            _ = services.AddTransient<Server.Interfaces.Orders.IRouteGroup, Orders.RouteGroup>();
            _ = services.AddTransient<Server.Interfaces.Orders.ISearch, Orders.Search>();
            _ = services.AddTransient<Server.Interfaces.Orders.ITerminalPrinting, Orders.TerminalPrinting>();
            _ = services.AddTransient<Server.Interfaces.Orders.ITransferPackages, Orders.TransferPackages>();
            _ = services.AddTransient<Server.Interfaces.Orders.ITrash, Orders.Trash>();
            _ = services.AddTransient<Server.Interfaces.Orders.IUnknownPackages, Orders.UnknownPackages>();
            _ = services.AddTransient<Server.Interfaces.Orders.IWrongLocationLog, Orders.WrongLocationLog>();
            _ = services.AddTransient<Server.Interfaces.OrderService.IOrderService, OrderService.OrderService>();
            _ = services.AddTransient<Server.Interfaces.Prices.IPrice, Prices.Price>();
            _ = services.AddTransient<Server.Interfaces.Registers.IBank, Registers.Bank>();
            _ = services.AddTransient<Server.Interfaces.Registers.IChatGroup, Registers.ChatGroup>();
            _ = services.AddTransient<Server.Interfaces.Registers.IChatGroupMember, Registers.ChatGroupMember>();
            _ = services.AddTransient<Server.Interfaces.Registers.IContainer, Registers.Container>();
            _ = services.AddTransient<Server.Interfaces.Registers.IContainerType, Registers.ContainerType>();
            _ = services.AddTransient<Server.Interfaces.Registers.ICountry, Registers.Country>();
            // Registers.Customer is reached through the Registers alias. Customer alone is the
            // alias for the Web.Customer namespace, and Customers is the alias for
            // Registers.Customers, whose Customer class is registered separately against a
            // different interface.
            _ = services.AddTransient<Server.Interfaces.Registers.ICustomer, Registers.Customer>();
            _ = services.AddTransient<Server.Interfaces.Registers.ICustomerProject, Registers.CustomerProject>();
            _ = services.AddTransient<Server.Interfaces.Registers.ICustomerProjectNumber, Registers.CustomerProjectNumber>();
            _ = services.AddTransient<Server.Interfaces.Registers.ICustomerReference, Registers.CustomerReference>();
            _ = services.AddTransient<Server.Interfaces.Registers.IDeliveryCreateType, Registers.DeliveryCreateType>();
            _ = services.AddTransient<Server.Interfaces.Registers.IEmployee, Registers.Employee>();
            _ = services.AddTransient<Server.Interfaces.Registers.IFerryDeparture, Registers.FerryDeparture>();
            _ = services.AddTransient<Server.Interfaces.Registers.IFuel, Registers.Fuel>();
            _ = services.AddTransient<Server.Interfaces.Registers.IGeoLocation, Registers.GeoLocation>();
            _ = services.AddTransient<Server.Interfaces.Registers.IHoliday, Registers.Holiday>();
            _ = services.AddTransient<Server.Interfaces.Registers.IHub, Registers.Hub>();
            _ = services.AddTransient<Server.Interfaces.Registers.IImage, Registers.Image>();
            _ = services.AddTransient<Server.Interfaces.Registers.IInterCompanyCode, Registers.InterCompanyCode>();
            _ = services.AddTransient<Server.Interfaces.Registers.ILink, Registers.Link>();
            _ = services.AddTransient<Server.Interfaces.Registers.ILooseItemType, Registers.LooseItemType>();
            _ = services.AddTransient<Server.Interfaces.Registers.IMaterialSite, Registers.MaterialSite>();
            _ = services.AddTransient<Server.Interfaces.Registers.INotificationPreference, Registers.NotificationPreference>();
            _ = services.AddTransient<Server.Interfaces.Registers.IProduct, Registers.Product>();
            _ = services.AddTransient<Server.Interfaces.Registers.IRegisterAttachment, Registers.RegisterAttachment>();
            _ = services.AddTransient<Server.Interfaces.Registers.IResourcePricingSetting, Registers.ResourcePricingSetting>();
            _ = services.AddTransient<Server.Interfaces.Registers.IRoadTollGrouping, Registers.RoadTollGrouping>();
            // Subcontractor and Supplier alone are aliases for the Web namespaces of those names.
            // The Registers prefix is what selects the register classes here.
            _ = services.AddTransient<Server.Interfaces.Registers.ISubcontractor, Registers.Subcontractor>();
            _ = services.AddTransient<Server.Interfaces.Registers.ISupplier, Registers.Supplier>();
            _ = services.AddTransient<Server.Interfaces.Registers.ISupplierReference, Registers.SupplierReference>();
            _ = services.AddTransient<Server.Interfaces.Registers.ITerminalPrintingPlace, Registers.TerminalPrintingPlace>();
            _ = services.AddTransient<Server.Interfaces.Registers.ITrail, Registers.Trail>();
            // Vehicle by itself would mean the Web.Vehicle namespace alias, so this class must be
            // reached as Registers.Vehicle.
            _ = services.AddTransient<Server.Interfaces.Registers.IVehicle, Registers.Vehicle>();
            _ = services.AddTransient<Server.Interfaces.Registers.IVehicleType, Registers.VehicleType>();
            _ = services.AddTransient<Server.Interfaces.Reports.IReport, Reports.Report>();
            _ = services.AddTransient<Server.Interfaces.Reports.ITextReport, Reports.TextReport>();
            _ = services.AddTransient<Server.Interfaces.Settings.IAddressSetting, Settings.AddressSetting>();
            _ = services.AddTransient<Server.Interfaces.Settings.IApiAccess, Settings.ApiAccess>();
            _ = services.AddTransient<Server.Interfaces.Settings.IBinaryProgramInstallation, Settings.BinaryProgramInstallation>();
            _ = services.AddTransient<Server.Interfaces.Settings.ICapacityType, Settings.CapacityType>();
            _ = services.AddTransient<Server.Interfaces.Settings.ICityDistance, Settings.CityDistance>();
            _ = services.AddTransient<Server.Interfaces.Settings.IConsignmentType, Settings.ConsignmentType>();
            _ = services.AddTransient<Server.Interfaces.Settings.ICustomerImportSetting, Settings.CustomerImportSetting>();
            _ = services.AddTransient<Server.Interfaces.Settings.IDamageEvent, Settings.DamageEvent>();
            _ = services.AddTransient<Server.Interfaces.Settings.IDamageEventReason, Settings.DamageEventReason>();
            _ = services.AddTransient<Server.Interfaces.Settings.IDamageReason, Settings.DamageReason>();
            _ = services.AddTransient<Server.Interfaces.Settings.IDamageType, Settings.DamageType>();
            _ = services.AddTransient<Server.Interfaces.Settings.IDamageTypeEvent, Settings.DamageTypeEvent>();
            _ = services.AddTransient<Server.Interfaces.Settings.IDangerousGoodsSetting, Settings.DangerousGoodsSetting>();
            _ = services.AddTransient<Server.Interfaces.Settings.IDataMaskActions, Settings.DataMaskActions>();
            _ = services.AddTransient<Server.Interfaces.Settings.IDeliveryOption, Settings.DeliveryOption>();
            // Settings.FileStorage is a class in the Settings namespace and is unrelated to the
            // FileStorage alias used for the file-storage classes above.
            _ = services.AddTransient<Server.Interfaces.Settings.IFileStorage, Settings.FileStorage>();
            _ = services.AddTransient<Server.Interfaces.Settings.IFileStorageFileType, Settings.FileStorageFileType>();
            _ = services.AddTransient<Server.Interfaces.Settings.IFormSetting, Settings.FormSetting>();
            _ = services.AddTransient<Server.Interfaces.Settings.IHomeDeliverySetting, Settings.HomeDeliverySetting>();
            _ = services.AddTransient<Server.Interfaces.Settings.IInternetOrderSetting, Settings.InternetOrderSetting>();
            _ = services.AddTransient<Server.Interfaces.Settings.IMailSearch, Settings.MailSearch>();
            _ = services.AddTransient<Server.Interfaces.Settings.IMobileAppDesign, Settings.MobileAppDesign>();
            _ = services.AddTransient<Server.Interfaces.Settings.IMobileDataSetting, Settings.MobileDataSetting>();
            _ = services.AddTransient<Server.Interfaces.Settings.IMobileDeviceType, Settings.MobileDeviceType>();
            _ = services.AddTransient<Server.Interfaces.Settings.IOCRNumberType, Settings.OCRNumberType>();
            _ = services.AddTransient<Server.Interfaces.Settings.IOfficeWPF, Settings.OfficeWPF>();
            // Settings.IOrderCheckSetting is a settings interface of its own. The OrderCheck alias
            // in the nested section points at Orders.OrderCheck, and its classes are registered
            // separately.
            _ = services.AddTransient<Server.Interfaces.Settings.IOrderCheckSetting, Settings.OrderCheckSetting>();
            _ = services.AddTransient<Server.Interfaces.Settings.IOrderCombinationType, Settings.OrderCombinationType>();
            _ = services.AddTransient<Server.Interfaces.Settings.IPackageIdCalculation, Settings.PackageIdCalculation>();
            _ = services.AddTransient<Server.Interfaces.Settings.IPackageIdExtension, Settings.PackageIdExtension>();
            _ = services.AddTransient<Server.Interfaces.Settings.IPackageSetting, Settings.PackageSetting>();
            _ = services.AddTransient<Server.Interfaces.Settings.IPODEditorSetting, Settings.PODEditorSetting>();
            _ = services.AddTransient<Server.Interfaces.Settings.IPODSetting, Settings.PODSetting>();
            _ = services.AddTransient<Server.Interfaces.Settings.IPriceItemSetting, Settings.PriceItemSetting>();
            _ = services.AddTransient<Server.Interfaces.Settings.IProofOfDeliveryTimeLimit, Settings.ProofOfDeliveryTimeLimit>();
            _ = services.AddTransient<Server.Interfaces.Settings.IProofOfDeliveryType, Settings.ProofOfDeliveryType>();
            _ = services.AddTransient<Server.Interfaces.Settings.IQuerySetSettings, Settings.QuerySetSettings>();
            _ = services.AddTransient<Server.Interfaces.Settings.IQuerySetting, Settings.QuerySetting>();
            _ = services.AddTransient<Server.Interfaces.Settings.IRefreshTokenIntegration, Settings.RefreshTokenIntegration>();
            _ = services.AddTransient<Server.Interfaces.Settings.IResourcePriceAccess, Settings.ResourcePriceAccess>();
            _ = services.AddTransient<Server.Interfaces.Settings.IRouteOptimizerSetting, Settings.RouteOptimizerSetting>();
            _ = services.AddTransient<Server.Interfaces.Settings.IScheduleSetting, Settings.ScheduleSetting>();
            _ = services.AddTransient<Server.Interfaces.Settings.IServiceTimeGroup, Settings.ServiceTimeGroup>();
            _ = services.AddTransient<Server.Interfaces.Settings.IShipmentChangeElement, Settings.ShipmentChangeElement>();
            _ = services.AddTransient<Server.Interfaces.Settings.IShipmentType, Settings.ShipmentType>();
            _ = services.AddTransient<Server.Interfaces.Settings.ISystemSettings, Settings.SystemSettings>();
            _ = services.AddTransient<Server.Interfaces.Settings.ITerminology, Settings.Terminology>();
            _ = services.AddTransient<Server.Interfaces.Settings.ITimeFailureReason, Settings.TimeFailureReason>();
            // This Registers entry stands among the Settings entries. Position has no effect on
            // resolution: order matters only when the same interface is registered more than once.
            _ = services.AddTransient<Server.Interfaces.Registers.ITripCostGroup, Registers.TripCostGroup>();
            _ = services.AddTransient<Server.Interfaces.Settings.ITripStatus, Settings.TripStatus>();
            _ = services.AddTransient<Server.Interfaces.Settings.IUserOfficeSetting, Settings.UserOfficeSetting>();
            _ = services.AddTransient<Server.Interfaces.Settings.IWebStyleSheet, Settings.WebStyleSheet>();
            _ = services.AddTransient<Server.Interfaces.Settings.IWorkType, Settings.WorkType>();
            _ = services.AddTransient<Server.Interfaces.Settings.IZoneDirectionCode, Settings.ZoneDirectionCode>();
            // Statistics.Api is a class inside the Statistics namespace. Api alone is the alias
            // for a different namespace that holds ApiKey, Positions and Search.
            _ = services.AddTransient<Server.Interfaces.Statistics.IApi, Statistics.Api>();
            _ = services.AddTransient<Server.Interfaces.Statistics.IStatistic, Statistics.Statistic>();
            _ = services.AddTransient<Server.Interfaces.Statistics.IStatisticsInputControl, Statistics.StatisticsInputControl>();
            _ = services.AddTransient<Server.Interfaces.Statistics.IStatisticsQuery, Statistics.StatisticsQuery>();
            // The Terminal alias names the Cyritia.Main.ServerProxy.Terminal namespace. For that
            // reason the Web.Terminal namespace needs the separate WebTerminal alias used in the
            // web block.
            _ = services.AddTransient<Server.Interfaces.Terminal.ITerminal, Terminal.Terminal>();
            _ = services.AddTransient<Server.Interfaces.Update.IInstallationTool, Update.InstallationTool>();
            _ = services.AddTransient<Server.Interfaces.Update.IMainService, Update.MainService>();
            _ = services.AddTransient<Server.Interfaces.Update.ISatellite, Update.Satellite>();
            // The nested namespaces below (Dispatching.LogData, Economy.Invoices, and so on) each
            // get their own alias, because a class there cannot be reached through the
            // parent alias without its full sub-path.
            _ = services.AddTransient<Server.Interfaces.Dispatching.LogData.ILogData, LogData.LogData>();
            // ShipmentLists.Access is a class, while Settings.Access in the later block is a
            // namespace holding AccessManager, User and UserGroup. The two share only the simple
            // name.
            _ = services.AddTransient<Server.Interfaces.Dispatching.ShipmentLists.IAccess, ShipmentLists.Access>();
            // Five numbered interfaces, one through five, are each bound to the class with the
            // same number. A sixth would need its own line, because nothing here registers them by
            // pattern.
            _ = services.AddTransient<Server.Interfaces.Economy.EconomicUnit.IEconomicUnit1, EconomicUnit.EconomicUnit1>();
            _ = services.AddTransient<Server.Interfaces.Economy.EconomicUnit.IEconomicUnit2, EconomicUnit.EconomicUnit2>();
            _ = services.AddTransient<Server.Interfaces.Economy.EconomicUnit.IEconomicUnit3, EconomicUnit.EconomicUnit3>();
            _ = services.AddTransient<Server.Interfaces.Economy.EconomicUnit.IEconomicUnit4, EconomicUnit.EconomicUnit4>();
            _ = services.AddTransient<Server.Interfaces.Economy.EconomicUnit.IEconomicUnit5, EconomicUnit.EconomicUnit5>();
            // Invoices.Invoice, Queries.Invoice and Customer.Invoice are three separate classes.
            // Each is bound to an IInvoice interface in its own namespace, so resolving one of
            // those interfaces never returns another's class.
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.IAutomaticPayment, Invoices.AutomaticPayment>();
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.ICorrectionInvoice, Invoices.CorrectionInvoice>();
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.ICurrencyExtraGroup, Invoices.CurrencyExtraGroup>();
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.ICustomerInvoiceInterval, Invoices.CustomerInvoiceInterval>();
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.IFuelExtraGroup, Invoices.FuelExtraGroup>();
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.IInterestInvoice, Invoices.InterestInvoice>();
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.IInvoice, Invoices.Invoice>();
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.IInvoiceArchive, Invoices.InvoiceArchive>();
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.IInvoiceCorrectionLimit, Invoices.InvoiceCorrectionLimit>();
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.IInvoiceCreator, Invoices.InvoiceCreator>();
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.IInvoiceInformation, Invoices.InvoiceInformation>();
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.IInvoiceInterestRate, Invoices.InvoiceInterestRate>();
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.IInvoiceItem, Invoices.InvoiceItem>();
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.IInvoiceNumberSeries, Invoices.InvoiceNumberSeries>();
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.IInvoicePaymentCondition, Invoices.InvoicePaymentCondition>();
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.IInvoicePeriod, Invoices.InvoicePeriod>();
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.IInvoicePeriodType, Invoices.InvoicePeriodType>();
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.IInvoiceReminder, Invoices.InvoiceReminder>();
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.IInvoiceSummary, Invoices.InvoiceSummary>();
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.IInvoiceTemplateScheme, Invoices.InvoiceTemplateScheme>();
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.IManualInvoice, Invoices.ManualInvoice>();
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.IRecalculateInvoicePrices, Invoices.RecalculateInvoicePrices>();
            // PriceLists.PriceList is registered against Economy.PriceLists.IPriceList, separately
            // from Economy.PriceList against Economy.IPriceList above.
            _ = services.AddTransient<Server.Interfaces.Economy.PriceLists.IAdjustPrices, PriceLists.AdjustPrices>();
            _ = services.AddTransient<Server.Interfaces.Economy.PriceLists.IMatrixPrice, PriceLists.MatrixPrice>();
            _ = services.AddTransient<Server.Interfaces.Economy.PriceLists.IPriceDiscount, PriceLists.PriceDiscount>();
            _ = services.AddTransient<Server.Interfaces.Economy.PriceLists.IPriceDiscountForCustomer, PriceLists.PriceDiscountForCustomer>();
            _ = services.AddTransient<Server.Interfaces.Economy.PriceLists.IPriceDiscountForGroup, PriceLists.PriceDiscountForGroup>();
            _ = services.AddTransient<Server.Interfaces.Economy.PriceLists.IPriceList, PriceLists.PriceList>();
            _ = services.AddTransient<Server.Interfaces.Economy.PriceLists.IServiceList, PriceLists.ServiceList>();
            // Salaries.ISalary and Queries.ISalary are different interfaces, and each resolves to
            // the Salary class in its own namespace.
            _ = services.AddTransient<Server.Interfaces.Economy.Salaries.IAgreement, Salaries.Agreement>();
            _ = services.AddTransient<Server.Interfaces.Economy.Salaries.ISalary, Salaries.Salary>();
            _ = services.AddTransient<Server.Interfaces.Economy.SupplierBills.IBillAddition, SupplierBills.BillAddition>();
            _ = services.AddTransient<Server.Interfaces.Economy.SupplierBills.IBillAdditionImport, SupplierBills.BillAdditionImport>();
            _ = services.AddTransient<Server.Interfaces.Economy.SupplierBills.IExternalCredit, SupplierBills.ExternalCredit>();
            _ = services.AddTransient<Server.Interfaces.Economy.SupplierBills.IPeriodSummary, SupplierBills.PeriodSummary>();
            _ = services.AddTransient<Server.Interfaces.Economy.SupplierBills.IPredefinedBillAddition, SupplierBills.PredefinedBillAddition>();
            _ = services.AddTransient<Server.Interfaces.Economy.SupplierBills.IResourceCrediting, SupplierBills.ResourceCrediting>();
            _ = services.AddTransient<Server.Interfaces.Economy.SupplierBills.IResourceLoan, SupplierBills.ResourceLoan>();
            _ = services.AddTransient<Server.Interfaces.Economy.SupplierBills.ISupplierBill, SupplierBills.SupplierBill>();
            _ = services.AddTransient<Server.Interfaces.Economy.SupplierBills.ISupplierBillInterval, SupplierBills.SupplierBillInterval>();
            _ = services.AddTransient<Server.Interfaces.Economy.SupplierBills.ISupplierBillPeriodType, SupplierBills.SupplierBillPeriodType>();
            // The DriverSummaries alias points into Orders.DriverSummaries. Queries.DriverSummary,
            // registered a few lines below, is a different class bound to a different interface.
            _ = services.AddTransient<Server.Interfaces.Orders.DriverSummaries.IDriverSummary, DriverSummaries.DriverSummary>();
            // The OrderCheck alias names the Orders.OrderCheck namespace, so OrderCheck.OrderCheck
            // is the class of the same name inside it. The two settings-search interfaces below
            // are registered on their own lines, each to its own class.
            _ = services.AddTransient<Server.Interfaces.Orders.OrderCheck.IOrderCheck, OrderCheck.OrderCheck>();
            _ = services.AddTransient<Server.Interfaces.Orders.OrderCheck.IOrderCheckSettingSearches, OrderCheck.OrderCheckSettingSearches>();
            _ = services.AddTransient<Server.Interfaces.Orders.OrderCheck.IOrderCheckSettingSearchesSelections, OrderCheck.OrderCheckSettingSearchesSelections>();
            // Customers.Terminal below is a class in Registers.Customers. It is reached through
            // the Customers alias because Terminal alone is the alias for another namespace.
            _ = services.AddTransient<Server.Interfaces.Registers.Customers.ICostPool, Customers.CostPool>();
            _ = services.AddTransient<Server.Interfaces.Registers.Customers.ICustomer, Customers.Customer>();
            _ = services.AddTransient<Server.Interfaces.Registers.Customers.ICustomerCategory, Customers.CustomerCategory>();
            _ = services.AddTransient<Server.Interfaces.Registers.Customers.IStatisticalCustomer, Customers.StatisticalCustomer>();
            _ = services.AddTransient<Server.Interfaces.Registers.Customers.ITerminal, Customers.Terminal>();
            // Here Employees is the alias for Registers.Employees. The Dispatching.Employees class
            // registered earlier lives in a different namespace and is not affected.
            _ = services.AddTransient<Server.Interfaces.Registers.Employees.IEmployeeProgressiveTax, Employees.EmployeeProgressiveTax>();
            _ = services.AddTransient<Server.Interfaces.Registers.Employees.IEmployeeSchedule, Employees.EmployeeSchedule>();
            _ = services.AddTransient<Server.Interfaces.Reports.Queries.ICreditNote, Queries.CreditNote>();
            _ = services.AddTransient<Server.Interfaces.Reports.Queries.IDriverSummary, Queries.DriverSummary>();
            _ = services.AddTransient<Server.Interfaces.Reports.Queries.IInvoice, Queries.Invoice>();
            _ = services.AddTransient<Server.Interfaces.Reports.Queries.IInvoiceSummary, Queries.InvoiceSummary>();
            _ = services.AddTransient<Server.Interfaces.Reports.Queries.ISalary, Queries.Salary>();
            // The .Access part after the Settings alias selects the nested namespace where these
            // classes live.
            _ = services.AddTransient<Server.Interfaces.Settings.Access.IAccessManager, Settings.Access.AccessManager>();
            // Settings.Access.User and Dispatching.User are distinct classes bound to distinct
            // IUser interfaces.
            _ = services.AddTransient<Server.Interfaces.Settings.Access.IUser, Settings.Access.User>();
            _ = services.AddTransient<Server.Interfaces.Settings.Access.IUserGroup, Settings.Access.UserGroup>();
            // AddressImport is an alias into Settings.AddressImport. Importer here is separate
            // from Settings.AddressSetting registered in the Settings block.
            _ = services.AddTransient<Server.Interfaces.Settings.AddressImport.IImporter, AddressImport.Importer>();
            _ = services.AddTransient<Server.Interfaces.Settings.DispatchSettings.IStateWindowGroup, DispatchSettings.StateWindowGroup>();
            // The EdiSettings block binds EdiSettings.OrderAgreement to its own IOrderAgreement,
            // distinct from Orders.OrderAgreement registered under Orders.
            _ = services.AddTransient<Server.Interfaces.Settings.EdiSettings.IExternalDataCustomer, EdiSettings.ExternalDataCustomer>();
            _ = services.AddTransient<Server.Interfaces.Settings.EdiSettings.IExternalDataFormat, EdiSettings.ExternalDataFormat>();
            _ = services.AddTransient<Server.Interfaces.Settings.EdiSettings.IExternalDataFormatTextField, EdiSettings.ExternalDataFormatTextField>();
            _ = services.AddTransient<Server.Interfaces.Settings.EdiSettings.IExternalDataLog, EdiSettings.ExternalDataLog>();
            _ = services.AddTransient<Server.Interfaces.Settings.EdiSettings.IExternalDataStatusCheck, EdiSettings.ExternalDataStatusCheck>();
            _ = services.AddTransient<Server.Interfaces.Settings.EdiSettings.IExternalDataTransfer, EdiSettings.ExternalDataTransfer>();
            _ = services.AddTransient<Server.Interfaces.Settings.EdiSettings.IExternalDataTransport, EdiSettings.ExternalDataTransport>();
            _ = services.AddTransient<Server.Interfaces.Settings.EdiSettings.IOrderAgreement, EdiSettings.OrderAgreement>();
            // LifeCycles and Messages each have their own alias into Settings, so their classes
            // are written as alias plus class name rather than through the Settings alias.
            _ = services.AddTransient<Server.Interfaces.Settings.LifeCycles.IDeliveryLifeCycleGroup, LifeCycles.DeliveryLifeCycleGroup>();
            _ = services.AddTransient<Server.Interfaces.Settings.LifeCycles.IStatus, LifeCycles.Status>();
            _ = services.AddTransient<Server.Interfaces.Settings.Messages.IMessageGroup, Messages.MessageGroup>();
            // The OrderSettings alias points into Settings.OrderSettings. Its three classes are
            // unrelated to Settings.IOrderCheckSetting or Settings.IOrderCombinationType above.
            _ = services.AddTransient<Server.Interfaces.Settings.OrderSettings.IOrderEntrySetting, OrderSettings.OrderEntrySetting>();
            _ = services.AddTransient<Server.Interfaces.Settings.OrderSettings.IOrderRule, OrderSettings.OrderRule>();
            _ = services.AddTransient<Server.Interfaces.Settings.OrderSettings.IOrderSetting, OrderSettings.OrderSetting>();
            _ = services.AddTransient<Server.Interfaces.Settings.WeightCalculation.ILengthRuleSet, WeightCalculation.LengthRuleSet>();
            _ = services.AddTransient<Server.Interfaces.Settings.WeightCalculation.IRoundingRuleSet, WeightCalculation.RoundingRuleSet>();
            // WeightCalculation is both the alias for the namespace and the name of the class
            // inside it, giving WeightCalculation.WeightCalculation.
            _ = services.AddTransient<Server.Interfaces.Settings.WeightCalculation.IWeightCalculation, WeightCalculation.WeightCalculation>();
            // Customer here is the alias for Web.Customer, not the register class of that name.
            // Customer.Login is the login class in that namespace, separate from Login.Login a few
            // lines below.
            _ = services.AddTransient<Server.Interfaces.Web.Customer.ICustomerReference, Customer.CustomerReference>();
            _ = services.AddTransient<Server.Interfaces.Web.Customer.IDelivery, Customer.Delivery>();
            _ = services.AddTransient<Server.Interfaces.Web.Customer.IDocuments, Customer.Documents>();
            _ = services.AddTransient<Server.Interfaces.Web.Customer.IInternetFrequentAddress, Customer.InternetFrequentAddress>();
            _ = services.AddTransient<Server.Interfaces.Web.Customer.IInvoice, Customer.Invoice>();
            _ = services.AddTransient<Server.Interfaces.Web.Customer.ILogin, Customer.Login>();
            _ = services.AddTransient<Server.Interfaces.Web.Customer.IMap, Customer.Map>();
            _ = services.AddTransient<Server.Interfaces.Web.Customer.IOrder, Customer.Order>();
            _ = services.AddTransient<Server.Interfaces.Web.Customer.IProofOfDelivery, Customer.ProofOfDelivery>();
            // Customer.Settings is a class in Web.Customer. Settings alone would name the Settings
            // namespace alias.
            _ = services.AddTransient<Server.Interfaces.Web.Customer.ISettings, Customer.Settings>();
            _ = services.AddTransient<Server.Interfaces.Web.Driver.IShipment, Driver.Shipment>();
            // Filter is the alias for Web.Filter. Dispatching.Filter, registered earlier, is a
            // different class reached through the Dispatching alias.
            _ = services.AddTransient<Server.Interfaces.Web.Filter.IWebFilter, Filter.WebFilter>();
            _ = services.AddTransient<Server.Interfaces.Web.Login.ILogin, Login.Login>();
            // The comparer is registered like any other proxy, so each consumer that asks for
            // IReadOnlyMemoryByteComparer receives a new instance.
            _ = services.AddTransient<Server.Interfaces.Web.Login.IReadOnlyMemoryByteComparer, Login.ReadOnlyMemoryByteComparer>();
            // The alias New is legal because C# keywords are lower case; the capitalized name is
            // an ordinary identifier pointing at Web.New.
            _ = services.AddTransient<Server.Interfaces.Web.New.ITT, New.TT>();
            // The Resource alias points into Web.Resource. Resource.Customer and
            // Resource.ProofOfDelivery are bound to Resource interfaces, apart from their
            // Web.Customer counterparts.
            _ = services.AddTransient<Server.Interfaces.Web.Resource.ICustomer, Resource.Customer>();
            _ = services.AddTransient<Server.Interfaces.Web.Resource.IProofOfDelivery, Resource.ProofOfDelivery>();
            _ = services.AddTransient<Server.Interfaces.Web.Resource.IShipmentSearch, Resource.ShipmentSearch>();
            // Through the Subcontractor and Supplier aliases these names resolve to the Web
            // namespaces, each with its own Shipment class. They do not resolve to the register
            // classes of the same names.
            _ = services.AddTransient<Server.Interfaces.Web.Subcontractor.IShipment, Subcontractor.Shipment>();
            _ = services.AddTransient<Server.Interfaces.Web.Subcontractor.ISubcontractorBills, Subcontractor.SubcontractorBills>();
            _ = services.AddTransient<Server.Interfaces.Web.Supplier.IShipment, Supplier.Shipment>();
            _ = services.AddTransient<Server.Interfaces.Web.Supplier.ISupplierBills, Supplier.SupplierBills>();
            // WebTerminal reaches Web.Terminal, whose Shipment and Statistics classes are separate
            // from the Terminal namespace registered earlier.
            _ = services.AddTransient<Server.Interfaces.Web.Terminal.IShipment, WebTerminal.Shipment>();
            _ = services.AddTransient<Server.Interfaces.Web.Terminal.IStatistics, WebTerminal.Statistics>();
            // Vehicle is the alias for Web.Vehicle here, so Vehicle.Shipment is that namespace's
            // class and not anything in Registers.
            _ = services.AddTransient<Server.Interfaces.Web.Vehicle.IShipment, Vehicle.Shipment>();
            // InvoiceExports names Economy.Invoices.Exports, not Economy.Invoices.
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.Exports.IInvoiceExport, InvoiceExports.InvoiceExport>();
            // The remaining invoice export interfaces follow the same alias, each bound to the
            // class of the matching name.
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.Exports.IInvoiceExportCollectionSetting, InvoiceExports.InvoiceExportCollectionSetting>();
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.Exports.IInvoiceExportLog, InvoiceExports.InvoiceExportLog>();
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.Exports.IInvoicePeriodExport, InvoiceExports.InvoicePeriodExport>();
            // InvoiceAdminFees is an alias for the nested Economy.Invoices.InvoiceAdminFees
            // namespace, so its group class is reached without the Invoices prefix.
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.InvoiceAdminFees.IInvoiceAdminFeeGroup, InvoiceAdminFees.InvoiceAdminFeeGroup>();
            // The Exports alias refers to Economy.SupplierBills.Exports only. Invoice exports use
            // the InvoiceExports alias instead.
            _ = services.AddTransient<Server.Interfaces.Economy.SupplierBills.Exports.ISupplierBillExport, Exports.SupplierBillExport>();
            _ = services.AddTransient<Server.Interfaces.Economy.SupplierBills.Exports.ISupplierBillExportCollectionSetting, Exports.SupplierBillExportCollectionSetting>();
            _ = services.AddTransient<Server.Interfaces.Economy.SupplierBills.Exports.ISupplierBillPeriodExport, Exports.SupplierBillPeriodExport>();
            // Last registration in the method. A line added after it is seen just as well by a
            // provider built afterwards, as long as its interface is not already registered above.
            _ = services.AddTransient<Server.Interfaces.Economy.SupplierBills.Exports.ISupplierBillSummaryExport, Exports.SupplierBillSummaryExport>();
        }
    }
}
