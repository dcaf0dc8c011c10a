using Accounting = Cyritia.Main.ServerProxy.Accounting;
using Accounting1 = Cyritia.Main.ServerProxy.Accounting;
using Addresses = Cyritia.Main.ServerProxy.Addresses;
using Ai = Cyritia.Main.ServerProxy.Ai;
using Api = Cyritia.Main.ServerProxy.Api;
using Api1 = Cyritia.Main.ServerProxy.Api;
using Api2 = Cyritia.Main.ServerProxy.Api;
using CustomerExports = Cyritia.Main.ServerProxy.CustomerExports;
using Dispatching = Cyritia.Main.ServerProxy.Dispatching;
using Dispatching1 = Cyritia.Main.ServerProxy.Dispatching;
using Dispatching2 = Cyritia.Main.ServerProxy.Dispatching;
using Dispatching3 = Cyritia.Main.ServerProxy.Dispatching;
using Dispatching4 = Cyritia.Main.ServerProxy.Dispatching;
using Dispatching5 = Cyritia.Main.ServerProxy.Dispatching;
using Dispatching6 = Cyritia.Main.ServerProxy.Dispatching;
using Dispatching7 = Cyritia.Main.ServerProxy.Dispatching;
using Dispatching8 = Cyritia.Main.ServerProxy.Dispatching;
using Dispatching9 = Cyritia.Main.ServerProxy.Dispatching;
using Dispatching10 = Cyritia.Main.ServerProxy.Dispatching;
using Dispatching11 = Cyritia.Main.ServerProxy.Dispatching;
using Dispatching12 = Cyritia.Main.ServerProxy.Dispatching;
using Dispatching13 = Cyritia.Main.ServerProxy.Dispatching;
using Dispatching14 = Cyritia.Main.ServerProxy.Dispatching;
using Dispatching15 = Cyritia.Main.ServerProxy.Dispatching;
using Dispatching16 = Cyritia.Main.ServerProxy.Dispatching;
using Dispatching17 = Cyritia.Main.ServerProxy.Dispatching;
using Dispatching18 = Cyritia.Main.ServerProxy.Dispatching;
using Dispatching19 = Cyritia.Main.ServerProxy.Dispatching;
using Dispatching20 = Cyritia.Main.ServerProxy.Dispatching;
using Dispatching21 = Cyritia.Main.ServerProxy.Dispatching;
using Dispatching22 = Cyritia.Main.ServerProxy.Dispatching;
using Economy = Cyritia.Main.ServerProxy.Economy;
using Economy1 = Cyritia.Main.ServerProxy.Economy;
using Economy2 = Cyritia.Main.ServerProxy.Economy;
using Economy3 = Cyritia.Main.ServerProxy.Economy;
using Economy4 = Cyritia.Main.ServerProxy.Economy;
using Economy5 = Cyritia.Main.ServerProxy.Economy;
using Economy6 = Cyritia.Main.ServerProxy.Economy;
using Economy7 = Cyritia.Main.ServerProxy.Economy;
using Economy8 = Cyritia.Main.ServerProxy.Economy;
using Economy9 = Cyritia.Main.ServerProxy.Economy;
using Economy10 = Cyritia.Main.ServerProxy.Economy;
using Economy11 = Cyritia.Main.ServerProxy.Economy;
using Economy12 = Cyritia.Main.ServerProxy.Economy;
using Economy13 = Cyritia.Main.ServerProxy.Economy;
using Economy14 = Cyritia.Main.ServerProxy.Economy;
using Economy15 = Cyritia.Main.ServerProxy.Economy;
using Economy16 = Cyritia.Main.ServerProxy.Economy;
using Economy17 = Cyritia.Main.ServerProxy.Economy;
using Economy18 = Cyritia.Main.ServerProxy.Economy;
using Economy19 = Cyritia.Main.ServerProxy.Economy;
using Economy20 = Cyritia.Main.ServerProxy.Economy;
using Economy21 = Cyritia.Main.ServerProxy.Economy;
using Economy22 = Cyritia.Main.ServerProxy.Economy;
using Economy23 = Cyritia.Main.ServerProxy.Economy;
using FileStorage = Cyritia.Main.ServerProxy.FileStorage;
using FileStorage1 = Cyritia.Main.ServerProxy.FileStorage;
using Gis = Cyritia.Main.ServerProxy.Gis;
using Gis1 = Cyritia.Main.ServerProxy.Gis;
using Gis2 = Cyritia.Main.ServerProxy.Gis;
using Gis3 = Cyritia.Main.ServerProxy.Gis;
using Mobile = Cyritia.Main.ServerProxy.Mobile;
using Mobile1 = Cyritia.Main.ServerProxy.Mobile;
using OrderExports = Cyritia.Main.ServerProxy.OrderExports;
using Orders = Cyritia.Main.ServerProxy.Orders;
using Orders1 = Cyritia.Main.ServerProxy.Orders;
using Orders2 = Cyritia.Main.ServerProxy.Orders;
using Orders3 = Cyritia.Main.ServerProxy.Orders;
using Orders4 = Cyritia.Main.ServerProxy.Orders;
using Orders5 = Cyritia.Main.ServerProxy.Orders;
using Orders6 = Cyritia.Main.ServerProxy.Orders;
using Orders7 = Cyritia.Main.ServerProxy.Orders;
using Orders8 = Cyritia.Main.ServerProxy.Orders;
using Orders9 = Cyritia.Main.ServerProxy.Orders;
using Orders10 = Cyritia.Main.ServerProxy.Orders;
using Orders11 = Cyritia.Main.ServerProxy.Orders;
using Orders12 = Cyritia.Main.ServerProxy.Orders;
using Orders13 = Cyritia.Main.ServerProxy.Orders;
using Orders14 = Cyritia.Main.ServerProxy.Orders;
using Orders15 = Cyritia.Main.ServerProxy.Orders;
using Orders16 = Cyritia.Main.ServerProxy.Orders;
using Orders17 = Cyritia.Main.ServerProxy.Orders;
using Orders18 = Cyritia.Main.ServerProxy.Orders;
using Orders19 = Cyritia.Main.ServerProxy.Orders;
using Orders20 = Cyritia.Main.ServerProxy.Orders;
using Orders21 = Cyritia.Main.ServerProxy.Orders;
using Orders22 = Cyritia.Main.ServerProxy.Orders;
using Orders23 = Cyritia.Main.ServerProxy.Orders;
using Orders24 = Cyritia.Main.ServerProxy.Orders;
using Orders25 = Cyritia.Main.ServerProxy.Orders;
using Orders26 = Cyritia.Main.ServerProxy.Orders;
using Orders27 = Cyritia.Main.ServerProxy.Orders;
using Orders28 = Cyritia.Main.ServerProxy.Orders;
using OrderService = Cyritia.Main.ServerProxy.OrderService;
using Prices = Cyritia.Main.ServerProxy.Prices;
using Registers = Cyritia.Main.ServerProxy.Registers;
using Registers1 = Cyritia.Main.ServerProxy.Registers;
using Registers2 = Cyritia.Main.ServerProxy.Registers;
using Registers3 = Cyritia.Main.ServerProxy.Registers;
using Registers4 = Cyritia.Main.ServerProxy.Registers;
using Registers5 = Cyritia.Main.ServerProxy.Registers;
using Registers6 = Cyritia.Main.ServerProxy.Registers;
using Registers7 = Cyritia.Main.ServerProxy.Registers;
using Registers8 = Cyritia.Main.ServerProxy.Registers;
using Registers9 = Cyritia.Main.ServerProxy.Registers;
using Registers10 = Cyritia.Main.ServerProxy.Registers;
using Registers11 = Cyritia.Main.ServerProxy.Registers;
using Registers12 = Cyritia.Main.ServerProxy.Registers;
using Registers13 = Cyritia.Main.ServerProxy.Registers;
using Registers14 = Cyritia.Main.ServerProxy.Registers;
using Registers15 = Cyritia.Main.ServerProxy.Registers;
using Registers16 = Cyritia.Main.ServerProxy.Registers;
using Registers17 = Cyritia.Main.ServerProxy.Registers;
using Registers18 = Cyritia.Main.ServerProxy.Registers;
using Registers19 = Cyritia.Main.ServerProxy.Registers;
using Registers20 = Cyritia.Main.ServerProxy.Registers;
using Registers21 = Cyritia.Main.ServerProxy.Registers;
using Registers22 = Cyritia.Main.ServerProxy.Registers;
using Registers23 = Cyritia.Main.ServerProxy.Registers;
using Registers24 = Cyritia.Main.ServerProxy.Registers;
using Registers25 = Cyritia.Main.ServerProxy.Registers;
using Registers26 = Cyritia.Main.ServerProxy.Registers;
using Registers27 = Cyritia.Main.ServerProxy.Registers;
using Registers28 = Cyritia.Main.ServerProxy.Registers;
using Registers29 = Cyritia.Main.ServerProxy.Registers;
using Registers30 = Cyritia.Main.ServerProxy.Registers;
using Registers31 = Cyritia.Main.ServerProxy.Registers;
using Registers32 = Cyritia.Main.ServerProxy.Registers;
using Registers33 = Cyritia.Main.ServerProxy.Registers;
using Registers34 = Cyritia.Main.ServerProxy.Registers;
using Registers35 = Cyritia.Main.ServerProxy.Registers;
using Registers36 = Cyritia.Main.ServerProxy.Registers;
using Registers37 = Cyritia.Main.ServerProxy.Registers;
using Registers38 = Cyritia.Main.ServerProxy.Registers;
using Registers39 = Cyritia.Main.ServerProxy.Registers;
using Registers40 = Cyritia.Main.ServerProxy.Registers;
using Registers41 = Cyritia.Main.ServerProxy.Registers;
using Registers42 = Cyritia.Main.ServerProxy.Registers;
using Registers43 = Cyritia.Main.ServerProxy.Registers;
using Registers44 = Cyritia.Main.ServerProxy.Registers;
using Registers45 = Cyritia.Main.ServerProxy.Registers;
using Registers46 = Cyritia.Main.ServerProxy.Registers;
using Registers47 = Cyritia.Main.ServerProxy.Registers;
using Registers48 = Cyritia.Main.ServerProxy.Registers;
using Registers49 = Cyritia.Main.ServerProxy.Registers;
using Registers50 = Cyritia.Main.ServerProxy.Registers;
using Registers51 = Cyritia.Main.ServerProxy.Registers;
using Registers52 = Cyritia.Main.ServerProxy.Registers;
using Registers53 = Cyritia.Main.ServerProxy.Registers;
using Registers54 = Cyritia.Main.ServerProxy.Registers;
using Registers55 = Cyritia.Main.ServerProxy.Registers;
using Registers56 = Cyritia.Main.ServerProxy.Registers;
using Registers57 = Cyritia.Main.ServerProxy.Registers;
using Registers58 = Cyritia.Main.ServerProxy.Registers;
using Reports = Cyritia.Main.ServerProxy.Reports;
using Reports1 = Cyritia.Main.ServerProxy.Reports;
using Settings = Cyritia.Main.ServerProxy.Settings;
using Settings1 = Cyritia.Main.ServerProxy.Settings;
using Settings2 = Cyritia.Main.ServerProxy.Settings;
using Settings3 = Cyritia.Main.ServerProxy.Settings;
using Settings4 = Cyritia.Main.ServerProxy.Settings;
using Settings5 = Cyritia.Main.ServerProxy.Settings;
using Settings6 = Cyritia.Main.ServerProxy.Settings;
using Settings7 = Cyritia.Main.ServerProxy.Settings;
using Settings8 = Cyritia.Main.ServerProxy.Settings;
using Settings9 = Cyritia.Main.ServerProxy.Settings;
using Settings10 = Cyritia.Main.ServerProxy.Settings;
using Settings11 = Cyritia.Main.ServerProxy.Settings;
using Settings12 = Cyritia.Main.ServerProxy.Settings;
using Settings13 = Cyritia.Main.ServerProxy.Settings;
using Settings14 = Cyritia.Main.ServerProxy.Settings;
using Settings15 = Cyritia.Main.ServerProxy.Settings;
using Settings16 = Cyritia.Main.ServerProxy.Settings;
using Settings17 = Cyritia.Main.ServerProxy.Settings;
using Settings18 = Cyritia.Main.ServerProxy.Settings;
using Settings19 = Cyritia.Main.ServerProxy.Settings;
using Settings20 = Cyritia.Main.ServerProxy.Settings;
using Settings21 = Cyritia.Main.ServerProxy.Settings;
using Settings22 = Cyritia.Main.ServerProxy.Settings;
using Settings23 = Cyritia.Main.ServerProxy.Settings;
using Settings24 = Cyritia.Main.ServerProxy.Settings;
using Settings25 = Cyritia.Main.ServerProxy.Settings;
using Settings26 = Cyritia.Main.ServerProxy.Settings;
using Settings27 = Cyritia.Main.ServerProxy.Settings;
using Settings28 = Cyritia.Main.ServerProxy.Settings;
using Settings29 = Cyritia.Main.ServerProxy.Settings;
using Settings30 = Cyritia.Main.ServerProxy.Settings;
using Statistics = Cyritia.Main.ServerProxy.Statistics;
using Statistics1 = Cyritia.Main.ServerProxy.Statistics;
using Statistics2 = Cyritia.Main.ServerProxy.Statistics;
using Statistics3 = Cyritia.Main.ServerProxy.Statistics;
using Terminal = Cyritia.Main.ServerProxy.Terminal;
using Update = Cyritia.Main.ServerProxy.Update;
using Update1 = Cyritia.Main.ServerProxy.Update;
using Update2 = Cyritia.Main.ServerProxy.Update;
using LogData = Cyritia.Main.ServerProxy.Dispatching.LogData;
using ShipmentLists = Cyritia.Main.ServerProxy.Dispatching.ShipmentLists;
using EconomicUnit = Cyritia.Main.ServerProxy.Economy.EconomicUnit;
using EconomicUnit1 = Cyritia.Main.ServerProxy.Economy.EconomicUnit;
using EconomicUnit2 = Cyritia.Main.ServerProxy.Economy.EconomicUnit;
using EconomicUnit3 = Cyritia.Main.ServerProxy.Economy.EconomicUnit;
using EconomicUnit4 = Cyritia.Main.ServerProxy.Economy.EconomicUnit;
using Invoices = Cyritia.Main.ServerProxy.Economy.Invoices;
using Invoices1 = Cyritia.Main.ServerProxy.Economy.Invoices;
using Invoices2 = Cyritia.Main.ServerProxy.Economy.Invoices;
using Invoices3 = Cyritia.Main.ServerProxy.Economy.Invoices;
using Invoices4 = Cyritia.Main.ServerProxy.Economy.Invoices;
using Invoices5 = Cyritia.Main.ServerProxy.Economy.Invoices;
using Invoices6 = Cyritia.Main.ServerProxy.Economy.Invoices;
using Invoices7 = Cyritia.Main.ServerProxy.Economy.Invoices;
using Invoices8 = Cyritia.Main.ServerProxy.Economy.Invoices;
using Invoices9 = Cyritia.Main.ServerProxy.Economy.Invoices;
using Invoices10 = Cyritia.Main.ServerProxy.Economy.Invoices;
using Invoices11 = Cyritia.Main.ServerProxy.Economy.Invoices;
using Invoices12 = Cyritia.Main.ServerProxy.Economy.Invoices;
using Invoices13 = Cyritia.Main.ServerProxy.Economy.Invoices;
using Invoices14 = Cyritia.Main.ServerProxy.Economy.Invoices;
using Invoices15 = Cyritia.Main.ServerProxy.Economy.Invoices;
using Invoices16 = Cyritia.Main.ServerProxy.Economy.Invoices;
using Invoices17 = Cyritia.Main.ServerProxy.Economy.Invoices;
using Invoices18 = Cyritia.Main.ServerProxy.Economy.Invoices;
using PriceLists = Cyritia.Main.ServerProxy.Economy.PriceLists;
using PriceLists1 = Cyritia.Main.ServerProxy.Economy.PriceLists;
using PriceLists2 = Cyritia.Main.ServerProxy.Economy.PriceLists;
using PriceLists3 = Cyritia.Main.ServerProxy.Economy.PriceLists;
using PriceLists4 = Cyritia.Main.ServerProxy.Economy.PriceLists;
using PriceLists5 = Cyritia.Main.ServerProxy.Economy.PriceLists;
using Salaries = Cyritia.Main.ServerProxy.Economy.Salaries;
using Salaries1 = Cyritia.Main.ServerProxy.Economy.Salaries;
using SupplierBills = Cyritia.Main.ServerProxy.Economy.SupplierBills;
using SupplierBills1 = Cyritia.Main.ServerProxy.Economy.SupplierBills;
using SupplierBills2 = Cyritia.Main.ServerProxy.Economy.SupplierBills;
using SupplierBills3 = Cyritia.Main.ServerProxy.Economy.SupplierBills;
using SupplierBills4 = Cyritia.Main.ServerProxy.Economy.SupplierBills;
using SupplierBills5 = Cyritia.Main.ServerProxy.Economy.SupplierBills;
using SupplierBills6 = Cyritia.Main.ServerProxy.Economy.SupplierBills;
using SupplierBills7 = Cyritia.Main.ServerProxy.Economy.SupplierBills;
using SupplierBills8 = Cyritia.Main.ServerProxy.Economy.SupplierBills;
using SupplierBills9 = Cyritia.Main.ServerProxy.Economy.SupplierBills;
using DriverSummaries = Cyritia.Main.ServerProxy.Orders.DriverSummaries;
using OrderCheck = Cyritia.Main.ServerProxy.Orders.OrderCheck;
using OrderCheck1 = Cyritia.Main.ServerProxy.Orders.OrderCheck;
using OrderCheck2 = Cyritia.Main.ServerProxy.Orders.OrderCheck;
using Customers = Cyritia.Main.ServerProxy.Registers.Customers;
using Customers1 = Cyritia.Main.ServerProxy.Registers.Customers;
using Customers2 = Cyritia.Main.ServerProxy.Registers.Customers;
using Customers3 = Cyritia.Main.ServerProxy.Registers.Customers;
using Customers4 = Cyritia.Main.ServerProxy.Registers.Customers;
using Customers5 = Cyritia.Main.ServerProxy.Registers.Customers;
using Employees = Cyritia.Main.ServerProxy.Registers.Employees;
using Employees1 = Cyritia.Main.ServerProxy.Registers.Employees;
using Queries = Cyritia.Main.ServerProxy.Reports.Queries;
using Queries1 = Cyritia.Main.ServerProxy.Reports.Queries;
using Queries2 = Cyritia.Main.ServerProxy.Reports.Queries;
using Queries3 = Cyritia.Main.ServerProxy.Reports.Queries;
using Queries4 = Cyritia.Main.ServerProxy.Reports.Queries;
using Settings31 = Cyritia.Main.ServerProxy.Settings;
using Settings32 = Cyritia.Main.ServerProxy.Settings;
using Settings33 = Cyritia.Main.ServerProxy.Settings;
using Settings34 = Cyritia.Main.ServerProxy.Settings;
using AddressImport = Cyritia.Main.ServerProxy.Settings.AddressImport;
using DispatchSettings = Cyritia.Main.ServerProxy.Settings.DispatchSettings;
using EdiSettings = Cyritia.Main.ServerProxy.Settings.EdiSettings;
using EdiSettings1 = Cyritia.Main.ServerProxy.Settings.EdiSettings;
using EdiSettings2 = Cyritia.Main.ServerProxy.Settings.EdiSettings;
using EdiSettings3 = Cyritia.Main.ServerProxy.Settings.EdiSettings;
using EdiSettings4 = Cyritia.Main.ServerProxy.Settings.EdiSettings;
using EdiSettings5 = Cyritia.Main.ServerProxy.Settings.EdiSettings;
using EdiSettings6 = Cyritia.Main.ServerProxy.Settings.EdiSettings;
using EdiSettings7 = Cyritia.Main.ServerProxy.Settings.EdiSettings;
using LifeCycles = Cyritia.Main.ServerProxy.Settings.LifeCycles;
using LifeCycles1 = Cyritia.Main.ServerProxy.Settings.LifeCycles;
using Messages = Cyritia.Main.ServerProxy.Settings.Messages;
using OrderSettings = Cyritia.Main.ServerProxy.Settings.OrderSettings;
using OrderSettings1 = Cyritia.Main.ServerProxy.Settings.OrderSettings;
using OrderSettings2 = Cyritia.Main.ServerProxy.Settings.OrderSettings;
using WeightCalculation = Cyritia.Main.ServerProxy.Settings.WeightCalculation;
using WeightCalculation1 = Cyritia.Main.ServerProxy.Settings.WeightCalculation;
using WeightCalculation2 = Cyritia.Main.ServerProxy.Settings.WeightCalculation;
using WeightCalculation3 = Cyritia.Main.ServerProxy.Settings.WeightCalculation;
using Customer = Cyritia.Main.ServerProxy.Web.Customer;
using Customer1 = Cyritia.Main.ServerProxy.Web.Customer;
using Customer2 = Cyritia.Main.ServerProxy.Web.Customer;
using Customer3 = Cyritia.Main.ServerProxy.Web.Customer;
using Customer4 = Cyritia.Main.ServerProxy.Web.Customer;
using Customer5 = Cyritia.Main.ServerProxy.Web.Customer;
using Customer6 = Cyritia.Main.ServerProxy.Web.Customer;
using Customer7 = Cyritia.Main.ServerProxy.Web.Customer;
using Customer8 = Cyritia.Main.ServerProxy.Web.Customer;
using Driver = Cyritia.Main.ServerProxy.Web.Driver;
using Filter = Cyritia.Main.ServerProxy.Web.Filter;
using Login = Cyritia.Main.ServerProxy.Web.Login;
using Login1 = Cyritia.Main.ServerProxy.Web.Login;
using New = Cyritia.Main.ServerProxy.Web.New;
using Resource = Cyritia.Main.ServerProxy.Web.Resource;
using Resource1 = Cyritia.Main.ServerProxy.Web.Resource;
using Resource2 = Cyritia.Main.ServerProxy.Web.Resource;
using Subcontractor = Cyritia.Main.ServerProxy.Web.Subcontractor;
using Subcontractor1 = Cyritia.Main.ServerProxy.Web.Subcontractor;
using Supplier = Cyritia.Main.ServerProxy.Web.Supplier;
using Supplier1 = Cyritia.Main.ServerProxy.Web.Supplier;
using Terminal1 = Cyritia.Main.ServerProxy.Web.Terminal;
using Terminal2 = Cyritia.Main.ServerProxy.Web.Terminal;
using Vehicle = Cyritia.Main.ServerProxy.Web.Vehicle;
using Microsoft.Extensions.DependencyInjection;
using Invoices19 = Cyritia.Main.ServerProxy.Economy.Invoices.Exports;
using Invoices20 = Cyritia.Main.ServerProxy.Economy.Invoices.Exports;
using Invoices21 = Cyritia.Main.ServerProxy.Economy.Invoices.Exports;
using InvoiceAdminFees = Cyritia.Main.ServerProxy.Economy.Invoices.InvoiceAdminFees;
using Exports = Cyritia.Main.ServerProxy.Economy.SupplierBills.Exports;
using Exports1 = Cyritia.Main.ServerProxy.Economy.SupplierBills.Exports;
using Exports2 = Cyritia.Main.ServerProxy.Economy.SupplierBills.Exports;
using Exports3 = Cyritia.Main.ServerProxy.Economy.SupplierBills.Exports;

namespace Cyritia.Main.ServerProxy
{
    /// <summary>
    /// Static holder for the container registrations of every server-side interface. It keeps no
    /// state, so calling it costs nothing beyond the registrations themselves.
    /// </summary>
    public class ServicesConfigurationAutomatic
    {
        /// <summary>
        /// Adds one transient registration per interface to the given collection. Call it once
        /// while the container is being built, before BuildServiceProvider. Calling it a second
        /// time appends a duplicate of every entry. A single resolve then returns the last one
        /// added, and GetServices returns both. The method does not check for null; a null
        /// collection fails with the first AddTransient call.
        /// </summary>
        public static void RegisterServices(IServiceCollection services)
        {
            // Every entry is transient, so each resolve or constructor injection creates a new
            // proxy instance and no state is shared between consumers. Disposable transients
            // resolved from the root provider are held until that provider is disposed. The result
            // is discarded with "_ =" because AddTransient only returns the same collection for
            // chaining. Each implementation's constructor dependencies are checked only when it is
            // first resolved, not here, unless the provider is built with ValidateOnBuild.
            _ = services.AddTransient<Server.Interfaces.IAccessCheck, AccessCheck>();
            // This ICache lives in Server.Interfaces, while Gis.ICache further down is in a
            // different namespace. They are two separate service types with their own
            // registrations, so one never replaces the other.
            _ = services.AddTransient<Server.Interfaces.ICache, Cache>();
            _ = services.AddTransient<Server.Interfaces.ICheckTerminology, CheckTerminology>();
            _ = services.AddTransient<Server.Interfaces.IConnectionStringOfficeAndTerminologyDataDB, ConnectionStringOfficeAndTerminologyDataDB>();
            _ = services.AddTransient<Server.Interfaces.IDatabaseTools, DatabaseTools>();
            _ = services.AddTransient<Server.Interfaces.IDynamicTerminology, DynamicTerminology>();
            _ = services.AddTransient<Server.Interfaces.IExcelExportSetting, ExcelExportSetting>();
            _ = services.AddTransient<Server.Interfaces.IFormFlow, FormFlow>();
            _ = services.AddTransient<Server.Interfaces.ILogon, Logon>();
            _ = services.AddTransient<Server.Interfaces.IMessageProxyLog, MessageProxyLog>();
            _ = services.AddTransient<Server.Interfaces.IRoutingAttributes, RoutingAttributes>();
            _ = services.AddTransient<Server.Interfaces.IRoutingLog, RoutingLog>();
            _ = services.AddTransient<Server.Interfaces.ISystemTokens, SystemTokens>();
            // All numbered aliases of a namespace (Accounting, Accounting1, and so on) point to
            // the same namespace. The number in an alias therefore says nothing about which class
            // is meant; only the class name after the dot selects it.
            _ = services.AddTransient<Server.Interfaces.Accounting.IAccounting, Accounting.Accounting>();
            _ = services.AddTransient<Server.Interfaces.Accounting.IAccountingCreator, Accounting1.AccountingCreator>();
            _ = services.AddTransient<Server.Interfaces.Addresses.IAddress, Addresses.Address>();
            _ = services.AddTransient<Server.Interfaces.Ai.IAi, Ai.Ai>();
            _ = services.AddTransient<Server.Interfaces.Api.IApiKey, Api.ApiKey>();
            _ = services.AddTransient<Server.Interfaces.Api.IPositions, Api1.Positions>();
            _ = services.AddTransient<Server.Interfaces.Api.ISearch, Api2.Search>();
            _ = services.AddTransient<Server.Interfaces.CustomerExports.ICustomerExport, CustomerExports.CustomerExport>();
            // The Dispatching block pairs each interface in Server.Interfaces.Dispatching with the
            // class of the same name minus the leading I. Any new interface there needs its own
            // line, because nothing scans the namespace.
            _ = services.AddTransient<Server.Interfaces.Dispatching.IDelivery, Dispatching.Delivery>();
            _ = services.AddTransient<Server.Interfaces.Dispatching.IDispatchV2, Dispatching1.DispatchV2>();
            _ = services.AddTransient<Server.Interfaces.Dispatching.IDriverMessage, Dispatching2.DriverMessage>();
            _ = services.AddTransient<Server.Interfaces.Dispatching.IDriverWorkingSession, Dispatching3.DriverWorkingSession>();
            _ = services.AddTransient<Server.Interfaces.Dispatching.IEmployees, Dispatching4.Employees>();
            _ = services.AddTransient<Server.Interfaces.Dispatching.IFerry, Dispatching5.Ferry>();
            _ = services.AddTransient<Server.Interfaces.Dispatching.IFilter, Dispatching6.Filter>();
            _ = services.AddTransient<Server.Interfaces.Dispatching.IFreeTextMessage, Dispatching7.FreeTextMessage>();
            _ = services.AddTransient<Server.Interfaces.Dispatching.IFreeTextMessageGroup, Dispatching8.FreeTextMessageGroup>();
            _ = services.AddTransient<Server.Interfaces.Dispatching.IFreeVehicles, Dispatching9.FreeVehicles>();
            _ = services.AddTransient<Server.Interfaces.Dispatching.IMap, Dispatching10.Map>();
            _ = services.AddTransient<Server.Interfaces.Dispatching.INotifications, Dispatching11.Notifications>();
            _ = services.AddTransient<Server.Interfaces.Dispatching.IPackage, Dispatching12.Package>();
            _ = services.AddTransient<Server.Interfaces.Dispatching.IPositionLog, Dispatching13.PositionLog>();
            // Dispatching.ISettings and Web.Customer.ISettings share a simple name but are
            // distinct types, so both registrations stand side by side.
            _ = services.AddTransient<Server.Interfaces.Dispatching.ISettings, Dispatching14.Settings>();
            _ = services.AddTransient<Server.Interfaces.Dispatching.IShipmentChange, Dispatching15.ShipmentChange>();
            _ = services.AddTransient<Server.Interfaces.Dispatching.IShipments, Dispatching16.Shipments>();
            _ = services.AddTransient<Server.Interfaces.Dispatching.ITerminal, Dispatching17.Terminal>();
            _ = services.AddTransient<Server.Interfaces.Dispatching.IUpdateDataTest, Dispatching18.UpdateDataTest>();
            _ = services.AddTransient<Server.Interfaces.Dispatching.IUser, Dispatching19.User>();
            _ = services.AddTransient<Server.Interfaces.Dispatching.IVehicles, Dispatching20.Vehicles>();
            _ = services.AddTransient<Server.Interfaces.Dispatching.IWorkingSession, Dispatching21.WorkingSession>();
            _ = services.AddTransient<Server.Interfaces.Dispatching.IWorkingSessions, Dispatching22.WorkingSessions>();
            _ = services.AddTransient<Server.Interfaces.Economy.IAccount, Economy.Account>();
            _ = services.AddTransient<Server.Interfaces.Economy.IAccountingGroup, Economy1.AccountingGroup>();
            _ = services.AddTransient<Server.Interfaces.Economy.IAccountingProject, Economy2.AccountingProject>();
            _ = services.AddTransient<Server.Interfaces.Economy.IAccountingRule, Economy3.AccountingRule>();
            _ = services.AddTransient<Server.Interfaces.Economy.IAccountingScheme, Economy4.AccountingScheme>();
            _ = services.AddTransient<Server.Interfaces.Economy.IAccountsReceivableGroup, Economy5.AccountsReceivableGroup>();
            _ = services.AddTransient<Server.Interfaces.Economy.IBankAccount, Economy6.BankAccount>();
            _ = services.AddTransient<Server.Interfaces.Economy.IBillAdditionType, Economy7.BillAdditionType>();
            _ = services.AddTransient<Server.Interfaces.Economy.ICorrectionCommentType, Economy8.CorrectionCommentType>();
            _ = services.AddTransient<Server.Interfaces.Economy.ICurrency, Economy9.Currency>();
            _ = services.AddTransient<Server.Interfaces.Economy.IGeoZone, Economy10.GeoZone>();
            _ = services.AddTransient<Server.Interfaces.Economy.IGeoZoneCollection, Economy11.GeoZoneCollection>();
            _ = services.AddTransient<Server.Interfaces.Economy.IPayment, Economy12.Payment>();
            _ = services.AddTransient<Server.Interfaces.Economy.IPaymentImport, Economy13.PaymentImport>();
            _ = services.AddTransient<Server.Interfaces.Economy.IPriceAccountingType, Economy14.PriceAccountingType>();
            _ = services.AddTransient<Server.Interfaces.Economy.IPriceAddServiceType, Economy15.PriceAddServiceType>();
            _ = services.AddTransient<Server.Interfaces.Economy.IPriceCollectionCalculation, Economy16.PriceCollectionCalculation>();
            _ = services.AddTransient<Server.Interfaces.Economy.IPriceCountableUnit, Economy17.PriceCountableUnit>();
            _ = services.AddTransient<Server.Interfaces.Economy.IPriceExpenseType, Economy18.PriceExpenseType>();
            _ = services.AddTransient<Server.Interfaces.Economy.IPriceList, Economy19.PriceList>();
            _ = services.AddTransient<Server.Interfaces.Economy.IPriceServiceType, Economy20.PriceServiceType>();
            _ = services.AddTransient<Server.Interfaces.Economy.IPriceVehicleType, Economy21.PriceVehicleType>();
            _ = services.AddTransient<Server.Interfaces.Economy.IPriceZone, Economy22.PriceZone>();
            _ = services.AddTransient<Server.Interfaces.Economy.IPriceZoneCollection, Economy23.PriceZoneCollection>();
            // From here the aliases are reused from the start (Economy, Economy1, ...). This is
            // valid only because every Economy alias names the same namespace.
            _ = services.AddTransient<Server.Interfaces.Economy.IProductGroup, Economy.ProductGroup>();
            _ = services.AddTransient<Server.Interfaces.Economy.IRegion, Economy1.Region>();
            _ = services.AddTransient<Server.Interfaces.Economy.IRuralDistrict, Economy2.RuralDistrict>();
            _ = services.AddTransient<Server.Interfaces.Economy.ISalesLedger, Economy3.SalesLedger>();
            _ = services.AddTransient<Server.Interfaces.Economy.ISalesLedgerExport, Economy4.SalesLedgerExport>();
            _ = services.AddTransient<Server.Interfaces.Economy.ITariff, Economy5.Tariff>();
            _ = services.AddTransient<Server.Interfaces.Economy.ITariffCollection, Economy6.TariffCollection>();
            _ = services.AddTransient<Server.Interfaces.Economy.ITaxRate, Economy7.TaxRate>();
            _ = services.AddTransient<Server.Interfaces.FileStorage.IMoveFilesToAnotherFileStorage, FileStorage.MoveFilesToAnotherFileStorage>();
            _ = services.AddTransient<Server.Interfaces.FileStorage.IPollerService, FileStorage1.PollerService>();
            // Server.Interfaces.Gis.ICache, as opposed to the root Server.Interfaces.ICache
            // registered near the top.
            _ = services.AddTransient<Server.Interfaces.Gis.ICache, Gis.Cache>();
            _ = services.AddTransient<Server.Interfaces.Gis.IItella, Gis1.Itella>();
            _ = services.AddTransient<Server.Interfaces.Gis.IStreetData, Gis2.StreetData>();
            _ = services.AddTransient<Server.Interfaces.Gis.IVv, Gis3.Vv>();
            _ = services.AddTransient<Server.Interfaces.Mobile.IAddressTranslation, Mobile.AddressTranslation>();
            _ = services.AddTransient<Server.Interfaces.Mobile.IMobile, Mobile1.Mobile>();
            _ = services.AddTransient<Server.Interfaces.OrderExports.IOrderExport, OrderExports.OrderExport>();
            _ = services.AddTransient<Server.Interfaces.Orders.IAttachments, Orders.Attachments>();
            _ = services.AddTransient<Server.Interfaces.Orders.IAutoDispatch, Orders1.AutoDispatch>();
            _ = services.AddTransient<Server.Interfaces.Orders.ICollectionFreightCheck, Orders2.CollectionFreightCheck>();
            _ = services.AddTransient<Server.Interfaces.Orders.IConsignmentPicker, Orders3.ConsignmentPicker>();
            _ = services.AddTransient<Server.Interfaces.Orders.ICorrection, Orders4.Correction>();
            _ = services.AddTransient<Server.Interfaces.Orders.ICreditingCorrection, Orders5.CreditingCorrection>();
            _ = services.AddTransient<Server.Interfaces.Orders.IDailyConfirmation, Orders6.DailyConfirmation>();
            _ = services.AddTransient<Server.Interfaces.Orders.IFileStorageFiles, Orders7.FileStorageFiles>();
            _ = services.AddTransient<Server.Interfaces.Orders.IInternetOrders, Orders8.InternetOrders>();
            _ = services.AddTransient<Server.Interfaces.Orders.ILoadCarrier, Orders9.LoadCarrier>();
            _ = services.AddTransient<Server.Interfaces.Orders.IObjectSchedule, Orders10.ObjectSchedule>();
            _ = services.AddTransient<Server.Interfaces.Orders.IOrder, Orders11.Order>();
            _ = services.AddTransient<Server.Interfaces.Orders.IOrderAgreement, Orders12.OrderAgreement>();
            _ = services.AddTransient<Server.Interfaces.Orders.IOrderDataStructure, Orders13.OrderDataStructure>();
            _ = services.AddTransient<Server.Interfaces.Orders.IPod, Orders14.Pod>();
            _ = services.AddTransient<Server.Interfaces.Orders.IResourcePositionSchedule, Orders15.ResourcePositionSchedule>();
            _ = services.AddTransient<Server.Interfaces.Orders.IRoute, Orders16.Route>();
            _ = services.AddTransient<Server.Interfaces.Orders.IRouteGroup, Orders17.RouteGroup>();
            _ = services.AddTransient<Server.Interfaces.Orders.ISearch, Orders18.Search>();
            _ = services.AddTransient<Server.Interfaces.Orders.ITerminalPrinting, Orders19.TerminalPrinting>();
            _ = services.AddTransient<Server.Interfaces.Orders.ITransferPackages, Orders20.TransferPackages>();
            _ = services.AddTransient<Server.Interfaces.Orders.ITrash, Orders21.Trash>();
            _ = services.AddTransient<Server.Interfaces.Orders.IUnknownPackages, Orders22.UnknownPackages>();
            _ = services.AddTransient<Server.Interfaces.Orders.IWrongLocationLog, Orders23.WrongLocationLog>();
            _ = services.AddTransient<Server.Interfaces.OrderService.IOrderService, OrderService.OrderService>();
            _ = services.AddTransient<Server.Interfaces.Prices.IPrice, Prices.Price>();
            _ = services.AddTransient<Server.Interfaces.Registers.IBank, Registers.Bank>();
            _ = services.AddTransient<Server.Interfaces.Registers.IChatGroup, Registers1.ChatGroup>();
            _ = services.AddTransient<Server.Interfaces.Registers.IChatGroupMember, Registers2.ChatGroupMember>();
            _ = services.AddTransient<Server.Interfaces.Registers.IContainer, Registers3.Container>();
            _ = services.AddTransient<Server.Interfaces.Registers.IContainerType, Registers4.ContainerType>();
            _ = services.AddTransient<Server.Interfaces.Registers.ICountry, Registers5.Country>();
            // Registers.ICustomer and Registers.Customers.ICustomer are different interfaces, each
            // backed by its own Customer class in its own namespace. Resolving one never yields
            // the other.
            _ = services.AddTransient<Server.Interfaces.Registers.ICustomer, Registers6.Customer>();
            _ = services.AddTransient<Server.Interfaces.Registers.ICustomerProject, Registers7.CustomerProject>();
            _ = services.AddTransient<Server.Interfaces.Registers.ICustomerProjectNumber, Registers8.CustomerProjectNumber>();
            _ = services.AddTransient<Server.Interfaces.Registers.ICustomerReference, Registers9.CustomerReference>();
            _ = services.AddTransient<Server.Interfaces.Registers.IDeliveryCreateType, Registers10.DeliveryCreateType>();
            _ = services.AddTransient<Server.Interfaces.Registers.IEmployee, Registers11.Employee>();
            _ = services.AddTransient<Server.Interfaces.Registers.IFerryDeparture, Registers12.FerryDeparture>();
            _ = services.AddTransient<Server.Interfaces.Registers.IFuel, Registers13.Fuel>();
            _ = services.AddTransient<Server.Interfaces.Registers.IGeoLocation, Registers14.GeoLocation>();
            _ = services.AddTransient<Server.Interfaces.Registers.IHoliday, Registers15.Holiday>();
            _ = services.AddTransient<Server.Interfaces.Registers.IHub, Registers16.Hub>();
            _ = services.AddTransient<Server.Interfaces.Registers.IImage, Registers17.Image>();
            _ = services.AddTransient<Server.Interfaces.Registers.IInterCompanyCode, Registers18.InterCompanyCode>();
            _ = services.AddTransient<Server.Interfaces.Registers.ILink, Registers19.Link>();
            _ = services.AddTransient<Server.Interfaces.Registers.ILooseItemType, Registers20.LooseItemType>();
            _ = services.AddTransient<Server.Interfaces.Registers.IMaterialSite, Registers21.MaterialSite>();
            _ = services.AddTransient<Server.Interfaces.Registers.INotificationPreference, Registers22.NotificationPreference>();
            _ = services.AddTransient<Server.Interfaces.Registers.IProduct, Registers23.Product>();
            _ = services.AddTransient<Server.Interfaces.Registers.IRegisterAttachment, Registers24.RegisterAttachment>();
            _ = services.AddTransient<Server.Interfaces.Registers.IResourcePricingSetting, Registers25.ResourcePricingSetting>();
            _ = services.AddTransient<Server.Interfaces.Registers.IRoadTollGrouping, Registers26.RoadTollGrouping>();
            _ = services.AddTransient<Server.Interfaces.Registers.ISubcontractor, Registers27.Subcontractor>();
            _ = services.AddTransient<Server.Interfaces.Registers.ISupplier, Registers28.Supplier>();
            _ = services.AddTransient<Server.Interfaces.Registers.ISupplierReference, Registers29.SupplierReference>();
            _ = services.AddTransient<Server.Interfaces.Registers.ITerminalPrintingPlace, Registers30.TerminalPrintingPlace>();
            _ = services.AddTransient<Server.Interfaces.Registers.ITrail, Registers31.Trail>();
            _ = services.AddTransient<Server.Interfaces.Registers.IVehicle, Registers32.Vehicle>();
            _ = services.AddTransient<Server.Interfaces.Registers.IVehicleType, Registers33.VehicleType>();
            _ = services.AddTransient<Server.Interfaces.Reports.IReport, Reports.Report>();
            _ = services.AddTransient<Server.Interfaces.Reports.ITextReport, Reports1.TextReport>();
            _ = services.AddTransient<Server.Interfaces.Settings.IAddressSetting, Settings.AddressSetting>();
            _ = services.AddTransient<Server.Interfaces.Settings.IApiAccess, Settings1.ApiAccess>();
            _ = services.AddTransient<Server.Interfaces.Settings.IBinaryProgramInstallation, Settings2.BinaryProgramInstallation>();
            _ = services.AddTransient<Server.Interfaces.Settings.ICapacityType, Settings3.CapacityType>();
            _ = services.AddTransient<Server.Interfaces.Settings.ICityDistance, Settings4.CityDistance>();
            _ = services.AddTransient<Server.Interfaces.Settings.IConsignmentType, Settings5.ConsignmentType>();
            _ = services.AddTransient<Server.Interfaces.Settings.ICustomerImportSetting, Settings6.CustomerImportSetting>();
            _ = services.AddTransient<Server.Interfaces.Settings.IDamageEvent, Settings7.DamageEvent>();
            _ = services.AddTransient<Server.Interfaces.Settings.IDamageEventReason, Settings8.DamageEventReason>();
            _ = services.AddTransient<Server.Interfaces.Settings.IDamageReason, Settings9.DamageReason>();
            _ = services.AddTransient<Server.Interfaces.Settings.IDamageType, Settings10.DamageType>();
            _ = services.AddTransient<Server.Interfaces.Settings.IDamageTypeEvent, Settings11.DamageTypeEvent>();
            _ = services.AddTransient<Server.Interfaces.Settings.IDangerousGoodsSetting, Settings12.DangerousGoodsSetting>();
            _ = services.AddTransient<Server.Interfaces.Settings.IDataMaskActions, Settings13.DataMaskActions>();
            _ = services.AddTransient<Server.Interfaces.Settings.IDeliveryOption, Settings14.DeliveryOption>();
            _ = services.AddTransient<Server.Interfaces.Settings.IFileStorage, Settings15.FileStorage>();
            _ = services.AddTransient<Server.Interfaces.Settings.IFileStorageFileType, Settings16.FileStorageFileType>();
            _ = services.AddTransient<Server.Interfaces.Settings.IFormSetting, Settings17.FormSetting>();
            _ = services.AddTransient<Server.Interfaces.Settings.IHomeDeliverySetting, Settings18.HomeDeliverySetting>();
            _ = services.AddTransient<Server.Interfaces.Settings.IInternetOrderSetting, Settings19.InternetOrderSetting>();
            _ = services.AddTransient<Server.Interfaces.Settings.IMailSearch, Settings20.MailSearch>();
            _ = services.AddTransient<Server.Interfaces.Settings.IMobileAppDesign, Settings21.MobileAppDesign>();
            _ = services.AddTransient<Server.Interfaces.Settings.IMobileDataSetting, Settings22.MobileDataSetting>();
            _ = services.AddTransient<Server.Interfaces.Settings.IMobileDeviceType, Settings23.MobileDeviceType>();
            _ = services.AddTransient<Server.Interfaces.Settings.IOCRNumberType, Settings24.OCRNumberType>();
            _ = services.AddTransient<Server.Interfaces.Settings.IOfficeWPF, Settings25.OfficeWPF>();
            _ = services.AddTransient<Server.Interfaces.Settings.IOrderCheckSetting, Settings26.OrderCheckSetting>();
            _ = services.AddTransient<Server.Interfaces.Settings.IOrderCombinationType, Settings27.OrderCombinationType>();
            _ = services.AddTransient<Server.Interfaces.Settings.IPackageIdCalculation, Settings28.PackageIdCalculation>();
            _ = services.AddTransient<Server.Interfaces.Settings.IPackageIdExtension, Settings29.PackageIdExtension>();
            _ = services.AddTransient<Server.Interfaces.Settings.IPackageSetting, Settings30.PackageSetting>();
            _ = services.AddTransient<Server.Interfaces.Settings.IPODEditorSetting, Settings31.PODEditorSetting>();
            _ = services.AddTransient<Server.Interfaces.Settings.IPODSetting, Settings32.PODSetting>();
            _ = services.AddTransient<Server.Interfaces.Settings.IPriceItemSetting, Settings33.PriceItemSetting>();
            _ = services.AddTransient<Server.Interfaces.Settings.IProofOfDeliveryTimeLimit, Settings34.ProofOfDeliveryTimeLimit>();
            // The Settings aliases restart here for the same reason as the Economy ones; Settings
            // and Settings1 through Settings34 all name one namespace.
            _ = services.AddTransient<Server.Interfaces.Settings.IProofOfDeliveryType, Settings.ProofOfDeliveryType>();
            _ = services.AddTransient<Server.Interfaces.Settings.IQuerySetSettings, Settings1.QuerySetSettings>();
            _ = services.AddTransient<Server.Interfaces.Settings.IQuerySetting, Settings2.QuerySetting>();
            _ = services.AddTransient<Server.Interfaces.Settings.IRefreshTokenIntegration, Settings3.RefreshTokenIntegration>();
            _ = services.AddTransient<Server.Interfaces.Settings.IResourcePriceAccess, Settings4.ResourcePriceAccess>();
            _ = services.AddTransient<Server.Interfaces.Settings.IRouteOptimizerSetting, Settings5.RouteOptimizerSetting>();
            _ = services.AddTransient<Server.Interfaces.Settings.IScheduleSetting, Settings6.ScheduleSetting>();
            _ = services.AddTransient<Server.Interfaces.Settings.IServiceTimeGroup, Settings7.ServiceTimeGroup>();
            _ = services.AddTransient<Server.Interfaces.Settings.IShipmentChangeElement, Settings8.ShipmentChangeElement>();
            _ = services.AddTransient<Server.Interfaces.Settings.IShipmentType, Settings9.ShipmentType>();
            _ = services.AddTransient<Server.Interfaces.Settings.ISystemSettings, Settings10.SystemSettings>();
            _ = services.AddTransient<Server.Interfaces.Settings.ITerminology, Settings11.Terminology>();
            _ = services.AddTransient<Server.Interfaces.Settings.ITimeFailureReason, Settings12.TimeFailureReason>();
            // This Registers entry sits among the Settings entries. The position does not matter,
            // because it registers a distinct interface and no two registrations in this method
            // compete for the same service type.
            _ = services.AddTransient<Server.Interfaces.Registers.ITripCostGroup, Registers34.TripCostGroup>();
            _ = services.AddTransient<Server.Interfaces.Settings.ITripStatus, Settings13.TripStatus>();
            _ = services.AddTransient<Server.Interfaces.Settings.IUserOfficeSetting, Settings14.UserOfficeSetting>();
            _ = services.AddTransient<Server.Interfaces.Settings.IWebStyleSheet, Settings15.WebStyleSheet>();
            _ = services.AddTransient<Server.Interfaces.Settings.IWorkType, Settings16.WorkType>();
            _ = services.AddTransient<Server.Interfaces.Settings.IZoneDirectionCode, Settings17.ZoneDirectionCode>();
            _ = services.AddTransient<Server.Interfaces.Statistics.IApi, Statistics.Api>();
            _ = services.AddTransient<Server.Interfaces.Statistics.IStatistic, Statistics1.Statistic>();
            _ = services.AddTransient<Server.Interfaces.Statistics.IStatisticsInputControl, Statistics2.StatisticsInputControl>();
            _ = services.AddTransient<Server.Interfaces.Statistics.IStatisticsQuery, Statistics3.StatisticsQuery>();
            _ = services.AddTransient<Server.Interfaces.Terminal.ITerminal, Terminal.Terminal>();
            _ = services.AddTransient<Server.Interfaces.Update.IInstallationTool, Update.InstallationTool>();
            _ = services.AddTransient<Server.Interfaces.Update.IMainService, Update1.MainService>();
            _ = services.AddTransient<Server.Interfaces.Update.ISatellite, Update2.Satellite>();
            // The nested namespaces below (Dispatching.LogData, Economy.Invoices, and so on) each
            // get their own alias group, because a class there cannot be reached through the
            // parent alias without its full sub-path.
            _ = services.AddTransient<Server.Interfaces.Dispatching.LogData.ILogData, LogData.LogData>();
            _ = services.AddTransient<Server.Interfaces.Dispatching.ShipmentLists.IAccess, ShipmentLists.Access>();
            // IEconomicUnit1 to IEconomicUnit5 are separate interfaces, each mapped to the class
            // with the same number.
            _ = services.AddTransient<Server.Interfaces.Economy.EconomicUnit.IEconomicUnit1, EconomicUnit.EconomicUnit1>();
            _ = services.AddTransient<Server.Interfaces.Economy.EconomicUnit.IEconomicUnit2, EconomicUnit1.EconomicUnit2>();
            _ = services.AddTransient<Server.Interfaces.Economy.EconomicUnit.IEconomicUnit3, EconomicUnit2.EconomicUnit3>();
            _ = services.AddTransient<Server.Interfaces.Economy.EconomicUnit.IEconomicUnit4, EconomicUnit3.EconomicUnit4>();
            _ = services.AddTransient<Server.Interfaces.Economy.EconomicUnit.IEconomicUnit5, EconomicUnit4.EconomicUnit5>();
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.IAutomaticPayment, Invoices.AutomaticPayment>();
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.ICorrectionInvoice, Invoices1.CorrectionInvoice>();
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.ICurrencyExtraGroup, Invoices2.CurrencyExtraGroup>();
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.ICustomerInvoiceInterval, Invoices3.CustomerInvoiceInterval>();
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.IFuelExtraGroup, Invoices4.FuelExtraGroup>();
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.IInterestInvoice, Invoices5.InterestInvoice>();
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.IInvoice, Invoices6.Invoice>();
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.IInvoiceArchive, Invoices7.InvoiceArchive>();
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.IInvoiceCorrectionLimit, Invoices8.InvoiceCorrectionLimit>();
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.IInvoiceCreator, Invoices9.InvoiceCreator>();
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.IInvoiceInformation, Invoices10.InvoiceInformation>();
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.IInvoiceInterestRate, Invoices11.InvoiceInterestRate>();
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.IInvoiceItem, Invoices12.InvoiceItem>();
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.IInvoiceNumberSeries, Invoices13.InvoiceNumberSeries>();
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.IInvoicePaymentCondition, Invoices14.InvoicePaymentCondition>();
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.IInvoicePeriod, Invoices15.InvoicePeriod>();
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.IInvoicePeriodType, Invoices16.InvoicePeriodType>();
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.IInvoiceReminder, Invoices17.InvoiceReminder>();
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.IInvoiceSummary, Invoices18.InvoiceSummary>();
            // Invoices aliases are reused here; they all name Economy.Invoices, so the choice of
            // alias has no effect.
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.IInvoiceTemplateScheme, Invoices.InvoiceTemplateScheme>();
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.IManualInvoice, Invoices1.ManualInvoice>();
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.IRecalculateInvoicePrices, Invoices2.RecalculateInvoicePrices>();
            _ = services.AddTransient<Server.Interfaces.Economy.PriceLists.IAdjustPrices, PriceLists.AdjustPrices>();
            _ = services.AddTransient<Server.Interfaces.Economy.PriceLists.IMatrixPrice, PriceLists1.MatrixPrice>();
            _ = services.AddTransient<Server.Interfaces.Economy.PriceLists.IPriceDiscount, PriceLists2.PriceDiscount>();
            _ = services.AddTransient<Server.Interfaces.Economy.PriceLists.IPriceDiscountForCustomer, PriceLists3.PriceDiscountForCustomer>();
            _ = services.AddTransient<Server.Interfaces.Economy.PriceLists.IPriceDiscountForGroup, PriceLists4.PriceDiscountForGroup>();
            _ = services.AddTransient<Server.Interfaces.Economy.PriceLists.IPriceList, PriceLists5.PriceList>();
            _ = services.AddTransient<Server.Interfaces.Economy.PriceLists.IServiceList, PriceLists.ServiceList>();
            _ = services.AddTransient<Server.Interfaces.Economy.Salaries.IAgreement, Salaries.Agreement>();
            _ = services.AddTransient<Server.Interfaces.Economy.Salaries.ISalary, Salaries1.Salary>();
            _ = services.AddTransient<Server.Interfaces.Economy.SupplierBills.IBillAddition, SupplierBills.BillAddition>();
            _ = services.AddTransient<Server.Interfaces.Economy.SupplierBills.IBillAdditionImport, SupplierBills1.BillAdditionImport>();
            _ = services.AddTransient<Server.Interfaces.Economy.SupplierBills.IExternalCredit, SupplierBills2.ExternalCredit>();
            _ = services.AddTransient<Server.Interfaces.Economy.SupplierBills.IPeriodSummary, SupplierBills3.PeriodSummary>();
            _ = services.AddTransient<Server.Interfaces.Economy.SupplierBills.IPredefinedBillAddition, SupplierBills4.PredefinedBillAddition>();
            _ = services.AddTransient<Server.Interfaces.Economy.SupplierBills.IResourceCrediting, SupplierBills5.ResourceCrediting>();
            _ = services.AddTransient<Server.Interfaces.Economy.SupplierBills.IResourceLoan, SupplierBills6.ResourceLoan>();
            _ = services.AddTransient<Server.Interfaces.Economy.SupplierBills.ISupplierBill, SupplierBills7.SupplierBill>();
            _ = services.AddTransient<Server.Interfaces.Economy.SupplierBills.ISupplierBillInterval, SupplierBills8.SupplierBillInterval>();
            _ = services.AddTransient<Server.Interfaces.Economy.SupplierBills.ISupplierBillPeriodType, SupplierBills9.SupplierBillPeriodType>();
            // Orders.DriverSummaries.IDriverSummary and Reports.Queries.IDriverSummary are
            // separate service types with separate implementations.
            _ = services.AddTransient<Server.Interfaces.Orders.DriverSummaries.IDriverSummary, DriverSummaries.DriverSummary>();
            _ = services.AddTransient<Server.Interfaces.Orders.OrderCheck.IOrderCheck, OrderCheck.OrderCheck>();
            _ = services.AddTransient<Server.Interfaces.Orders.OrderCheck.IOrderCheckSettingSearches, OrderCheck1.OrderCheckSettingSearches>();
            _ = services.AddTransient<Server.Interfaces.Orders.OrderCheck.IOrderCheckSettingSearchesSelections, OrderCheck2.OrderCheckSettingSearchesSelections>();
            _ = services.AddTransient<Server.Interfaces.Registers.Customers.ICostPool, Customers.CostPool>();
            _ = services.AddTransient<Server.Interfaces.Registers.Customers.ICustomer, Customers1.Customer>();
            _ = services.AddTransient<Server.Interfaces.Registers.Customers.ICustomerCategory, Customers2.CustomerCategory>();
            _ = services.AddTransient<Server.Interfaces.Registers.Customers.IStatisticalCustomer, Customers3.StatisticalCustomer>();
            // Registers.Customers.ITerminal is a distinct service from Terminal.ITerminal and
            // Dispatching.ITerminal.
            _ = services.AddTransient<Server.Interfaces.Registers.Customers.ITerminal, Customers4.Terminal>();
            _ = services.AddTransient<Server.Interfaces.Registers.Employees.IEmployeeProgressiveTax, Employees.EmployeeProgressiveTax>();
            _ = services.AddTransient<Server.Interfaces.Registers.Employees.IEmployeeSchedule, Employees1.EmployeeSchedule>();
            _ = services.AddTransient<Server.Interfaces.Reports.Queries.ICreditNote, Queries.CreditNote>();
            _ = services.AddTransient<Server.Interfaces.Reports.Queries.IDriverSummary, Queries1.DriverSummary>();
            _ = services.AddTransient<Server.Interfaces.Reports.Queries.IInvoice, Queries2.Invoice>();
            _ = services.AddTransient<Server.Interfaces.Reports.Queries.IInvoiceSummary, Queries3.InvoiceSummary>();
            _ = services.AddTransient<Server.Interfaces.Reports.Queries.ISalary, Queries4.Salary>();
            // Settings31 to Settings33 also name the Settings namespace; the .Access part selects
            // the nested namespace where these classes live.
            _ = services.AddTransient<Server.Interfaces.Settings.Access.IAccessManager, Settings31.Access.AccessManager>();
            _ = services.AddTransient<Server.Interfaces.Settings.Access.IUser, Settings32.Access.User>();
            _ = services.AddTransient<Server.Interfaces.Settings.Access.IUserGroup, Settings33.Access.UserGroup>();
            _ = services.AddTransient<Server.Interfaces.Settings.AddressImport.IImporter, AddressImport.Importer>();
            _ = services.AddTransient<Server.Interfaces.Settings.DispatchSettings.IStateWindowGroup, DispatchSettings.StateWindowGroup>();
            _ = services.AddTransient<Server.Interfaces.Settings.EdiSettings.IExternalDataCustomer, EdiSettings.ExternalDataCustomer>();
            _ = services.AddTransient<Server.Interfaces.Settings.EdiSettings.IExternalDataFormat, EdiSettings1.ExternalDataFormat>();
            _ = services.AddTransient<Server.Interfaces.Settings.EdiSettings.IExternalDataFormatTextField, EdiSettings2.ExternalDataFormatTextField>();
            _ = services.AddTransient<Server.Interfaces.Settings.EdiSettings.IExternalDataLog, EdiSettings3.ExternalDataLog>();
            _ = services.AddTransient<Server.Interfaces.Settings.EdiSettings.IExternalDataStatusCheck, EdiSettings4.ExternalDataStatusCheck>();
            _ = services.AddTransient<Server.Interfaces.Settings.EdiSettings.IExternalDataTransfer, EdiSettings5.ExternalDataTransfer>();
            _ = services.AddTransient<Server.Interfaces.Settings.EdiSettings.IExternalDataTransport, EdiSettings6.ExternalDataTransport>();
            _ = services.AddTransient<Server.Interfaces.Settings.EdiSettings.IOrderAgreement, EdiSettings7.OrderAgreement>();
            _ = services.AddTransient<Server.Interfaces.Settings.LifeCycles.IDeliveryLifeCycleGroup, LifeCycles.DeliveryLifeCycleGroup>();
            _ = services.AddTransient<Server.Interfaces.Settings.LifeCycles.IStatus, LifeCycles1.Status>();
            _ = services.AddTransient<Server.Interfaces.Settings.Messages.IMessageGroup, Messages.MessageGroup>();
            _ = services.AddTransient<Server.Interfaces.Settings.OrderSettings.IOrderEntrySetting, OrderSettings.OrderEntrySetting>();
            _ = services.AddTransient<Server.Interfaces.Settings.OrderSettings.IOrderRule, OrderSettings1.OrderRule>();
            _ = services.AddTransient<Server.Interfaces.Settings.OrderSettings.IOrderSetting, OrderSettings2.OrderSetting>();
            _ = services.AddTransient<Server.Interfaces.Settings.WeightCalculation.ILengthRuleSet, WeightCalculation.LengthRuleSet>();
            _ = services.AddTransient<Server.Interfaces.Settings.WeightCalculation.IRoundingRuleSet, WeightCalculation1.RoundingRuleSet>();
            _ = services.AddTransient<Server.Interfaces.Settings.WeightCalculation.IWeightCalculation, WeightCalculation2.WeightCalculation>();
            _ = services.AddTransient<Server.Interfaces.Web.Customer.ICustomerReference, Customer.CustomerReference>();
            _ = services.AddTransient<Server.Interfaces.Web.Customer.IDelivery, Customer1.Delivery>();
            _ = services.AddTransient<Server.Interfaces.Web.Customer.IDocuments, Customer2.Documents>();
            _ = services.AddTransient<Server.Interfaces.Web.Customer.IInternetFrequentAddress, Customer3.InternetFrequentAddress>();
            _ = services.AddTransient<Server.Interfaces.Web.Customer.IInvoice, Customer4.Invoice>();
            _ = services.AddTransient<Server.Interfaces.Web.Customer.ILogin, Customer5.Login>();
            _ = services.AddTransient<Server.Interfaces.Web.Customer.IMap, Customer6.Map>();
            _ = services.AddTransient<Server.Interfaces.Web.Customer.IOrder, Customer7.Order>();
            _ = services.AddTransient<Server.Interfaces.Web.Customer.IProofOfDelivery, Customer8.ProofOfDelivery>();
            // Customer.Settings resolves against the Web.Customer alias, not the root Settings
            // alias, because the alias is used as a qualifier.
            _ = services.AddTransient<Server.Interfaces.Web.Customer.ISettings, Customer.Settings>();
            _ = services.AddTransient<Server.Interfaces.Web.Driver.IShipment, Driver.Shipment>();
            _ = services.AddTransient<Server.Interfaces.Web.Filter.IWebFilter, Filter.WebFilter>();
            _ = services.AddTransient<Server.Interfaces.Web.Login.ILogin, Login.Login>();
            // This registers a comparer as a transient service like the others, so each consumer
            // gets its own instance.
            _ = services.AddTransient<Server.Interfaces.Web.Login.IReadOnlyMemoryByteComparer, Login1.ReadOnlyMemoryByteComparer>();
            _ = services.AddTransient<Server.Interfaces.Web.New.ITT, New.TT>();
            _ = services.AddTransient<Server.Interfaces.Web.Resource.ICustomer, Resource.Customer>();
            _ = services.AddTransient<Server.Interfaces.Web.Resource.IProofOfDelivery, Resource1.ProofOfDelivery>();
            _ = services.AddTransient<Server.Interfaces.Web.Resource.IShipmentSearch, Resource2.ShipmentSearch>();
            _ = services.AddTransient<Server.Interfaces.Web.Subcontractor.IShipment, Subcontractor.Shipment>();
            _ = services.AddTransient<Server.Interfaces.Web.Subcontractor.ISubcontractorBills, Subcontractor1.SubcontractorBills>();
            _ = services.AddTransient<Server.Interfaces.Web.Supplier.IShipment, Supplier.Shipment>();
            _ = services.AddTransient<Server.Interfaces.Web.Supplier.ISupplierBills, Supplier1.SupplierBills>();
            _ = services.AddTransient<Server.Interfaces.Web.Terminal.IShipment, Terminal1.Shipment>();
            _ = services.AddTransient<Server.Interfaces.Web.Terminal.IStatistics, Terminal2.Statistics>();
            _ = services.AddTransient<Server.Interfaces.Web.Vehicle.IShipment, Vehicle.Shipment>();
            // Invoices19 to Invoices21 name Economy.Invoices.Exports, not Economy.Invoices, so
            // classes from this group must use one of these three aliases.
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.Exports.IInvoiceExport, Invoices19.InvoiceExport>();
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.Exports.IInvoiceExportCollectionSetting, Invoices20.InvoiceExportCollectionSetting>();
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.Exports.IInvoiceExportLog, Invoices21.InvoiceExportLog>();
            // Invoices20 is reused for a second class in the same Exports namespace, which is
            // valid because the alias stands for the namespace, not for one class.
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.Exports.IInvoicePeriodExport, Invoices20.InvoicePeriodExport>();
            _ = services.AddTransient<Server.Interfaces.Economy.Invoices.InvoiceAdminFees.IInvoiceAdminFeeGroup, InvoiceAdminFees.InvoiceAdminFeeGroup>();
            // The Exports aliases refer to Economy.SupplierBills.Exports only. Invoice exports use
            // the Invoices19 to Invoices21 aliases instead.
            _ = services.AddTransient<Server.Interfaces.Economy.SupplierBills.Exports.ISupplierBillExport, Exports.SupplierBillExport>();
            _ = services.AddTransient<Server.Interfaces.Economy.SupplierBills.Exports.ISupplierBillExportCollectionSetting, Exports1.SupplierBillExportCollectionSetting>();
            _ = services.AddTransient<Server.Interfaces.Economy.SupplierBills.Exports.ISupplierBillPeriodExport, Exports2.SupplierBillPeriodExport>();
            _ = services.AddTransient<Server.Interfaces.Economy.SupplierBills.Exports.ISupplierBillSummaryExport, Exports3.SupplierBillSummaryExport>();
        }
    }
}
