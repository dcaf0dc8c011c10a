/*
 * Maps the server's service interfaces to their concrete classes in a
 * Microsoft.Extensions.DependencyInjection service collection, so the container can build them
 * when they are needed. A single static method takes the caller's IServiceCollection and adds one
 * transient descriptor for each interface–class pair. It does not build or resolve anything
 * itself. The caller must run it before the service provider is built, because a provider that
 * already exists does not see descriptors added later. Constructor dependencies of the registered
 * classes are looked up only when a service is resolved, so a class that needs an unregistered
 * type fails at resolution, not during this call.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Cyritia.Main.Server {
  /// <summary>
  /// Has no fields and no instance members; it only holds RegisterServices, which is called through
  /// the type name. The class is not declared static, so it can be instantiated, but an instance
  /// adds nothing to the static call.
  /// </summary>
  public class ServicesConfigurationAutomatic {
    /// <summary>
    /// Adds registrations in place to the collection it is given and returns nothing, so the caller
    /// keeps working with the same IServiceCollection object. Calling this method twice on one
    /// collection adds a second copy of every descriptor. A single-service resolution then returns
    /// the last registration, while resolving IEnumerable of an interface yields two instances. A
    /// null collection makes the first AddTransient call throw ArgumentNullException before
    /// anything is registered.
    /// </summary>
    public static void RegisterServices(Microsoft.Extensions.DependencyInjection.IServiceCollection services) {
      // Every registration in this method uses AddTransient, so the provider creates a new
      // instance of the class each time the interface is resolved or injected. If two classes both
      // take IAccessCheck in their constructors, they receive two separate AccessCheck objects,
      // and field state changed in one is not seen by the other. The discard assignment throws
      // away the IServiceCollection that AddTransient returns for chaining; the descriptor is
      // already in the collection by then.
      _ = services.AddTransient<Interfaces.IAccessCheck, AccessCheck>();
      // Interfaces.ICache here and Interfaces.Gis.ICache further down are separate service types
      // because their namespaces differ, so each keeps its own registration and neither replaces
      // the other. The same holds for every simple name that repeats across namespaces in this
      // method, such as ISearch, ITerminal, ICustomer, IUser and IPriceList.
      _ = services.AddTransient<Interfaces.ICache, Cache>();
      _ = services.AddTransient<Interfaces.ICheckTerminology, CheckTerminology>();
      // The generic form AddTransient<TService, TImplementation> requires the class to be a
      // reference type that implements the interface, so a mismatch is a compile error, not a
      // runtime failure. The compiler cannot check whether the container can satisfy the class's
      // constructor; that is tested only when this service is first resolved.
      _ = services.AddTransient<Interfaces.IConnectionStringOfficeAndTerminologyDataDB, ConnectionStringOfficeAndTerminologyDataDB>();
      _ = services.AddTransient<Interfaces.IDatabaseTools, DatabaseTools>();
      _ = services.AddTransient<Interfaces.IDynamicTerminology, DynamicTerminology>();
      _ = services.AddTransient<Interfaces.IExcelExportSetting, ExcelExportSetting>();
      _ = services.AddTransient<Interfaces.IFormFlow, FormFlow>();
      _ = services.AddTransient<Interfaces.ILogon, Logon>();
      _ = services.AddTransient<Interfaces.IMessageProxyLog, MessageProxyLog>();
      _ = services.AddTransient<Interfaces.IRoutingAttributes, RoutingAttributes>();
      _ = services.AddTransient<Interfaces.IRoutingLog, RoutingLog>();
      _ = services.AddTransient<Interfaces.ISystemTokens, SystemTokens>();

      // The names on these lines are partly qualified. Names such as
      // Interfaces.Accounting.IAccounting and Accounting.Accounting are looked up first in the
      // enclosing Cyritia.Main.Server namespace and then in the namespaces outside it. Moving this
      // class to another namespace could therefore change which types they bind to, or break the
      // build.
      _ = services.AddTransient<Interfaces.Accounting.IAccounting, Accounting.Accounting>();
      _ = services.AddTransient<Interfaces.Accounting.IAccountingCreator, Accounting.AccountingCreator>();
      _ = services.AddTransient<Interfaces.Addresses.IAddress, Addresses.Address>();
      _ = services.AddTransient<Interfaces.Ai.IAi, Ai.Ai>();
      _ = services.AddTransient<Interfaces.Api.IApiKey, Api.ApiKey>();
      _ = services.AddTransient<Interfaces.Api.IPositions, Api.Positions>();
      _ = services.AddTransient<Interfaces.Api.ISearch, Api.Search>();
      _ = services.AddTransient<Interfaces.CustomerExports.ICustomerExport, CustomerExports.CustomerExport>();
      // The order of registrations in this method has no meaning while the service types differ.
      // The provider looks each interface up by type, not by position, so lines can be regrouped
      // or sorted without changing behaviour. Order matters only if the same interface is
      // registered twice; then the later line wins for a single resolution.
      _ = services.AddTransient<Interfaces.Dispatching.IDelivery, Dispatching.Delivery>();
      _ = services.AddTransient<Interfaces.Dispatching.IDispatchV2, Dispatching.DispatchV2>();
      _ = services.AddTransient<Interfaces.Dispatching.IDriverMessage, Dispatching.DriverMessage>();
      _ = services.AddTransient<Interfaces.Dispatching.IDriverWorkingSession, Dispatching.DriverWorkingSession>();
      _ = services.AddTransient<Interfaces.Dispatching.IEmployees, Dispatching.Employees>();
      _ = services.AddTransient<Interfaces.Dispatching.IFerry, Dispatching.Ferry>();
      _ = services.AddTransient<Interfaces.Dispatching.IFilter, Dispatching.Filter>();
      _ = services.AddTransient<Interfaces.Dispatching.IFreeTextMessage, Dispatching.FreeTextMessage>();
      _ = services.AddTransient<Interfaces.Dispatching.IFreeTextMessageGroup, Dispatching.FreeTextMessageGroup>();
      _ = services.AddTransient<Interfaces.Dispatching.IFreeVehicles, Dispatching.FreeVehicles>();
      _ = services.AddTransient<Interfaces.Dispatching.IMap, Dispatching.Map>();
      _ = services.AddTransient<Interfaces.Dispatching.INotifications, Dispatching.Notifications>();
      _ = services.AddTransient<Interfaces.Dispatching.IPackage, Dispatching.Package>();
      _ = services.AddTransient<Interfaces.Dispatching.IPositionLog, Dispatching.PositionLog>();
      _ = services.AddTransient<Interfaces.Dispatching.ISettings, Dispatching.Settings>();
      _ = services.AddTransient<Interfaces.Dispatching.IShipmentChange, Dispatching.ShipmentChange>();
      _ = services.AddTransient<Interfaces.Dispatching.IShipments, Dispatching.Shipments>();
      _ = services.AddTransient<Interfaces.Dispatching.ITerminal, Dispatching.Terminal>();
      _ = services.AddTransient<Interfaces.Dispatching.IUpdateDataTest, Dispatching.UpdateDataTest>();
      _ = services.AddTransient<Interfaces.Dispatching.IUser, Dispatching.User>();
      _ = services.AddTransient<Interfaces.Dispatching.IVehicles, Dispatching.Vehicles>();
      _ = services.AddTransient<Interfaces.Dispatching.IWorkingSession, Dispatching.WorkingSession>();
      _ = services.AddTransient<Interfaces.Dispatching.IWorkingSessions, Dispatching.WorkingSessions>();
      // Transient lifetime also governs disposal. If one of these classes implements IDisposable,
      // an instance resolved inside a scope is disposed when the scope ends. An instance resolved
      // directly from the root provider is kept until the provider itself is disposed.
      _ = services.AddTransient<Interfaces.Economy.IAccount, Economy.Account>();
      _ = services.AddTransient<Interfaces.Economy.IAccountingGroup, Economy.AccountingGroup>();
      _ = services.AddTransient<Interfaces.Economy.IAccountingProject, Economy.AccountingProject>();
      _ = services.AddTransient<Interfaces.Economy.IAccountingRule, Economy.AccountingRule>();
      _ = services.AddTransient<Interfaces.Economy.IAccountingScheme, Economy.AccountingScheme>();
      _ = services.AddTransient<Interfaces.Economy.IAccountsReceivableGroup, Economy.AccountsReceivableGroup>();
      _ = services.AddTransient<Interfaces.Economy.IBankAccount, Economy.BankAccount>();
      _ = services.AddTransient<Interfaces.Economy.IBillAdditionType, Economy.BillAdditionType>();
      _ = services.AddTransient<Interfaces.Economy.ICorrectionCommentType, Economy.CorrectionCommentType>();
      _ = services.AddTransient<Interfaces.Economy.ICurrency, Economy.Currency>();
      _ = services.AddTransient<Interfaces.Economy.IGeoZone, Economy.GeoZone>();
      _ = services.AddTransient<Interfaces.Economy.IGeoZoneCollection, Economy.GeoZoneCollection>();
      _ = services.AddTransient<Interfaces.Economy.IPayment, Economy.Payment>();
      _ = services.AddTransient<Interfaces.Economy.IPaymentImport, Economy.PaymentImport>();
      _ = services.AddTransient<Interfaces.Economy.IPriceAccountingType, Economy.PriceAccountingType>();
      _ = services.AddTransient<Interfaces.Economy.IPriceAddServiceType, Economy.PriceAddServiceType>();
      _ = services.AddTransient<Interfaces.Economy.IPriceCollectionCalculation, Economy.PriceCollectionCalculation>();
      _ = services.AddTransient<Interfaces.Economy.IPriceCountableUnit, Economy.PriceCountableUnit>();
      _ = services.AddTransient<Interfaces.Economy.IPriceExpenseType, Economy.PriceExpenseType>();
      // Economy.IPriceList here and Economy.PriceLists.IPriceList later are different interfaces
      // mapped to different classes. A consumer receives whichever one its constructor parameter
      // type names, so changing a using directive in a consuming file can switch which
      // implementation it gets.
      _ = services.AddTransient<Interfaces.Economy.IPriceList, Economy.PriceList>();
      _ = services.AddTransient<Interfaces.Economy.IPriceServiceType, Economy.PriceServiceType>();
      _ = services.AddTransient<Interfaces.Economy.IPriceVehicleType, Economy.PriceVehicleType>();
      _ = services.AddTransient<Interfaces.Economy.IPriceZone, Economy.PriceZone>();
      _ = services.AddTransient<Interfaces.Economy.IPriceZoneCollection, Economy.PriceZoneCollection>();
      _ = services.AddTransient<Interfaces.Economy.IProductGroup, Economy.ProductGroup>();
      _ = services.AddTransient<Interfaces.Economy.IRegion, Economy.Region>();
      _ = services.AddTransient<Interfaces.Economy.IRuralDistrict, Economy.RuralDistrict>();
      _ = services.AddTransient<Interfaces.Economy.ISalesLedger, Economy.SalesLedger>();
      _ = services.AddTransient<Interfaces.Economy.ISalesLedgerExport, Economy.SalesLedgerExport>();
      _ = services.AddTransient<Interfaces.Economy.ITariff, Economy.Tariff>();
      _ = services.AddTransient<Interfaces.Economy.ITariffCollection, Economy.TariffCollection>();
      _ = services.AddTransient<Interfaces.Economy.ITaxRate, Economy.TaxRate>();
      // PollerService is registered as an ordinary transient service, not as a hosted service. The
      // container constructs it only when something resolves IPollerService, and registering it
      // here does not start it.
      _ = services.AddTransient<Interfaces.FileStorage.IMoveFilesToAnotherFileStorage, FileStorage.MoveFilesToAnotherFileStorage>();
      _ = services.AddTransient<Interfaces.FileStorage.IPollerService, FileStorage.PollerService>();
      // Gis.Cache is mapped to Interfaces.Gis.ICache, not to the top-level ICache. Under these
      // registrations, a constructor that asks for Interfaces.ICache receives a Cache, never a
      // Gis.Cache.
      _ = services.AddTransient<Interfaces.Gis.ICache, Gis.Cache>();
      _ = services.AddTransient<Interfaces.Gis.IItella, Gis.Itella>();
      _ = services.AddTransient<Interfaces.Gis.IStreetData, Gis.StreetData>();
      _ = services.AddTransient<Interfaces.Gis.IVv, Gis.Vv>();
      _ = services.AddTransient<Interfaces.Mobile.IAddressTranslation, Mobile.AddressTranslation>();
      _ = services.AddTransient<Interfaces.Mobile.IMobile, Mobile.Mobile>();
      _ = services.AddTransient<Interfaces.OrderExports.IOrderExport, OrderExports.OrderExport>();
      // Transient lifetime gives a simple count. If two classes both take IOrder and both are
      // resolved in one request, Order is constructed twice, once for each of them. A scoped or
      // singleton lifetime would construct it once and share that instance.
      _ = services.AddTransient<Interfaces.Orders.IAttachments, Orders.Attachments>();
      _ = services.AddTransient<Interfaces.Orders.IAutoDispatch, Orders.AutoDispatch>();
      _ = services.AddTransient<Interfaces.Orders.ICollectionFreightCheck, Orders.CollectionFreightCheck>();
      _ = services.AddTransient<Interfaces.Orders.IConsignmentPicker, Orders.ConsignmentPicker>();
      _ = services.AddTransient<Interfaces.Orders.ICorrection, Orders.Correction>();
      _ = services.AddTransient<Interfaces.Orders.ICreditingCorrection, Orders.CreditingCorrection>();
      _ = services.AddTransient<Interfaces.Orders.IDailyConfirmation, Orders.DailyConfirmation>();
      _ = services.AddTransient<Interfaces.Orders.IFileStorageFiles, Orders.FileStorageFiles>();
      _ = services.AddTransient<Interfaces.Orders.IInternetOrders, Orders.InternetOrders>();
      _ = services.AddTransient<Interfaces.Orders.ILoadCarrier, Orders.LoadCarrier>();
      _ = services.AddTransient<Interfaces.Orders.IObjectSchedule, Orders.ObjectSchedule>();
      _ = services.AddTransient<Interfaces.Orders.IOrder, Orders.Order>();
      _ = services.AddTransient<Interfaces.Orders.IOrderAgreement, Orders.OrderAgreement>();
      _ = services.AddTransient<Interfaces.Orders.IOrderDataStructure, Orders.OrderDataStructure>();
      _ = services.AddTransient<Interfaces.Orders.IPod, Orders.Pod>();
      _ = services.AddTransient<Interfaces.Orders.IResourcePositionSchedule, Orders.ResourcePositionSchedule>();
      _ = services.AddTransient<Interfaces.Orders.IRoute, Orders.Route>();
      _ = services.AddTransient<Interfaces.Orders.IRouteGroup, Orders.RouteGroup>();
      _ = services.AddTransient<Interfaces.Orders.ISearch, Orders.Search>();
      _ = services.AddTransient<Interfaces.Orders.ITerminalPrinting, Orders.TerminalPrinting>();
      _ = services.AddTransient<Interfaces.Orders.ITransferPackages, Orders.TransferPackages>();
      _ = services.AddTransient<Interfaces.Orders.ITrash, Orders.Trash>();
      _ = services.AddTransient<Interfaces.Orders.IUnknownPackages, Orders.UnknownPackages>();
      _ = services.AddTransient<Interfaces.Orders.IWrongLocationLog, Orders.WrongLocationLog>();
      _ = services.AddTransient<Interfaces.OrderService.IOrderService, OrderService.OrderService>();
      _ = services.AddTransient<Interfaces.Prices.IPrice, Prices.Price>();
      _ = services.AddTransient<Interfaces.Registers.IBank, Registers.Bank>();
      _ = services.AddTransient<Interfaces.Registers.IChatGroup, Registers.ChatGroup>();
      _ = services.AddTransient<Interfaces.Registers.IChatGroupMember, Registers.ChatGroupMember>();
      _ = services.AddTransient<Interfaces.Registers.IContainer, Registers.Container>();
      _ = services.AddTransient<Interfaces.Registers.IContainerType, Registers.ContainerType>();
      _ = services.AddTransient<Interfaces.Registers.ICountry, Registers.Country>();
      // Registers.ICustomer, Registers.Customers.ICustomer and Web.Resource.ICustomer are three
      // separate service types with three separate classes. The nested Customers namespace does
      // not override or extend the registration on this line.
      _ = services.AddTransient<Interfaces.Registers.ICustomer, Registers.Customer>();
      _ = services.AddTransient<Interfaces.Registers.ICustomerProject, Registers.CustomerProject>();
      _ = services.AddTransient<Interfaces.Registers.ICustomerProjectNumber, Registers.CustomerProjectNumber>();
      _ = services.AddTransient<Interfaces.Registers.ICustomerReference, Registers.CustomerReference>();
      _ = services.AddTransient<Interfaces.Registers.IDeliveryCreateType, Registers.DeliveryCreateType>();
      _ = services.AddTransient<Interfaces.Registers.IEmployee, Registers.Employee>();
      _ = services.AddTransient<Interfaces.Registers.IFerryDeparture, Registers.FerryDeparture>();
      _ = services.AddTransient<Interfaces.Registers.IFuel, Registers.Fuel>();
      _ = services.AddTransient<Interfaces.Registers.IGeoLocation, Registers.GeoLocation>();
      _ = services.AddTransient<Interfaces.Registers.IHoliday, Registers.Holiday>();
      _ = services.AddTransient<Interfaces.Registers.IHub, Registers.Hub>();
      _ = services.AddTransient<Interfaces.Registers.IImage, Registers.Image>();
      _ = services.AddTransient<Interfaces.Registers.IInterCompanyCode, Registers.InterCompanyCode>();
      _ = services.AddTransient<Interfaces.Registers.ILink, Registers.Link>();
      _ = services.AddTransient<Interfaces.Registers.ILooseItemType, Registers.LooseItemType>();
      _ = services.AddTransient<Interfaces.Registers.IMaterialSite, Registers.MaterialSite>();
      _ = services.AddTransient<Interfaces.Registers.INotificationPreference, Registers.NotificationPreference>();
      _ = services.AddTransient<Interfaces.Registers.IProduct, Registers.Product>();
      _ = services.AddTransient<Interfaces.Registers.IRegisterAttachment, Registers.RegisterAttachment>();
      _ = services.AddTransient<Interfaces.Registers.IResourcePricingSetting, Registers.ResourcePricingSetting>();
      _ = services.AddTransient<Interfaces.Registers.IRoadTollGrouping, Registers.RoadTollGrouping>();
      _ = services.AddTransient<Interfaces.Registers.ISubcontractor, Registers.Subcontractor>();
      _ = services.AddTransient<Interfaces.Registers.ISupplier, Registers.Supplier>();
      _ = services.AddTransient<Interfaces.Registers.ISupplierReference, Registers.SupplierReference>();
      _ = services.AddTransient<Interfaces.Registers.ITerminalPrintingPlace, Registers.TerminalPrintingPlace>();
      _ = services.AddTransient<Interfaces.Registers.ITrail, Registers.Trail>();
      _ = services.AddTransient<Interfaces.Registers.IVehicle, Registers.Vehicle>();
      _ = services.AddTransient<Interfaces.Registers.IVehicleType, Registers.VehicleType>();
      _ = services.AddTransient<Interfaces.Reports.IReport, Reports.Report>();
      _ = services.AddTransient<Interfaces.Reports.ITextReport, Reports.TextReport>();

      // The Settings block follows the same pattern. Each setting class is created fresh on every
      // resolution, so data one instance holds in its fields is not kept by the container for the
      // next consumer. Any reuse across calls would have to come from the class's own code.
      _ = services.AddTransient<Interfaces.Settings.IAddressSetting, Settings.AddressSetting>();
      _ = services.AddTransient<Interfaces.Settings.IApiAccess, Settings.ApiAccess>();
      _ = services.AddTransient<Interfaces.Settings.IBinaryProgramInstallation, Settings.BinaryProgramInstallation>();
      _ = services.AddTransient<Interfaces.Settings.ICapacityType, Settings.CapacityType>();
      _ = services.AddTransient<Interfaces.Settings.ICityDistance, Settings.CityDistance>();
      _ = services.AddTransient<Interfaces.Settings.IConsignmentType, Settings.ConsignmentType>();
      _ = services.AddTransient<Interfaces.Settings.ICustomerImportSetting, Settings.CustomerImportSetting>();
      _ = services.AddTransient<Interfaces.Settings.IDamageEvent, Settings.DamageEvent>();
      _ = services.AddTransient<Interfaces.Settings.IDamageEventReason, Settings.DamageEventReason>();
      _ = services.AddTransient<Interfaces.Settings.IDamageReason, Settings.DamageReason>();
      _ = services.AddTransient<Interfaces.Settings.IDamageType, Settings.DamageType>();
      _ = services.AddTransient<Interfaces.Settings.IDamageTypeEvent, Settings.DamageTypeEvent>();
      _ = services.AddTransient<Interfaces.Settings.IDangerousGoodsSetting, Settings.DangerousGoodsSetting>();
      _ = services.AddTransient<Interfaces.Settings.IDataMaskActions, Settings.DataMaskActions>();
      _ = services.AddTransient<Interfaces.Settings.IDeliveryOption, Settings.DeliveryOption>();
      _ = services.AddTransient<Interfaces.Settings.IFileStorage, Settings.FileStorage>();
      _ = services.AddTransient<Interfaces.Settings.IFileStorageFileType, Settings.FileStorageFileType>();
      _ = services.AddTransient<Interfaces.Settings.IFormSetting, Settings.FormSetting>();
      _ = services.AddTransient<Interfaces.Settings.IHomeDeliverySetting, Settings.HomeDeliverySetting>();
      _ = services.AddTransient<Interfaces.Settings.IInternetOrderSetting, Settings.InternetOrderSetting>();
      _ = services.AddTransient<Interfaces.Settings.IMailSearch, Settings.MailSearch>();
      _ = services.AddTransient<Interfaces.Settings.IMobileAppDesign, Settings.MobileAppDesign>();
      _ = services.AddTransient<Interfaces.Settings.IMobileDataSetting, Settings.MobileDataSetting>();
      _ = services.AddTransient<Interfaces.Settings.IMobileDeviceType, Settings.MobileDeviceType>();
      _ = services.AddTransient<Interfaces.Settings.IOCRNumberType, Settings.OCRNumberType>();
      _ = services.AddTransient<Interfaces.Settings.IOfficeWPF, Settings.OfficeWPF>();
      _ = services.AddTransient<Interfaces.Settings.IOrderCheckSetting, Settings.OrderCheckSetting>();
      _ = services.AddTransient<Interfaces.Settings.IOrderCombinationType, Settings.OrderCombinationType>();
      _ = services.AddTransient<Interfaces.Settings.IPackageIdCalculation, Settings.PackageIdCalculation>();
      _ = services.AddTransient<Interfaces.Settings.IPackageIdExtension, Settings.PackageIdExtension>();
      _ = services.AddTransient<Interfaces.Settings.IPackageSetting, Settings.PackageSetting>();
      _ = services.AddTransient<Interfaces.Settings.IPODEditorSetting, Settings.PODEditorSetting>();
      _ = services.AddTransient<Interfaces.Settings.IPODSetting, Settings.PODSetting>();
      _ = services.AddTransient<Interfaces.Settings.IPriceItemSetting, Settings.PriceItemSetting>();
      _ = services.AddTransient<Interfaces.Settings.IProofOfDeliveryTimeLimit, Settings.ProofOfDeliveryTimeLimit>();
      _ = services.AddTransient<Interfaces.Settings.IProofOfDeliveryType, Settings.ProofOfDeliveryType>();
      _ = services.AddTransient<Interfaces.Settings.IQuerySetSettings, Settings.QuerySetSettings>();
      _ = services.AddTransient<Interfaces.Settings.IQuerySetting, Settings.QuerySetting>();
      _ = services.AddTransient<Interfaces.Settings.IRefreshTokenIntegration, Settings.RefreshTokenIntegration>();
      _ = services.AddTransient<Interfaces.Settings.IResourcePriceAccess, Settings.ResourcePriceAccess>();
      _ = services.AddTransient<Interfaces.Settings.IRouteOptimizerSetting, Settings.RouteOptimizerSetting>();
      _ = services.AddTransient<Interfaces.Settings.IScheduleSetting, Settings.ScheduleSetting>();
      _ = services.AddTransient<Interfaces.Settings.IServiceTimeGroup, Settings.ServiceTimeGroup>();
      _ = services.AddTransient<Interfaces.Settings.IShipmentChangeElement, Settings.ShipmentChangeElement>();
      _ = services.AddTransient<Interfaces.Settings.IShipmentType, Settings.ShipmentType>();
      _ = services.AddTransient<Interfaces.Settings.ISystemSettings, Settings.SystemSettings>();
      _ = services.AddTransient<Interfaces.Settings.ITerminology, Settings.Terminology>();
      _ = services.AddTransient<Interfaces.Settings.ITimeFailureReason, Settings.TimeFailureReason>();
      // This line registers a type from the Registers namespace among the Settings entries. Lookup
      // is by type, so its position among these lines has no effect on resolution.
      _ = services.AddTransient<Interfaces.Registers.ITripCostGroup, Registers.TripCostGroup>();
      _ = services.AddTransient<Interfaces.Settings.ITripStatus, Settings.TripStatus>();
      _ = services.AddTransient<Interfaces.Settings.IUserOfficeSetting, Settings.UserOfficeSetting>();
      _ = services.AddTransient<Interfaces.Settings.IWebStyleSheet, Settings.WebStyleSheet>();
      _ = services.AddTransient<Interfaces.Settings.IWorkType, Settings.WorkType>();
      _ = services.AddTransient<Interfaces.Settings.IZoneDirectionCode, Settings.ZoneDirectionCode>();

      _ = services.AddTransient<Interfaces.Statistics.IApi, Statistics.Api>();
      _ = services.AddTransient<Interfaces.Statistics.IStatistic, Statistics.Statistic>();
      _ = services.AddTransient<Interfaces.Statistics.IStatisticsInputControl, Statistics.StatisticsInputControl>();
      _ = services.AddTransient<Interfaces.Statistics.IStatisticsQuery, Statistics.StatisticsQuery>();
      _ = services.AddTransient<Interfaces.Terminal.ITerminal, Terminal.Terminal>();
      // The Update classes are also created per resolution. This method only makes them resolvable
      // and does not run any of them.
      _ = services.AddTransient<Interfaces.Update.IInstallationTool, Update.InstallationTool>();
      _ = services.AddTransient<Interfaces.Update.IMainService, Update.MainService>();
      _ = services.AddTransient<Interfaces.Update.ISatellite, Update.Satellite>();

      // From here on the registrations go one namespace level deeper, but nothing else changes.
      // The same rule applies to both the interface name and the class name on each line: look in
      // the enclosing namespace first, then outward.
      _ = services.AddTransient<Interfaces.Dispatching.LogData.ILogData, Dispatching.LogData.LogData>();
      _ = services.AddTransient<Interfaces.Dispatching.ShipmentLists.IAccess, Dispatching.ShipmentLists.Access>();
      // EconomicUnit1 to EconomicUnit5 are five separate interface–class pairs, not several
      // implementations of one interface. Resolving IEnumerable<IEconomicUnit1> returns only the
      // class registered on this line; the other four are reached through their own interfaces.
      _ = services.AddTransient<Interfaces.Economy.EconomicUnit.IEconomicUnit1, Economy.EconomicUnit.EconomicUnit1>();
      _ = services.AddTransient<Interfaces.Economy.EconomicUnit.IEconomicUnit2, Economy.EconomicUnit.EconomicUnit2>();
      _ = services.AddTransient<Interfaces.Economy.EconomicUnit.IEconomicUnit3, Economy.EconomicUnit.EconomicUnit3>();
      _ = services.AddTransient<Interfaces.Economy.EconomicUnit.IEconomicUnit4, Economy.EconomicUnit.EconomicUnit4>();
      _ = services.AddTransient<Interfaces.Economy.EconomicUnit.IEconomicUnit5, Economy.EconomicUnit.EconomicUnit5>();
      // When a class here depends on another interface registered in this method, the container
      // builds the whole dependency chain recursively at resolution time. A cycle between two
      // constructors makes resolution throw InvalidOperationException instead of looping.
      _ = services.AddTransient<Interfaces.Economy.Invoices.IAutomaticPayment, Economy.Invoices.AutomaticPayment>();
      _ = services.AddTransient<Interfaces.Economy.Invoices.ICorrectionInvoice, Economy.Invoices.CorrectionInvoice>();
      _ = services.AddTransient<Interfaces.Economy.Invoices.ICurrencyExtraGroup, Economy.Invoices.CurrencyExtraGroup>();
      _ = services.AddTransient<Interfaces.Economy.Invoices.ICustomerInvoiceInterval, Economy.Invoices.CustomerInvoiceInterval>();
      _ = services.AddTransient<Interfaces.Economy.Invoices.IFuelExtraGroup, Economy.Invoices.FuelExtraGroup>();
      _ = services.AddTransient<Interfaces.Economy.Invoices.IInterestInvoice, Economy.Invoices.InterestInvoice>();
      _ = services.AddTransient<Interfaces.Economy.Invoices.IInvoice, Economy.Invoices.Invoice>();
      _ = services.AddTransient<Interfaces.Economy.Invoices.IInvoiceArchive, Economy.Invoices.InvoiceArchive>();
      _ = services.AddTransient<Interfaces.Economy.Invoices.IInvoiceCorrectionLimit, Economy.Invoices.InvoiceCorrectionLimit>();
      // Transient dependency chains multiply construction work. A class with three transient
      // dependencies, none of which have dependencies of their own, costs four constructions per
      // resolution, so resolving it ten times builds forty objects.
      _ = services.AddTransient<Interfaces.Economy.Invoices.IInvoiceCreator, Economy.Invoices.InvoiceCreator>();
      _ = services.AddTransient<Interfaces.Economy.Invoices.IInvoiceInformation, Economy.Invoices.InvoiceInformation>();
      _ = services.AddTransient<Interfaces.Economy.Invoices.IInvoiceInterestRate, Economy.Invoices.InvoiceInterestRate>();
      _ = services.AddTransient<Interfaces.Economy.Invoices.IInvoiceItem, Economy.Invoices.InvoiceItem>();
      _ = services.AddTransient<Interfaces.Economy.Invoices.IInvoiceNumberSeries, Economy.Invoices.InvoiceNumberSeries>();
      _ = services.AddTransient<Interfaces.Economy.Invoices.IInvoicePaymentCondition, Economy.Invoices.InvoicePaymentCondition>();
      _ = services.AddTransient<Interfaces.Economy.Invoices.IInvoicePeriod, Economy.Invoices.InvoicePeriod>();
      _ = services.AddTransient<Interfaces.Economy.Invoices.IInvoicePeriodType, Economy.Invoices.InvoicePeriodType>();
      _ = services.AddTransient<Interfaces.Economy.Invoices.IInvoiceReminder, Economy.Invoices.InvoiceReminder>();
      _ = services.AddTransient<Interfaces.Economy.Invoices.IInvoiceSummary, Economy.Invoices.InvoiceSummary>();
      _ = services.AddTransient<Interfaces.Economy.Invoices.IInvoiceTemplateScheme, Economy.Invoices.InvoiceTemplateScheme>();
      _ = services.AddTransient<Interfaces.Economy.Invoices.IManualInvoice, Economy.Invoices.ManualInvoice>();
      _ = services.AddTransient<Interfaces.Economy.Invoices.IRecalculateInvoicePrices, Economy.Invoices.RecalculateInvoicePrices>();
      _ = services.AddTransient<Interfaces.Economy.PriceLists.IAdjustPrices, Economy.PriceLists.AdjustPrices>();
      _ = services.AddTransient<Interfaces.Economy.PriceLists.IMatrixPrice, Economy.PriceLists.MatrixPrice>();
      _ = services.AddTransient<Interfaces.Economy.PriceLists.IPriceDiscount, Economy.PriceLists.PriceDiscount>();
      _ = services.AddTransient<Interfaces.Economy.PriceLists.IPriceDiscountForCustomer, Economy.PriceLists.PriceDiscountForCustomer>();
      _ = services.AddTransient<Interfaces.Economy.PriceLists.IPriceDiscountForGroup, Economy.PriceLists.PriceDiscountForGroup>();
      _ = services.AddTransient<Interfaces.Economy.PriceLists.IPriceList, Economy.PriceLists.PriceList>();
      _ = services.AddTransient<Interfaces.Economy.PriceLists.IServiceList, Economy.PriceLists.ServiceList>();
      _ = services.AddTransient<Interfaces.Economy.Salaries.IAgreement, Economy.Salaries.Agreement>();
      _ = services.AddTransient<Interfaces.Economy.Salaries.ISalary, Economy.Salaries.Salary>();
      // SupplierBills.IBillAddition and Economy.IBillAdditionType are separate types. The import
      // and predefined variants each have their own interface and registration rather than sharing
      // one.
      _ = services.AddTransient<Interfaces.Economy.SupplierBills.IBillAddition, Economy.SupplierBills.BillAddition>();
      _ = services.AddTransient<Interfaces.Economy.SupplierBills.IBillAdditionImport, Economy.SupplierBills.BillAdditionImport>();
      _ = services.AddTransient<Interfaces.Economy.SupplierBills.IExternalCredit, Economy.SupplierBills.ExternalCredit>();
      _ = services.AddTransient<Interfaces.Economy.SupplierBills.IPeriodSummary, Economy.SupplierBills.PeriodSummary>();
      _ = services.AddTransient<Interfaces.Economy.SupplierBills.IPredefinedBillAddition, Economy.SupplierBills.PredefinedBillAddition>();
      _ = services.AddTransient<Interfaces.Economy.SupplierBills.IResourceCrediting, Economy.SupplierBills.ResourceCrediting>();
      _ = services.AddTransient<Interfaces.Economy.SupplierBills.IResourceLoan, Economy.SupplierBills.ResourceLoan>();
      _ = services.AddTransient<Interfaces.Economy.SupplierBills.ISupplierBill, Economy.SupplierBills.SupplierBill>();
      _ = services.AddTransient<Interfaces.Economy.SupplierBills.ISupplierBillInterval, Economy.SupplierBills.SupplierBillInterval>();
      _ = services.AddTransient<Interfaces.Economy.SupplierBills.ISupplierBillPeriodType, Economy.SupplierBills.SupplierBillPeriodType>();
      _ = services.AddTransient<Interfaces.Orders.DriverSummaries.IDriverSummary, Orders.DriverSummaries.DriverSummary>();
      _ = services.AddTransient<Interfaces.Orders.OrderCheck.IOrderCheck, Orders.OrderCheck.OrderCheck>();
      _ = services.AddTransient<Interfaces.Orders.OrderCheck.IOrderCheckSettingSearches, Orders.OrderCheck.OrderCheckSettingSearches>();
      _ = services.AddTransient<Interfaces.Orders.OrderCheck.IOrderCheckSettingSearchesSelections, Orders.OrderCheck.OrderCheckSettingSearchesSelections>();
      _ = services.AddTransient<Interfaces.Registers.Customers.ICostPool, Registers.Customers.CostPool>();
      _ = services.AddTransient<Interfaces.Registers.Customers.ICustomer, Registers.Customers.Customer>();
      _ = services.AddTransient<Interfaces.Registers.Customers.ICustomerCategory, Registers.Customers.CustomerCategory>();
      _ = services.AddTransient<Interfaces.Registers.Customers.IStatisticalCustomer, Registers.Customers.StatisticalCustomer>();
      _ = services.AddTransient<Interfaces.Registers.Customers.ITerminal, Registers.Customers.Terminal>();
      _ = services.AddTransient<Interfaces.Registers.Employees.IEmployeeProgressiveTax, Registers.Employees.EmployeeProgressiveTax>();
      _ = services.AddTransient<Interfaces.Registers.Employees.IEmployeeSchedule, Registers.Employees.EmployeeSchedule>();
      // The Reports.Queries interfaces IInvoice, IInvoiceSummary, ISalary and IDriverSummary share
      // simple names with Economy and Orders interfaces but are separate service types. These
      // registrations add to the earlier ones rather than replacing them.
      _ = services.AddTransient<Interfaces.Reports.Queries.ICreditNote, Reports.Queries.CreditNote>();
      _ = services.AddTransient<Interfaces.Reports.Queries.IDriverSummary, Reports.Queries.DriverSummary>();
      _ = services.AddTransient<Interfaces.Reports.Queries.IInvoice, Reports.Queries.Invoice>();
      _ = services.AddTransient<Interfaces.Reports.Queries.IInvoiceSummary, Reports.Queries.InvoiceSummary>();
      _ = services.AddTransient<Interfaces.Reports.Queries.ISalary, Reports.Queries.Salary>();
      // These Access classes are transient like the rest. A consumer that holds an IAccessManager
      // keeps that same instance for its own lifetime, while a consumer resolved separately gets
      // another. A transient held by a singleton therefore lives as long as that singleton.
      _ = services.AddTransient<Interfaces.Settings.Access.IAccessManager, Settings.Access.AccessManager>();
      _ = services.AddTransient<Interfaces.Settings.Access.IUser, Settings.Access.User>();
      _ = services.AddTransient<Interfaces.Settings.Access.IUserGroup, Settings.Access.UserGroup>();
      _ = services.AddTransient<Interfaces.Settings.AddressImport.IImporter, Settings.AddressImport.Importer>();
      _ = services.AddTransient<Interfaces.Settings.DispatchSettings.IStateWindowGroup, Settings.DispatchSettings.StateWindowGroup>();
      _ = services.AddTransient<Interfaces.Settings.EdiSettings.IExternalDataCustomer, Settings.EdiSettings.ExternalDataCustomer>();
      _ = services.AddTransient<Interfaces.Settings.EdiSettings.IExternalDataFormat, Settings.EdiSettings.ExternalDataFormat>();
      _ = services.AddTransient<Interfaces.Settings.EdiSettings.IExternalDataFormatTextField, Settings.EdiSettings.ExternalDataFormatTextField>();
      _ = services.AddTransient<Interfaces.Settings.EdiSettings.IExternalDataLog, Settings.EdiSettings.ExternalDataLog>();
      _ = services.AddTransient<Interfaces.Settings.EdiSettings.IExternalDataStatusCheck, Settings.EdiSettings.ExternalDataStatusCheck>();
      _ = services.AddTransient<Interfaces.Settings.EdiSettings.IExternalDataTransfer, Settings.EdiSettings.ExternalDataTransfer>();
      _ = services.AddTransient<Interfaces.Settings.EdiSettings.IExternalDataTransport, Settings.EdiSettings.ExternalDataTransport>();
      _ = services.AddTransient<Interfaces.Settings.EdiSettings.IOrderAgreement, Settings.EdiSettings.OrderAgreement>();
      _ = services.AddTransient<Interfaces.Settings.LifeCycles.IDeliveryLifeCycleGroup, Settings.LifeCycles.DeliveryLifeCycleGroup>();
      _ = services.AddTransient<Interfaces.Settings.LifeCycles.IStatus, Settings.LifeCycles.Status>();
      _ = services.AddTransient<Interfaces.Settings.Messages.IMessageGroup, Settings.Messages.MessageGroup>();
      _ = services.AddTransient<Interfaces.Settings.OrderSettings.IOrderEntrySetting, Settings.OrderSettings.OrderEntrySetting>();
      _ = services.AddTransient<Interfaces.Settings.OrderSettings.IOrderRule, Settings.OrderSettings.OrderRule>();
      _ = services.AddTransient<Interfaces.Settings.OrderSettings.IOrderSetting, Settings.OrderSettings.OrderSetting>();
      // The three WeightCalculation registrations are independent. Resolving IWeightCalculation
      // brings in the rule sets only if WeightCalculation's own constructor asks for them.
      _ = services.AddTransient<Interfaces.Settings.WeightCalculation.ILengthRuleSet, Settings.WeightCalculation.LengthRuleSet>();
      _ = services.AddTransient<Interfaces.Settings.WeightCalculation.IRoundingRuleSet, Settings.WeightCalculation.RoundingRuleSet>();
      _ = services.AddTransient<Interfaces.Settings.WeightCalculation.IWeightCalculation, Settings.WeightCalculation.WeightCalculation>();
      // IDelivery, IInvoice, IOrder, ISettings and IMap under Web.Customer repeat simple names
      // from the Dispatching, Economy and Orders namespaces. Each is its own service type here.
      _ = services.AddTransient<Interfaces.Web.Customer.ICustomerReference, Web.Customer.CustomerReference>();
      _ = services.AddTransient<Interfaces.Web.Customer.IDelivery, Web.Customer.Delivery>();
      _ = services.AddTransient<Interfaces.Web.Customer.IDocuments, Web.Customer.Documents>();
      _ = services.AddTransient<Interfaces.Web.Customer.IInternetFrequentAddress, Web.Customer.InternetFrequentAddress>();
      _ = services.AddTransient<Interfaces.Web.Customer.IInvoice, Web.Customer.Invoice>();
      _ = services.AddTransient<Interfaces.Web.Customer.ILogin, Web.Customer.Login>();
      _ = services.AddTransient<Interfaces.Web.Customer.IMap, Web.Customer.Map>();
      _ = services.AddTransient<Interfaces.Web.Customer.IOrder, Web.Customer.Order>();
      _ = services.AddTransient<Interfaces.Web.Customer.IProofOfDelivery, Web.Customer.ProofOfDelivery>();
      _ = services.AddTransient<Interfaces.Web.Customer.ISettings, Web.Customer.Settings>();
      // Web.Driver, Web.Subcontractor, Web.Supplier, Web.Terminal and Web.Vehicle each have their
      // own IShipment interface and Shipment class. These are five separate registrations that do
      // not override each other.
      _ = services.AddTransient<Interfaces.Web.Driver.IShipment, Web.Driver.Shipment>();
      _ = services.AddTransient<Interfaces.Web.Filter.IWebFilter, Web.Filter.WebFilter>();
      _ = services.AddTransient<Interfaces.Web.Login.ILogin, Web.Login.Login>();
      // The comparer is registered as transient too, so each consumer gets its own instance. This
      // makes a difference only if the class keeps state between comparisons.
      _ = services.AddTransient<Interfaces.Web.Login.IReadOnlyMemoryByteComparer, Web.Login.ReadOnlyMemoryByteComparer>();
      _ = services.AddTransient<Interfaces.Web.New.ITT, Web.New.TT>();
      _ = services.AddTransient<Interfaces.Web.Resource.ICustomer, Web.Resource.Customer>();
      _ = services.AddTransient<Interfaces.Web.Resource.IProofOfDelivery, Web.Resource.ProofOfDelivery>();
      _ = services.AddTransient<Interfaces.Web.Resource.IShipmentSearch, Web.Resource.ShipmentSearch>();
      _ = services.AddTransient<Interfaces.Web.Subcontractor.IShipment, Web.Subcontractor.Shipment>();
      _ = services.AddTransient<Interfaces.Web.Subcontractor.ISubcontractorBills, Web.Subcontractor.SubcontractorBills>();
      _ = services.AddTransient<Interfaces.Web.Supplier.IShipment, Web.Supplier.Shipment>();
      _ = services.AddTransient<Interfaces.Web.Supplier.ISupplierBills, Web.Supplier.SupplierBills>();
      _ = services.AddTransient<Interfaces.Web.Terminal.IShipment, Web.Terminal.Shipment>();
      _ = services.AddTransient<Interfaces.Web.Terminal.IStatistics, Web.Terminal.Statistics>();
      _ = services.AddTransient<Interfaces.Web.Vehicle.IShipment, Web.Vehicle.Shipment>();

      // The deepest registrations, three namespace levels below Interfaces, follow the same
      // pattern of one interface to one class. For example,
      // Economy.Invoices.Exports.IInvoiceExport binds to the class of the same name under
      // Economy.Invoices.Exports.
      _ = services.AddTransient<Interfaces.Economy.Invoices.Exports.IInvoiceExport, Economy.Invoices.Exports.InvoiceExport>();
      _ = services.AddTransient<Interfaces.Economy.Invoices.Exports.IInvoiceExportCollectionSetting, Economy.Invoices.Exports.InvoiceExportCollectionSetting>();
      _ = services.AddTransient<Interfaces.Economy.Invoices.Exports.IInvoiceExportLog, Economy.Invoices.Exports.InvoiceExportLog>();
      _ = services.AddTransient<Interfaces.Economy.Invoices.Exports.IInvoicePeriodExport, Economy.Invoices.Exports.InvoicePeriodExport>();
      _ = services.AddTransient<Interfaces.Economy.Invoices.InvoiceAdminFees.IInvoiceAdminFeeGroup, Economy.Invoices.InvoiceAdminFees.InvoiceAdminFeeGroup>();
      _ = services.AddTransient<Interfaces.Economy.SupplierBills.Exports.ISupplierBillExport, Economy.SupplierBills.Exports.SupplierBillExport>();
      _ = services.AddTransient<Interfaces.Economy.SupplierBills.Exports.ISupplierBillExportCollectionSetting, Economy.SupplierBills.Exports.SupplierBillExportCollectionSetting>();
      _ = services.AddTransient<Interfaces.Economy.SupplierBills.Exports.ISupplierBillPeriodExport, Economy.SupplierBills.Exports.SupplierBillPeriodExport>();
      // This is the last registration. Once the method returns, the caller can build the provider,
      // and any interface not listed here must be registered before a class that needs it is
      // resolved.
      _ = services.AddTransient<Interfaces.Economy.SupplierBills.Exports.ISupplierBillSummaryExport, Economy.SupplierBills.Exports.SupplierBillSummaryExport>();
    }
  }
}
