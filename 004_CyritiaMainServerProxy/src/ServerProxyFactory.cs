/*
 * Gives callers one static entry point per service interface, and each entry picks the
 * implementation at call time. Most entries pass their settable mock and a lambda that builds a
 * proxy around the one shared Caller to the private generic Create. That helper returns the mock
 * if one is set; otherwise it resolves the interface from CallerBase.LocalServer when
 * CallerBase.LocalCall is true, and otherwise it runs the lambda. The other entries skip the
 * helper: they return their mock or a new instance from a parameterless constructor, whatever
 * LocalCall says. The factory keeps no instances of its own, so each call decides afresh from the
 * current mock and LocalCall values, and changing either affects only later calls.
 */
namespace Cyritia.Main.ServerProxy
{
    using System;
    using Microsoft.Extensions.DependencyInjection;
    using Cyritia.Main.Server;

    /// <summary>
    /// Hands out one service proxy per interface. Each proxy has a static Mock property and a
    /// Create method. The Create method returns the mock when one is set, and otherwise a new
    /// instance of the class of the same name in Cyritia.Main.Server with LocalCall, or the REST
    /// proxy of that name with a remote server (the older proxies choose per call). The mocks are
    /// static, so one assigned value applies to every caller in the process (or AppDomain) until
    /// it is set back to null. Tests that set a mock should clear it afterwards, or later tests
    /// get it too.
    /// </summary>
    public class ServerProxyFactory
    {
        /// <summary>
        /// The caller the created proxies share; its connection and sign-in state are static.
        /// </summary>
        private static readonly ICallerBase Caller = new CallerBase();

        /// <summary>
        /// Picks from three sources in a fixed order and returns the first that applies: the given
        /// mock, then the container behind CallerBase.LocalServer when CallerBase.LocalCall is
        /// true, then the proxy delegate. T is inferred from the mock argument, so the type of each
        /// public method's Mock property is also the key the container is asked for. The class
        /// constraint lets the null test on mock compile when T is an interface. Example:
        /// CreateCacheObject with MockCache null and LocalCall false runs the delegate and returns
        /// a new Cache built on Caller.
        /// </summary>
        private static T Create<T>(T mock, Func<T> proxy) where T : class
        {
            // The mock is tested before LocalCall, so an assigned mock wins in local mode too. The
            // delegate runs only on the last branch, so no proxy object is built when a mock or
            // the container answers. GetRequiredService throws InvalidOperationException when no
            // service of type T is registered. Nothing here catches it, so it reaches whoever
            // called the public Create method. LocalCall and LocalServer are read on every call,
            // so flipping LocalCall changes what later calls return but not objects already handed
            // out.
            return mock ?? (CallerBase.LocalCall ? CallerBase.LocalServer.GetRequiredService<T>() : proxy());
        }

        #region CreateObject

        /// <summary>
        /// Null until assigned. While it is set, CreateAccessCheckObject returns this exact
        /// instance on each call, in local and remote mode alike. Assigning null again brings back
        /// the container or proxy path.
        /// </summary>
        public static Server.Interfaces.IAccessCheck MockAccessCheck { get; set; }

        /// <summary>
        /// Trace with MockAccessCheck null: with LocalCall true, Server.Interfaces.IAccessCheck is
        /// resolved from LocalServer and AccessCheck is never constructed here. With LocalCall
        /// false, a new AccessCheck is built on the shared Caller, a separate object for each call.
        /// </summary>
        public static Server.Interfaces.IAccessCheck CreateAccessCheckObject()
        {
            return Create(MockAccessCheck, () => new AccessCheck(Caller));
        }

        public static Server.Interfaces.ICache MockCache { get; set; }

        /// <summary>
        /// Keyed on Server.Interfaces.ICache, a different type from the
        /// Server.Interfaces.Gis.ICache used by CreateGisCacheObject. In local mode the two methods
        /// ask the container for separate registrations, even though both remote classes are named
        /// Cache, and setting MockCache leaves the Gis method alone.
        /// </summary>
        public static Server.Interfaces.ICache CreateCacheObject()
        {
            return Create(MockCache, () => new Cache(Caller));
        }

        public static Server.Interfaces.ICheckTerminology MockCheckTerminology { get; set; }

        /// <summary>
        /// In remote mode this builds CheckTerminology on Caller. DynamicTerminology and
        /// Settings.Terminology further down have their own mocks and interface keys, so a mock set
        /// here replaces only this one.
        /// </summary>
        public static Server.Interfaces.ICheckTerminology CreateCheckTerminologyObject()
        {
            return Create(MockCheckTerminology, () => new CheckTerminology(Caller));
        }

        public static Server.Interfaces.IConnectionStringOfficeAndTerminologyDataDB MockConnectionStringOfficeAndTerminologyDataDB { get; set; }

        /// <summary>
        /// Local mode resolves Server.Interfaces.IConnectionStringOfficeAndTerminologyDataDB.
        /// Remote mode wraps Caller in a new ConnectionStringOfficeAndTerminologyDataDB. Because
        /// the factory holds nothing between calls, two calls in remote mode give two distinct
        /// objects that share one Caller.
        /// </summary>
        public static Server.Interfaces.IConnectionStringOfficeAndTerminologyDataDB CreateConnectionStringOfficeAndTerminologyDataDBObject()
        {
            return Create(MockConnectionStringOfficeAndTerminologyDataDB, () => new ConnectionStringOfficeAndTerminologyDataDB(Caller));
        }

        public static Server.Interfaces.IDatabaseTools MockDatabaseTools { get; set; }

        /// <summary>
        /// When a test sets MockDatabaseTools, both the container and the proxy constructor are
        /// bypassed, so DatabaseTools is not instantiated at all for that call.
        /// </summary>
        public static Server.Interfaces.IDatabaseTools CreateDatabaseToolsObject()
        {
            return Create(MockDatabaseTools, () => new DatabaseTools(Caller));
        }

        public static Server.Interfaces.IDynamicTerminology MockDynamicTerminology { get; set; }

        /// <summary>
        /// With no mock and LocalCall false, the lambda builds DynamicTerminology on Caller. With
        /// LocalCall true, the container's registration for Server.Interfaces.IDynamicTerminology
        /// decides the object, including whether repeated calls share one instance.
        /// </summary>
        public static Server.Interfaces.IDynamicTerminology CreateDynamicTerminologyObject()
        {
            return Create(MockDynamicTerminology, () => new DynamicTerminology(Caller));
        }

        public static Server.Interfaces.IExcelExportSetting MockExcelExportSetting { get; set; }

        public static Server.Interfaces.IExcelExportSetting CreateExcelExportSettingObject()
        {
            return Create(MockExcelExportSetting, () => new ExcelExportSetting(Caller));
        }

        public static Server.Interfaces.IFormFlow MockFormFlow { get; set; }

        /// <summary>
        /// Goes through the same three-way choice. The concrete FormFlow type is only named inside
        /// the lambda, so it is only constructed when neither a mock nor local mode answers.
        /// </summary>
        public static Server.Interfaces.IFormFlow CreateFormFlowObject()
        {
            return Create(MockFormFlow, () => new FormFlow(Caller));
        }

        /// <summary>
        /// A mock assigned here also shadows local mode, so a test can replace this service without
        /// configuring LocalServer at all.
        /// </summary>
        public static Server.Interfaces.ILogon MockLogon { get; set; }

        /// <summary>
        /// Keyed on Server.Interfaces.ILogon. Web.Customer.ILogin and Web.Login.ILogin further down
        /// are separate interfaces with their own mocks, so setting MockLogon does not change what
        /// those methods return.
        /// </summary>
        public static Server.Interfaces.ILogon CreateLogonObject()
        {
            return Create(MockLogon, () => new Logon(Caller));
        }

        public static Server.Interfaces.IMessageProxyLog MockMessageProxyLog { get; set; }

        /// <summary>
        /// Trace: MockMessageProxyLog null and LocalCall true gives the container's
        /// Server.Interfaces.IMessageProxyLog; LocalCall false gives a new MessageProxyLog on
        /// Caller.
        /// </summary>
        public static Server.Interfaces.IMessageProxyLog CreateMessageProxyLogObject()
        {
            return Create(MockMessageProxyLog, () => new MessageProxyLog(Caller));
        }

        public static Server.Interfaces.IRoutingAttributes MockRoutingAttributes { get; set; }

        /// <summary>
        /// The remote object is a new RoutingAttributes for each call. RoutingLog below is a
        /// separate key and mock, so stubbing one leaves the other on its normal path.
        /// </summary>
        public static Server.Interfaces.IRoutingAttributes CreateRoutingAttributesObject()
        {
            return Create(MockRoutingAttributes, () => new RoutingAttributes(Caller));
        }

        public static Server.Interfaces.IRoutingLog MockRoutingLog { get; set; }

        /// <summary>
        /// Same helper path as RoutingAttributes above. With both mocks null in remote mode, the
        /// two methods return unrelated objects that share only the Caller field.
        /// </summary>
        public static Server.Interfaces.IRoutingLog CreateRoutingLogObject()
        {
            return Create(MockRoutingLog, () => new RoutingLog(Caller));
        }

        /// <summary>
        /// Its type is spelled Interfaces.IXmlImport, not Server.Interfaces.IXmlImport. C# looks
        /// that prefix up from Cyritia.Main.ServerProxy outward, so it can name a different
        /// namespace than the Server-prefixed interfaces that go through the Create helper.
        /// </summary>
        public static Interfaces.IXmlImport MockXmlImport { get; set; }

        public static Interfaces.IXmlImport CreateXmlImportObject()
        {
            // Bypasses Create. With no mock it constructs XmlImport with no arguments even when
            // LocalCall is set, so no container lookup happens and the shared Caller is not passed
            // in. The new is evaluated only when MockXmlImport is null, because the
            // null-coalescing operator short-circuits.
            return MockXmlImport ?? new XmlImport();
        }
        #endregion

        #region Accounting
        /// <summary>
        /// The doubled word follows the naming pattern of this class: Mock, then each namespace
        /// segment below the root, then the class name. The Accounting namespace plus the
        /// Accounting class gives MockAccountingAccounting.
        /// </summary>
        public static Server.Interfaces.Accounting.IAccounting MockAccountingAccounting { get; set; }

        /// <summary>
        /// Trace with no mock: local mode resolves Server.Interfaces.Accounting.IAccounting, and
        /// remote mode builds the nested Accounting.Accounting type on Caller.
        /// </summary>
        public static Server.Interfaces.Accounting.IAccounting CreateAccountingAccountingObject()
        {
            // Accounting.Accounting is resolved relative to Cyritia.Main.ServerProxy or the
            // imported Cyritia.Main.Server namespace. Every namespace-qualified new in this class
            // depends on the same lookup.
            return Create(MockAccountingAccounting, () => new Accounting.Accounting(Caller));
        }
        #endregion

        #region Addresses
        /// <summary>
        /// Typed on Server.Interfaces.Addresses.IAddress. That is the key
        /// CreateAddressesAddressObject asks the container for when the property is null and
        /// LocalCall is true.
        /// </summary>
        public static Server.Interfaces.Addresses.IAddress MockAddressesAddress { get; set; }

        /// <summary>
        /// The remote path builds Addresses.Address on Caller. A mock here affects only this
        /// method; settings such as Settings.AddressSetting and Mobile.AddressTranslation have
        /// their own members.
        /// </summary>
        public static Server.Interfaces.Addresses.IAddress CreateAddressesAddressObject()
        {
            return Create(MockAddressesAddress, () => new Addresses.Address(Caller));
        }
        #endregion

        #region CTI
        /// <summary>
        /// Typed with the Interfaces prefix like MockXmlImport, which marks it as one of the
        /// members that never reach the Create helper.
        /// </summary>
        public static Interfaces.CTI.ILookup MockCTILookup { get; set; }

        /// <summary>
        /// Returns the mock or a new CTI.Lookup from its parameterless constructor. LocalCall and
        /// LocalServer are not consulted, so a process in local mode still gets CTI.Lookup rather
        /// than a container-resolved object.
        /// </summary>
        public static Interfaces.CTI.ILookup CreateCTILookupObject()
        {
            return MockCTILookup ?? new CTI.Lookup();
        }
        #endregion

        #region CustomerExports
        public static Server.Interfaces.CustomerExports.ICustomerExport MockCustomerExportsCustomerExport { get; set; }

        /// <summary>
        /// Name built from the CustomerExports namespace and the CustomerExport class. With no
        /// mock, local mode resolves Server.Interfaces.CustomerExports.ICustomerExport and remote
        /// mode constructs CustomerExports.CustomerExport on Caller.
        /// </summary>
        public static Server.Interfaces.CustomerExports.ICustomerExport CreateCustomerExportsCustomerExportObject()
        {
            return Create(MockCustomerExportsCustomerExport, () => new CustomerExports.CustomerExport(Caller));
        }
        #endregion

        #region Dispatching
        /// <summary>
        /// Typed on Server.Interfaces.Dispatching.IDelivery, a different interface from
        /// Server.Interfaces.Web.Customer.IDelivery further down. A test that stubs one Delivery
        /// does not stub the other.
        /// </summary>
        public static Server.Interfaces.Dispatching.IDelivery MockDispatchingDelivery { get; set; }

        /// <summary>
        /// The remote path constructs Dispatching.Delivery on Caller. When LocalCall is true, the
        /// container must hold a registration for the Dispatching IDelivery or GetRequiredService
        /// throws.
        /// </summary>
        public static Server.Interfaces.Dispatching.IDelivery CreateDispatchingDeliveryObject()
        {
            return Create(MockDispatchingDelivery, () => new Dispatching.Delivery(Caller));
        }

        public static Server.Interfaces.Dispatching.IDispatchV2 MockDispatchingDispatchV2 { get; set; }

        /// <summary>
        /// The V2 suffix is part of both the interface and the class name, so the generated mock
        /// and method names carry it too. The remote path builds Dispatching.DispatchV2 on Caller.
        /// </summary>
        public static Server.Interfaces.Dispatching.IDispatchV2 CreateDispatchingDispatchV2Object()
        {
            return Create(MockDispatchingDispatchV2, () => new Dispatching.DispatchV2(Caller));
        }

        public static Server.Interfaces.Dispatching.IDriverMessage MockDispatchingDriverMessage { get; set; }

        /// <summary>
        /// Three-way choice keyed on Server.Interfaces.Dispatching.IDriverMessage. In remote mode
        /// each call gives a new DriverMessage proxy.
        /// </summary>
        public static Server.Interfaces.Dispatching.IDriverMessage CreateDispatchingDriverMessageObject()
        {
            return Create(MockDispatchingDriverMessage, () => new Dispatching.DriverMessage(Caller));
        }

        public static Server.Interfaces.Dispatching.IDriverWorkingSession MockDispatchingDriverWorkingSession { get; set; }

        /// <summary>
        /// DriverWorkingSession is separate from WorkingSession and WorkingSessions in the same
        /// namespace. Each has its own mock, so a test must set each one it depends on.
        /// </summary>
        public static Server.Interfaces.Dispatching.IDriverWorkingSession CreateDispatchingDriverWorkingSessionObject()
        {
            return Create(MockDispatchingDriverWorkingSession, () => new Dispatching.DriverWorkingSession(Caller));
        }

        public static Server.Interfaces.Dispatching.IEmployees MockDispatchingEmployees { get; set; }

        /// <summary>
        /// Keyed on Dispatching.IEmployees. The Registers.IEmployee handled by
        /// CreateRegistersEmployeeObject is another key, so stubbing one leaves the other live.
        /// </summary>
        public static Server.Interfaces.Dispatching.IEmployees CreateDispatchingEmployeesObject()
        {
            return Create(MockDispatchingEmployees, () => new Dispatching.Employees(Caller));
        }

        public static Server.Interfaces.Dispatching.IFerry MockDispatchingFerry { get; set; }

        /// <summary>
        /// Trace: with no mock and LocalCall false, this returns a new Dispatching.Ferry on Caller.
        /// Registers.FerryDeparture is reached through its own method and mock.
        /// </summary>
        public static Server.Interfaces.Dispatching.IFerry CreateDispatchingFerryObject()
        {
            return Create(MockDispatchingFerry, () => new Dispatching.Ferry(Caller));
        }

        public static Server.Interfaces.Dispatching.IFilter MockDispatchingFilter { get; set; }

        /// <summary>
        /// Dispatching.Filter and Web.Filter.WebFilter are distinct classes and interface keys
        /// here. Setting MockDispatchingFilter does not affect CreateWebFilterWebFilterObject.
        /// </summary>
        public static Server.Interfaces.Dispatching.IFilter CreateDispatchingFilterObject()
        {
            return Create(MockDispatchingFilter, () => new Dispatching.Filter(Caller));
        }

        public static Server.Interfaces.Dispatching.IFreeTextMessage MockDispatchingFreeTextMessage { get; set; }

        /// <summary>
        /// In remote mode this builds FreeTextMessage on Caller. FreeTextMessageGroup below is a
        /// separate key, even though the names share a prefix.
        /// </summary>
        public static Server.Interfaces.Dispatching.IFreeTextMessage CreateDispatchingFreeTextMessageObject()
        {
            return Create(MockDispatchingFreeTextMessage, () => new Dispatching.FreeTextMessage(Caller));
        }

        public static Server.Interfaces.Dispatching.IFreeTextMessageGroup MockDispatchingFreeTextMessageGroup { get; set; }

        /// <summary>
        /// The group variant of the method above, with its own mock and its own container key,
        /// Server.Interfaces.Dispatching.IFreeTextMessageGroup.
        /// </summary>
        public static Server.Interfaces.Dispatching.IFreeTextMessageGroup CreateDispatchingFreeTextMessageGroupObject()
        {
            return Create(MockDispatchingFreeTextMessageGroup, () => new Dispatching.FreeTextMessageGroup(Caller));
        }

        public static Server.Interfaces.Dispatching.IFreeVehicles MockDispatchingFreeVehicles { get; set; }

        /// <summary>
        /// Same pattern. The concrete Dispatching.FreeVehicles is only built when no mock is set
        /// and LocalCall is false.
        /// </summary>
        public static Server.Interfaces.Dispatching.IFreeVehicles CreateDispatchingFreeVehiclesObject()
        {
            return Create(MockDispatchingFreeVehicles, () => new Dispatching.FreeVehicles(Caller));
        }

        public static Server.Interfaces.Dispatching.IMap MockDispatchingMap { get; set; }

        /// <summary>
        /// Keyed on Dispatching.IMap. Web.Customer.IMap further down is a different interface, so
        /// mocks for the two do not overlap.
        /// </summary>
        public static Server.Interfaces.Dispatching.IMap CreateDispatchingMapObject()
        {
            return Create(MockDispatchingMap, () => new Dispatching.Map(Caller));
        }

        public static Server.Interfaces.Dispatching.INotifications MockDispatchingNotifications { get; set; }

        /// <summary>
        /// Three-way choice. In local mode the object comes from the container's registration for
        /// Server.Interfaces.Dispatching.INotifications, not from a Notifications constructor here.
        /// </summary>
        public static Server.Interfaces.Dispatching.INotifications CreateDispatchingNotificationsObject()
        {
            return Create(MockDispatchingNotifications, () => new Dispatching.Notifications(Caller));
        }

        public static Server.Interfaces.Dispatching.IPackage MockDispatchingPackage { get; set; }

        /// <summary>
        /// Returns the mock, the container's Dispatching.IPackage, or a new Dispatching.Package on
        /// Caller, checked in that order.
        /// </summary>
        public static Server.Interfaces.Dispatching.IPackage CreateDispatchingPackageObject()
        {
            return Create(MockDispatchingPackage, () => new Dispatching.Package(Caller));
        }

        public static Server.Interfaces.Dispatching.IPositionLog MockDispatchingPositionLog { get; set; }

        /// <summary>
        /// The remote path builds PositionLog on Caller, a fresh object for each call, since the
        /// factory stores nothing.
        /// </summary>
        public static Server.Interfaces.Dispatching.IPositionLog CreateDispatchingPositionLogObject()
        {
            return Create(MockDispatchingPositionLog, () => new Dispatching.PositionLog(Caller));
        }

        public static Server.Interfaces.Dispatching.ISettings MockDispatchingSettings { get; set; }

        /// <summary>
        /// Dispatching.ISettings is separate from Web.Customer.ISettings and from the Settings
        /// namespace members below. Each has its own mock and key.
        /// </summary>
        public static Server.Interfaces.Dispatching.ISettings CreateDispatchingSettingsObject()
        {
            return Create(MockDispatchingSettings, () => new Dispatching.Settings(Caller));
        }

        /// <summary>
        /// Typed with the Interfaces prefix, unlike its neighbours in this region, which puts it
        /// among the direct-construction members.
        /// </summary>
        public static Interfaces.Dispatching.IShipment MockDispatchingShipment { get; set; }

        public static Interfaces.Dispatching.IShipment CreateDispatchingShipmentObject()
        {
            // Skips Create: the result is the mock or a new parameterless Dispatching.Shipment,
            // whatever the LocalCall value. ShipmentChange and Shipments just below do go through
            // the helper, so local mode treats these three differently.
            return MockDispatchingShipment ?? new Dispatching.Shipment();
        }

        public static Server.Interfaces.Dispatching.IShipmentChange MockDispatchingShipmentChange { get; set; }

        /// <summary>
        /// Helper-based, so local mode resolves Server.Interfaces.Dispatching.IShipmentChange from
        /// the container. Compare CreateDispatchingShipmentObject above, which never consults it.
        /// </summary>
        public static Server.Interfaces.Dispatching.IShipmentChange CreateDispatchingShipmentChangeObject()
        {
            return Create(MockDispatchingShipmentChange, () => new Dispatching.ShipmentChange(Caller));
        }

        public static Server.Interfaces.Dispatching.IShipments MockDispatchingShipments { get; set; }

        /// <summary>
        /// Plural Shipments is its own interface and class. Trace in remote mode with no mock: a
        /// new Dispatching.Shipments built on Caller.
        /// </summary>
        public static Server.Interfaces.Dispatching.IShipments CreateDispatchingShipmentsObject()
        {
            return Create(MockDispatchingShipments, () => new Dispatching.Shipments(Caller));
        }

        public static Server.Interfaces.Dispatching.ITerminal MockDispatchingTerminal { get; set; }

        /// <summary>
        /// Keyed on Dispatching.ITerminal. Registers.Customers.ITerminal, Terminal.ITerminal and
        /// Web.Terminal interfaces are all separate keys, each with its own mock.
        /// </summary>
        public static Server.Interfaces.Dispatching.ITerminal CreateDispatchingTerminalObject()
        {
            return Create(MockDispatchingTerminal, () => new Dispatching.Terminal(Caller));
        }

        public static Server.Interfaces.Dispatching.IUpdateDataTest MockDispatchingUpdateDataTest { get; set; }

        /// <summary>
        /// Goes through the same helper as production services, so a mock here shadows local mode
        /// and remote mode alike.
        /// </summary>
        public static Server.Interfaces.Dispatching.IUpdateDataTest CreateDispatchingUpdateDataTestObject()
        {
            return Create(MockDispatchingUpdateDataTest, () => new Dispatching.UpdateDataTest(Caller));
        }

        public static Server.Interfaces.Dispatching.IUser MockDispatchingUser { get; set; }

        /// <summary>
        /// Dispatching.IUser and Settings.Access.IUser are different interfaces.
        /// CreateDispatchingUserObject and CreateSettingsAccessUserObject return unrelated objects
        /// unless a test assigns both mocks.
        /// </summary>
        public static Server.Interfaces.Dispatching.IUser CreateDispatchingUserObject()
        {
            return Create(MockDispatchingUser, () => new Dispatching.User(Caller));
        }

        public static Server.Interfaces.Dispatching.IVehicles MockDispatchingVehicles { get; set; }

        /// <summary>
        /// Keyed on Dispatching.IVehicles, separate from Registers.IVehicle and
        /// Registers.IVehicleType below.
        /// </summary>
        public static Server.Interfaces.Dispatching.IVehicles CreateDispatchingVehiclesObject()
        {
            return Create(MockDispatchingVehicles, () => new Dispatching.Vehicles(Caller));
        }

        public static Server.Interfaces.Dispatching.IWorkingSession MockDispatchingWorkingSession { get; set; }

        /// <summary>
        /// In remote mode this builds WorkingSession on Caller. The plural WorkingSessions below is
        /// a separate key.
        /// </summary>
        public static Server.Interfaces.Dispatching.IWorkingSession CreateDispatchingWorkingSessionObject()
        {
            return Create(MockDispatchingWorkingSession, () => new Dispatching.WorkingSession(Caller));
        }

        public static Server.Interfaces.Dispatching.IWorkingSessions MockDispatchingWorkingSessions { get; set; }

        /// <summary>
        /// Trace: with MockDispatchingWorkingSessions null and LocalCall true, this returns the
        /// container's Server.Interfaces.Dispatching.IWorkingSessions.
        /// </summary>
        public static Server.Interfaces.Dispatching.IWorkingSessions CreateDispatchingWorkingSessionsObject()
        {
            return Create(MockDispatchingWorkingSessions, () => new Dispatching.WorkingSessions(Caller));
        }

        public static Server.Interfaces.Dispatching.LogData.ILogData MockDispatchingLogDataLogData { get; set; }

        /// <summary>
        /// One namespace deeper, so the name carries Dispatching, LogData and LogData. The remote
        /// path builds Dispatching.LogData.LogData on Caller.
        /// </summary>
        public static Server.Interfaces.Dispatching.LogData.ILogData CreateDispatchingLogDataLogDataObject()
        {
            return Create(MockDispatchingLogDataLogData, () => new Dispatching.LogData.LogData(Caller));
        }

        public static Server.Interfaces.Dispatching.ShipmentLists.IAccess MockDispatchingShipmentListsAccess { get; set; }

        /// <summary>
        /// The name strings together Dispatching, ShipmentLists and Access. With no mock, local
        /// mode resolves Server.Interfaces.Dispatching.ShipmentLists.IAccess.
        /// </summary>
        public static Server.Interfaces.Dispatching.ShipmentLists.IAccess CreateDispatchingShipmentListsAccessObject()
        {
            return Create(MockDispatchingShipmentListsAccess, () => new Dispatching.ShipmentLists.Access(Caller));
        }
        #endregion

        #region Economy
        public static Server.Interfaces.Economy.IAccount MockEconomyAccount { get; set; }

        /// <summary>
        /// Economy.Account is a different class and key from Accounting.Accounting near the top.
        /// The remote path builds Economy.Account on Caller.
        /// </summary>
        public static Server.Interfaces.Economy.IAccount CreateEconomyAccountObject()
        {
            return Create(MockEconomyAccount, () => new Economy.Account(Caller));
        }

        public static Server.Interfaces.Economy.IAccountingGroup MockEconomyAccountingGroup { get; set; }

        /// <summary>
        /// Three-way choice keyed on Server.Interfaces.Economy.IAccountingGroup, with a fresh
        /// remote proxy on each call.
        /// </summary>
        public static Server.Interfaces.Economy.IAccountingGroup CreateEconomyAccountingGroupObject()
        {
            return Create(MockEconomyAccountingGroup, () => new Economy.AccountingGroup(Caller));
        }

        public static Server.Interfaces.Economy.IAccountingProject MockEconomyAccountingProject { get; set; }

        /// <summary>
        /// Returns the mock first. Otherwise it takes the container's Economy.IAccountingProject in
        /// local mode, or builds a new AccountingProject on Caller.
        /// </summary>
        public static Server.Interfaces.Economy.IAccountingProject CreateEconomyAccountingProjectObject()
        {
            return Create(MockEconomyAccountingProject, () => new Economy.AccountingProject(Caller));
        }

        public static Server.Interfaces.Economy.IAccountingRule MockEconomyAccountingRule { get; set; }

        /// <summary>
        /// Same pattern for AccountingRule. The constructor runs only on the remote branch.
        /// </summary>
        public static Server.Interfaces.Economy.IAccountingRule CreateEconomyAccountingRuleObject()
        {
            return Create(MockEconomyAccountingRule, () => new Economy.AccountingRule(Caller));
        }

        public static Server.Interfaces.Economy.IAccountingScheme MockEconomyAccountingScheme { get; set; }

        /// <summary>
        /// AccountingScheme has its own key. Stubbing AccountingRule or AccountingGroup does not
        /// affect this method.
        /// </summary>
        public static Server.Interfaces.Economy.IAccountingScheme CreateEconomyAccountingSchemeObject()
        {
            return Create(MockEconomyAccountingScheme, () => new Economy.AccountingScheme(Caller));
        }

        public static Server.Interfaces.Economy.IAccountsReceivableGroup MockEconomyAccountsReceivableGroup { get; set; }

        /// <summary>
        /// Trace in remote mode with no mock: a new Economy.AccountsReceivableGroup wrapping the
        /// shared Caller.
        /// </summary>
        public static Server.Interfaces.Economy.IAccountsReceivableGroup CreateEconomyAccountsReceivableGroupObject()
        {
            return Create(MockEconomyAccountsReceivableGroup, () => new Economy.AccountsReceivableGroup(Caller));
        }

        public static Server.Interfaces.Economy.IBankAccount MockEconomyBankAccount { get; set; }

        /// <summary>
        /// Economy.BankAccount is separate from Registers.Bank. Each has its own mock and container
        /// key.
        /// </summary>
        public static Server.Interfaces.Economy.IBankAccount CreateEconomyBankAccountObject()
        {
            return Create(MockEconomyBankAccount, () => new Economy.BankAccount(Caller));
        }

        public static Server.Interfaces.Economy.IBillAdditionType MockEconomyBillAdditionType { get; set; }

        /// <summary>
        /// BillAdditionType here is separate from SupplierBills.BillAddition and
        /// SupplierBills.PredefinedBillAddition further down.
        /// </summary>
        public static Server.Interfaces.Economy.IBillAdditionType CreateEconomyBillAdditionTypeObject()
        {
            return Create(MockEconomyBillAdditionType, () => new Economy.BillAdditionType(Caller));
        }

        public static Server.Interfaces.Economy.ICorrectionCommentType MockEconomyCorrectionCommentType { get; set; }

        /// <summary>
        /// Helper-based. In local mode the container must register
        /// Server.Interfaces.Economy.ICorrectionCommentType, or the call throws.
        /// </summary>
        public static Server.Interfaces.Economy.ICorrectionCommentType CreateEconomyCorrectionCommentTypeObject()
        {
            return Create(MockEconomyCorrectionCommentType, () => new Economy.CorrectionCommentType(Caller));
        }

        public static Server.Interfaces.Economy.ICurrency MockEconomyCurrency { get; set; }

        /// <summary>
        /// Economy.Currency is separate from Economy.Invoices.CurrencyExtraGroup, which has its own
        /// method below.
        /// </summary>
        public static Server.Interfaces.Economy.ICurrency CreateEconomyCurrencyObject()
        {
            return Create(MockEconomyCurrency, () => new Economy.Currency(Caller));
        }

        public static Server.Interfaces.Economy.IGeoZone MockEconomyGeoZone { get; set; }

        /// <summary>
        /// Helper-based and keyed on Server.Interfaces.Economy.IGeoZone.
        /// CreateEconomyPriceListsGeoZoneObject returns a different type through direct
        /// construction, so the two GeoZone methods differ both in key and in how LocalCall
        /// applies.
        /// </summary>
        public static Server.Interfaces.Economy.IGeoZone CreateEconomyGeoZoneObject()
        {
            return Create(MockEconomyGeoZone, () => new Economy.GeoZone(Caller));
        }

        public static Server.Interfaces.Economy.IGeoZoneCollection MockEconomyGeoZoneCollection { get; set; }

        /// <summary>
        /// The collection counterpart of the method above, also through the helper. The PriceLists
        /// GeoZoneCollection further down skips the helper.
        /// </summary>
        public static Server.Interfaces.Economy.IGeoZoneCollection CreateEconomyGeoZoneCollectionObject()
        {
            return Create(MockEconomyGeoZoneCollection, () => new Economy.GeoZoneCollection(Caller));
        }

        public static Server.Interfaces.Economy.IPayment MockEconomyPayment { get; set; }

        /// <summary>
        /// Economy.Payment, PaymentImport and Invoices.AutomaticPayment are three separate keys,
        /// each with its own mock.
        /// </summary>
        public static Server.Interfaces.Economy.IPayment CreateEconomyPaymentObject()
        {
            return Create(MockEconomyPayment, () => new Economy.Payment(Caller));
        }

        public static Server.Interfaces.Economy.IPaymentImport MockEconomyPaymentImport { get; set; }

        /// <summary>
        /// Trace: with no mock and LocalCall false, the result is a new PaymentImport on Caller;
        /// with LocalCall true, it is whatever the container registered for IPaymentImport.
        /// </summary>
        public static Server.Interfaces.Economy.IPaymentImport CreateEconomyPaymentImportObject()
        {
            return Create(MockEconomyPaymentImport, () => new Economy.PaymentImport(Caller));
        }

        public static Server.Interfaces.Economy.IPriceAccountingType MockEconomyPriceAccountingType { get; set; }

        /// <summary>
        /// Helper-based, keyed on Server.Interfaces.Economy.IPriceAccountingType.
        /// </summary>
        public static Server.Interfaces.Economy.IPriceAccountingType CreateEconomyPriceAccountingTypeObject()
        {
            return Create(MockEconomyPriceAccountingType, () => new Economy.PriceAccountingType(Caller));
        }

        public static Server.Interfaces.Economy.IPriceAddServiceType MockEconomyPriceAddServiceType { get; set; }

        /// <summary>
        /// This Economy-level PriceAddServiceType goes through the helper. The PriceLists version
        /// further down is constructed directly and ignores LocalCall.
        /// </summary>
        public static Server.Interfaces.Economy.IPriceAddServiceType CreateEconomyPriceAddServiceTypeObject()
        {
            return Create(MockEconomyPriceAddServiceType, () => new Economy.PriceAddServiceType(Caller));
        }

        public static Server.Interfaces.Economy.IPriceCollectionCalculation MockEconomyPriceCollectionCalculation { get; set; }

        /// <summary>
        /// Helper-based. The PriceLists PriceCollectionCalculation further down uses an
        /// Interfaces-prefixed type and direct construction, so in local mode only this one comes
        /// from the container.
        /// </summary>
        public static Server.Interfaces.Economy.IPriceCollectionCalculation CreateEconomyPriceCollectionCalculationObject()
        {
            return Create(MockEconomyPriceCollectionCalculation, () => new Economy.PriceCollectionCalculation(Caller));
        }

        public static Server.Interfaces.Economy.IPriceExpenseType MockEconomyPriceExpenseType { get; set; }

        /// <summary>
        /// Economy.PriceExpenseType goes through the helper, while PriceLists.PriceExpenseType does
        /// not.
        /// </summary>
        public static Server.Interfaces.Economy.IPriceExpenseType CreateEconomyPriceExpenseTypeObject()
        {
            return Create(MockEconomyPriceExpenseType, () => new Economy.PriceExpenseType(Caller));
        }

        public static Server.Interfaces.Economy.IPriceList MockEconomyPriceList { get; set; }

        /// <summary>
        /// Economy.PriceList and PriceLists.PriceList both go through the helper but are keyed on
        /// different interfaces. In local mode the container answers each separately.
        /// </summary>
        public static Server.Interfaces.Economy.IPriceList CreateEconomyPriceListObject()
        {
            return Create(MockEconomyPriceList, () => new Economy.PriceList(Caller));
        }

        public static Server.Interfaces.Economy.IPriceServiceType MockEconomyPriceServiceType { get; set; }

        /// <summary>
        /// Economy.PriceServiceType uses the helper. Its PriceLists namesake is constructed
        /// directly with no Caller.
        /// </summary>
        public static Server.Interfaces.Economy.IPriceServiceType CreateEconomyPriceServiceTypeObject()
        {
            return Create(MockEconomyPriceServiceType, () => new Economy.PriceServiceType(Caller));
        }

        public static Server.Interfaces.Economy.IPriceVehicleType MockEconomyPriceVehicleType { get; set; }

        /// <summary>
        /// Economy.PriceVehicleType uses the helper. Its PriceLists namesake is constructed
        /// directly.
        /// </summary>
        public static Server.Interfaces.Economy.IPriceVehicleType CreateEconomyPriceVehicleTypeObject()
        {
            return Create(MockEconomyPriceVehicleType, () => new Economy.PriceVehicleType(Caller));
        }

        public static Server.Interfaces.Economy.IPriceZone MockEconomyPriceZone { get; set; }

        /// <summary>
        /// Helper-based PriceZone. The PriceLists.PriceZone further down is a separate, directly
        /// constructed type.
        /// </summary>
        public static Server.Interfaces.Economy.IPriceZone CreateEconomyPriceZoneObject()
        {
            return Create(MockEconomyPriceZone, () => new Economy.PriceZone(Caller));
        }

        public static Server.Interfaces.Economy.IPriceZoneCollection MockEconomyPriceZoneCollection { get; set; }

        /// <summary>
        /// Helper-based PriceZoneCollection, distinct from the directly constructed
        /// PriceLists.PriceZoneCollection.
        /// </summary>
        public static Server.Interfaces.Economy.IPriceZoneCollection CreateEconomyPriceZoneCollectionObject()
        {
            return Create(MockEconomyPriceZoneCollection, () => new Economy.PriceZoneCollection(Caller));
        }

        public static Server.Interfaces.Economy.IProductGroup MockEconomyProductGroup { get; set; }

        /// <summary>
        /// Trace in remote mode with no mock: a new Economy.ProductGroup on Caller. It is a
        /// different key from Registers.IProduct.
        /// </summary>
        public static Server.Interfaces.Economy.IProductGroup CreateEconomyProductGroupObject()
        {
            return Create(MockEconomyProductGroup, () => new Economy.ProductGroup(Caller));
        }

        public static Server.Interfaces.Economy.IRegion MockEconomyRegion { get; set; }

        /// <summary>
        /// Three-way choice keyed on Server.Interfaces.Economy.IRegion.
        /// </summary>
        public static Server.Interfaces.Economy.IRegion CreateEconomyRegionObject()
        {
            return Create(MockEconomyRegion, () => new Economy.Region(Caller));
        }

        public static Server.Interfaces.Economy.IRuralDistrict MockEconomyRuralDistrict { get; set; }

        /// <summary>
        /// Helper-based RuralDistrict. PriceLists.RuralDistrict is a separate, directly constructed
        /// type with its own mock.
        /// </summary>
        public static Server.Interfaces.Economy.IRuralDistrict CreateEconomyRuralDistrictObject()
        {
            return Create(MockEconomyRuralDistrict, () => new Economy.RuralDistrict(Caller));
        }

        public static Server.Interfaces.Economy.ISalesLedger MockEconomySalesLedger { get; set; }

        /// <summary>
        /// SalesLedger and SalesLedgerExport below are independent keys. Stubbing one leaves the
        /// other on its normal path.
        /// </summary>
        public static Server.Interfaces.Economy.ISalesLedger CreateEconomySalesLedgerObject()
        {
            return Create(MockEconomySalesLedger, () => new Economy.SalesLedger(Caller));
        }

        public static Server.Interfaces.Economy.ISalesLedgerExport MockEconomySalesLedgerExport { get; set; }

        /// <summary>
        /// In remote mode this builds SalesLedgerExport on Caller. A mock takes precedence in
        /// either mode.
        /// </summary>
        public static Server.Interfaces.Economy.ISalesLedgerExport CreateEconomySalesLedgerExportObject()
        {
            return Create(MockEconomySalesLedgerExport, () => new Economy.SalesLedgerExport(Caller));
        }

        public static Server.Interfaces.Economy.ITariff MockEconomyTariff { get; set; }

        /// <summary>
        /// Economy.Tariff uses the helper. PriceLists.Tariff further down does not.
        /// </summary>
        public static Server.Interfaces.Economy.ITariff CreateEconomyTariffObject()
        {
            return Create(MockEconomyTariff, () => new Economy.Tariff(Caller));
        }

        public static Server.Interfaces.Economy.ITariffCollection MockEconomyTariffCollection { get; set; }

        /// <summary>
        /// Helper-based TariffCollection, distinct from the directly constructed
        /// PriceLists.TariffCollection.
        /// </summary>
        public static Server.Interfaces.Economy.ITariffCollection CreateEconomyTariffCollectionObject()
        {
            return Create(MockEconomyTariffCollection, () => new Economy.TariffCollection(Caller));
        }

        public static Server.Interfaces.Economy.ITaxRate MockEconomyTaxRate { get; set; }

        /// <summary>
        /// Trace: MockEconomyTaxRate null and LocalCall true resolves
        /// Server.Interfaces.Economy.ITaxRate from LocalServer.
        /// </summary>
        public static Server.Interfaces.Economy.ITaxRate CreateEconomyTaxRateObject()
        {
            return Create(MockEconomyTaxRate, () => new Economy.TaxRate(Caller));
        }

        /// <summary>
        /// EconomicUnit1 to EconomicUnit5 each have their own interface, mock and method. A test
        /// that needs all five must assign five properties.
        /// </summary>
        public static Server.Interfaces.Economy.EconomicUnit.IEconomicUnit1 MockEconomyEconomicUnitEconomicUnit1 { get; set; }

        /// <summary>
        /// Keyed on IEconomicUnit1. The remote path builds Economy.EconomicUnit.EconomicUnit1 on
        /// Caller.
        /// </summary>
        public static Server.Interfaces.Economy.EconomicUnit.IEconomicUnit1 CreateEconomyEconomicUnitEconomicUnit1Object()
        {
            return Create(MockEconomyEconomicUnitEconomicUnit1, () => new Economy.EconomicUnit.EconomicUnit1(Caller));
        }

        public static Server.Interfaces.Economy.EconomicUnit.IEconomicUnit2 MockEconomyEconomicUnitEconomicUnit2 { get; set; }

        /// <summary>
        /// Keyed on IEconomicUnit2. Its mock is independent of the EconomicUnit1 one.
        /// </summary>
        public static Server.Interfaces.Economy.EconomicUnit.IEconomicUnit2 CreateEconomyEconomicUnitEconomicUnit2Object()
        {
            return Create(MockEconomyEconomicUnitEconomicUnit2, () => new Economy.EconomicUnit.EconomicUnit2(Caller));
        }

        public static Server.Interfaces.Economy.EconomicUnit.IEconomicUnit3 MockEconomyEconomicUnitEconomicUnit3 { get; set; }

        /// <summary>
        /// Keyed on IEconomicUnit3. The remote proxy is EconomicUnit3 on the shared Caller.
        /// </summary>
        public static Server.Interfaces.Economy.EconomicUnit.IEconomicUnit3 CreateEconomyEconomicUnitEconomicUnit3Object()
        {
            return Create(MockEconomyEconomicUnitEconomicUnit3, () => new Economy.EconomicUnit.EconomicUnit3(Caller));
        }

        public static Server.Interfaces.Economy.EconomicUnit.IEconomicUnit4 MockEconomyEconomicUnitEconomicUnit4 { get; set; }

        /// <summary>
        /// Keyed on IEconomicUnit4. Same three-way order.
        /// </summary>
        public static Server.Interfaces.Economy.EconomicUnit.IEconomicUnit4 CreateEconomyEconomicUnitEconomicUnit4Object()
        {
            return Create(MockEconomyEconomicUnitEconomicUnit4, () => new Economy.EconomicUnit.EconomicUnit4(Caller));
        }

        public static Server.Interfaces.Economy.EconomicUnit.IEconomicUnit5 MockEconomyEconomicUnitEconomicUnit5 { get; set; }

        /// <summary>
        /// Keyed on IEconomicUnit5, the last of the five EconomicUnit entries.
        /// </summary>
        public static Server.Interfaces.Economy.EconomicUnit.IEconomicUnit5 CreateEconomyEconomicUnitEconomicUnit5Object()
        {
            return Create(MockEconomyEconomicUnitEconomicUnit5, () => new Economy.EconomicUnit.EconomicUnit5(Caller));
        }

        public static Server.Interfaces.Economy.Invoices.IAutomaticPayment MockEconomyInvoicesAutomaticPayment { get; set; }

        public static Server.Interfaces.Economy.Invoices.IAutomaticPayment CreateEconomyInvoicesAutomaticPaymentObject()
        {
            // Economy.Invoices.AutomaticPayment has its own key, separate from Economy.Payment.
            return Create(MockEconomyInvoicesAutomaticPayment, () => new Economy.Invoices.AutomaticPayment(Caller));
        }

        public static Server.Interfaces.Economy.Invoices.ICorrectionInvoice MockEconomyInvoicesCorrectionInvoice { get; set; }

        public static Server.Interfaces.Economy.Invoices.ICorrectionInvoice CreateEconomyInvoicesCorrectionInvoiceObject()
        {
            // Helper-based. In remote mode each call builds a new CorrectionInvoice on Caller.
            return Create(MockEconomyInvoicesCorrectionInvoice, () => new Economy.Invoices.CorrectionInvoice(Caller));
        }

        public static Server.Interfaces.Economy.Invoices.ICurrencyExtraGroup MockEconomyInvoicesCurrencyExtraGroup { get; set; }

        public static Server.Interfaces.Economy.Invoices.ICurrencyExtraGroup CreateEconomyInvoicesCurrencyExtraGroupObject()
        {
            // CurrencyExtraGroup and FuelExtraGroup below are separate interfaces in the Invoices
            // namespace.
            return Create(MockEconomyInvoicesCurrencyExtraGroup, () => new Economy.Invoices.CurrencyExtraGroup(Caller));
        }

        public static Server.Interfaces.Economy.Invoices.ICustomerInvoiceInterval MockEconomyInvoicesCustomerInvoiceInterval { get; set; }

        public static Server.Interfaces.Economy.Invoices.ICustomerInvoiceInterval CreateEconomyInvoicesCustomerInvoiceIntervalObject()
        {
            // Trace with no mock and LocalCall false: a new
            // Economy.Invoices.CustomerInvoiceInterval wrapping Caller.
            return Create(MockEconomyInvoicesCustomerInvoiceInterval, () => new Economy.Invoices.CustomerInvoiceInterval(Caller));
        }

        /// <summary>
        /// Interfaces-prefixed type, which marks a direct-construction member inside the otherwise
        /// helper-based Invoices group.
        /// </summary>
        public static Interfaces.Economy.Invoices.IFrequentOptionsCache MockEconomyInvoicesFrequentOptionsCache { get; set; }

        public static Interfaces.Economy.Invoices.IFrequentOptionsCache CreateEconomyInvoicesFrequentOptionsCacheObject()
        {
            // Returns the mock or a new FrequentOptionsCache built with no arguments. Local mode
            // does not change this, and the shared Caller is not passed.
            return MockEconomyInvoicesFrequentOptionsCache ?? new Economy.Invoices.FrequentOptionsCache();
        }

        public static Server.Interfaces.Economy.Invoices.IFuelExtraGroup MockEconomyInvoicesFuelExtraGroup { get; set; }

        public static Server.Interfaces.Economy.Invoices.IFuelExtraGroup CreateEconomyInvoicesFuelExtraGroupObject()
        {
            // Helper-based, keyed on Server.Interfaces.Economy.Invoices.IFuelExtraGroup.
            return Create(MockEconomyInvoicesFuelExtraGroup, () => new Economy.Invoices.FuelExtraGroup(Caller));
        }

        public static Server.Interfaces.Economy.Invoices.IInterestInvoice MockEconomyInvoicesInterestInvoice { get; set; }

        public static Server.Interfaces.Economy.Invoices.IInterestInvoice CreateEconomyInvoicesInterestInvoiceObject()
        {
            // Three-way choice for InterestInvoice, with a separate key from Invoice and
            // ManualInvoice.
            return Create(MockEconomyInvoicesInterestInvoice, () => new Economy.Invoices.InterestInvoice(Caller));
        }

        public static Server.Interfaces.Economy.Invoices.IInvoice MockEconomyInvoicesInvoice { get; set; }

        public static Server.Interfaces.Economy.Invoices.IInvoice CreateEconomyInvoicesInvoiceObject()
        {
            // Economy.Invoices.IInvoice is separate from Reports.Queries.IInvoice and
            // Web.Customer.IInvoice. Setting this mock does not stub the other two.
            return Create(MockEconomyInvoicesInvoice, () => new Economy.Invoices.Invoice(Caller));
        }

        public static Server.Interfaces.Economy.Invoices.IInvoiceArchive MockEconomyInvoicesInvoiceArchive { get; set; }

        public static Server.Interfaces.Economy.Invoices.IInvoiceArchive CreateEconomyInvoicesInvoiceArchiveObject()
        {
            // Trace in remote mode with no mock: a new InvoiceArchive on Caller.
            return Create(MockEconomyInvoicesInvoiceArchive, () => new Economy.Invoices.InvoiceArchive(Caller));
        }

        public static Server.Interfaces.Economy.Invoices.IInvoiceCorrectionLimit MockEconomyInvoicesInvoiceCorrectionLimit { get; set; }

        public static Server.Interfaces.Economy.Invoices.IInvoiceCorrectionLimit CreateEconomyInvoicesInvoiceCorrectionLimitObject()
        {
            // Helper-based InvoiceCorrectionLimit. A mock wins over both local and remote modes.
            return Create(MockEconomyInvoicesInvoiceCorrectionLimit, () => new Economy.Invoices.InvoiceCorrectionLimit(Caller));
        }

        public static Server.Interfaces.Economy.Invoices.IInvoiceCreator MockEconomyInvoicesInvoiceCreator { get; set; }

        public static Server.Interfaces.Economy.Invoices.IInvoiceCreator CreateEconomyInvoicesInvoiceCreatorObject()
        {
            // In local mode the container's IInvoiceCreator is returned, and the InvoiceCreator
            // constructor here is not run.
            return Create(MockEconomyInvoicesInvoiceCreator, () => new Economy.Invoices.InvoiceCreator(Caller));
        }

        public static Server.Interfaces.Economy.Invoices.IInvoiceInformation MockEconomyInvoicesInvoiceInformation { get; set; }

        public static Server.Interfaces.Economy.Invoices.IInvoiceInformation CreateEconomyInvoicesInvoiceInformationObject()
        {
            // Helper-based InvoiceInformation, keyed on its own interface.
            return Create(MockEconomyInvoicesInvoiceInformation, () => new Economy.Invoices.InvoiceInformation(Caller));
        }

        public static Server.Interfaces.Economy.Invoices.IInvoiceInterestRate MockEconomyInvoicesInvoiceInterestRate { get; set; }

        public static Server.Interfaces.Economy.Invoices.IInvoiceInterestRate CreateEconomyInvoicesInvoiceInterestRateObject()
        {
            // InvoiceInterestRate has its own key, separate from InterestInvoice above.
            return Create(MockEconomyInvoicesInvoiceInterestRate, () => new Economy.Invoices.InvoiceInterestRate(Caller));
        }

        public static Server.Interfaces.Economy.Invoices.IInvoiceItem MockEconomyInvoicesInvoiceItem { get; set; }

        public static Server.Interfaces.Economy.Invoices.IInvoiceItem CreateEconomyInvoicesInvoiceItemObject()
        {
            // Trace: with no mock and LocalCall false, the result is a new InvoiceItem built on
            // Caller.
            return Create(MockEconomyInvoicesInvoiceItem, () => new Economy.Invoices.InvoiceItem(Caller));
        }

        public static Server.Interfaces.Economy.Invoices.IInvoiceNumberSeries MockEconomyInvoicesInvoiceNumberSeries { get; set; }

        public static Server.Interfaces.Economy.Invoices.IInvoiceNumberSeries CreateEconomyInvoicesInvoiceNumberSeriesObject()
        {
            // Helper-based InvoiceNumberSeries. Each remote call gives a distinct proxy sharing
            // Caller.
            return Create(MockEconomyInvoicesInvoiceNumberSeries, () => new Economy.Invoices.InvoiceNumberSeries(Caller));
        }

        public static Server.Interfaces.Economy.Invoices.IInvoicePaymentCondition MockEconomyInvoicesInvoicePaymentCondition { get; set; }

        public static Server.Interfaces.Economy.Invoices.IInvoicePaymentCondition CreateEconomyInvoicesInvoicePaymentConditionObject()
        {
            // Three-way choice keyed on IInvoicePaymentCondition.
            return Create(MockEconomyInvoicesInvoicePaymentCondition, () => new Economy.Invoices.InvoicePaymentCondition(Caller));
        }

        public static Server.Interfaces.Economy.Invoices.IInvoicePeriodType MockEconomyInvoicesInvoicePeriodType { get; set; }

        public static Server.Interfaces.Economy.Invoices.IInvoicePeriodType CreateEconomyInvoicesInvoicePeriodTypeObject()
        {
            // InvoicePeriodType is separate from SupplierBills.SupplierBillPeriodType further
            // down.
            return Create(MockEconomyInvoicesInvoicePeriodType, () => new Economy.Invoices.InvoicePeriodType(Caller));
        }

        public static Server.Interfaces.Economy.Invoices.IInvoiceReminder MockEconomyInvoicesInvoiceReminder { get; set; }

        public static Server.Interfaces.Economy.Invoices.IInvoiceReminder CreateEconomyInvoicesInvoiceReminderObject()
        {
            // Helper-based InvoiceReminder.
            return Create(MockEconomyInvoicesInvoiceReminder, () => new Economy.Invoices.InvoiceReminder(Caller));
        }

        public static Server.Interfaces.Economy.Invoices.IInvoiceSummary MockEconomyInvoicesInvoiceSummary { get; set; }

        public static Server.Interfaces.Economy.Invoices.IInvoiceSummary CreateEconomyInvoicesInvoiceSummaryObject()
        {
            // Economy.Invoices.InvoiceSummary is separate from Reports.Queries.InvoiceSummary, and
            // each has its own mock.
            return Create(MockEconomyInvoicesInvoiceSummary, () => new Economy.Invoices.InvoiceSummary(Caller));
        }

        public static Server.Interfaces.Economy.Invoices.IManualInvoice MockEconomyInvoicesManualInvoice { get; set; }

        public static Server.Interfaces.Economy.Invoices.IManualInvoice CreateEconomyInvoicesManualInvoiceObject()
        {
            // Helper-based ManualInvoice. In remote mode it is built on Caller.
            return Create(MockEconomyInvoicesManualInvoice, () => new Economy.Invoices.ManualInvoice(Caller));
        }

        public static Server.Interfaces.Economy.Invoices.IRecalculateInvoicePrices MockEconomyInvoicesRecalculateInvoicePrices { get; set; }

        public static Server.Interfaces.Economy.Invoices.IRecalculateInvoicePrices CreateEconomyInvoicesRecalculateInvoicePricesObject()
        {
            // Trace in local mode with no mock: the container's IRecalculateInvoicePrices is
            // returned.
            return Create(MockEconomyInvoicesRecalculateInvoicePrices, () => new Economy.Invoices.RecalculateInvoicePrices(Caller));
        }

        public static Server.Interfaces.Economy.Invoices.Exports.IInvoiceExport MockEconomyInvoicesExportsInvoiceExport { get; set; }

        /// <summary>
        /// One level deeper, in the Exports namespace. The remote path builds
        /// Economy.Invoices.Exports.InvoiceExport on Caller.
        /// </summary>
        public static Server.Interfaces.Economy.Invoices.Exports.IInvoiceExport CreateEconomyInvoicesExportsInvoiceExportObject()
        {
            return Create(MockEconomyInvoicesExportsInvoiceExport, () => new Economy.Invoices.Exports.InvoiceExport(Caller));
        }

        public static Server.Interfaces.Economy.Invoices.Exports.IInvoiceExportCollectionSetting MockEconomyInvoicesExportsInvoiceExportCollectionSetting { get; set; }

        public static Server.Interfaces.Economy.Invoices.Exports.IInvoiceExportCollectionSetting CreateEconomyInvoicesExportsInvoiceExportCollectionSettingObject()
        {
            // InvoiceExportCollectionSetting goes through the helper, unlike InvoiceExportSetting
            // just below.
            return Create(MockEconomyInvoicesExportsInvoiceExportCollectionSetting, () => new Economy.Invoices.Exports.InvoiceExportCollectionSetting(Caller));
        }

        public static Server.Interfaces.Economy.Invoices.Exports.IInvoiceExportLog MockEconomyInvoicesExportsInvoiceExportLog { get; set; }

        public static Server.Interfaces.Economy.Invoices.Exports.IInvoiceExportLog CreateEconomyInvoicesExportsInvoiceExportLogObject()
        {
            // Helper-based InvoiceExportLog, keyed on its own interface.
            return Create(MockEconomyInvoicesExportsInvoiceExportLog, () => new Economy.Invoices.Exports.InvoiceExportLog(Caller));
        }

        /// <summary>
        /// Interfaces-prefixed, in line with the direct construction in the method below.
        /// </summary>
        public static Interfaces.Economy.Invoices.Exports.IInvoiceExportSetting MockEconomyInvoicesExportsInvoiceExportSetting { get; set; }

        public static Interfaces.Economy.Invoices.Exports.IInvoiceExportSetting CreateEconomyInvoicesExportsInvoiceExportSettingObject()
        {
            // Skips the helper: it returns the mock or a parameterless InvoiceExportSetting, even
            // in local mode, while its Exports neighbours go through the container there.
            return MockEconomyInvoicesExportsInvoiceExportSetting ?? new Economy.Invoices.Exports.InvoiceExportSetting();
        }

        public static Server.Interfaces.Economy.Invoices.Exports.IInvoicePeriodExport MockEconomyInvoicesExportsInvoicePeriodExport { get; set; }

        public static Server.Interfaces.Economy.Invoices.Exports.IInvoicePeriodExport CreateEconomyInvoicesExportsInvoicePeriodExportObject()
        {
            // Helper-based InvoicePeriodExport. SupplierBills.Exports.SupplierBillPeriodExport
            // further down is a separate key.
            return Create(MockEconomyInvoicesExportsInvoicePeriodExport, () => new Economy.Invoices.Exports.InvoicePeriodExport(Caller));
        }

        public static Interfaces.Economy.Invoices.InvoiceAdminFees.IInvoiceAdminFee MockEconomyInvoicesInvoiceAdminFeesInvoiceAdminFee { get; set; }

        public static Interfaces.Economy.Invoices.InvoiceAdminFees.IInvoiceAdminFee CreateEconomyInvoicesInvoiceAdminFeesInvoiceAdminFeeObject()
        {
            // Returns the mock or a new InvoiceAdminFee with no arguments. The
            // InvoiceAdminFeeGroup just below goes through the helper instead, so local mode
            // treats the pair differently.
            return MockEconomyInvoicesInvoiceAdminFeesInvoiceAdminFee ?? new Economy.Invoices.InvoiceAdminFees.InvoiceAdminFee();
        }

        public static Server.Interfaces.Economy.Invoices.InvoiceAdminFees.IInvoiceAdminFeeGroup MockEconomyInvoicesInvoiceAdminFeesInvoiceAdminFeeGroup { get; set; }

        public static Server.Interfaces.Economy.Invoices.InvoiceAdminFees.IInvoiceAdminFeeGroup CreateEconomyInvoicesInvoiceAdminFeesInvoiceAdminFeeGroupObject()
        {
            // Helper-based. In local mode the container's IInvoiceAdminFeeGroup answers.
            return Create(MockEconomyInvoicesInvoiceAdminFeesInvoiceAdminFeeGroup, () => new Economy.Invoices.InvoiceAdminFees.InvoiceAdminFeeGroup(Caller));
        }

        public static Interfaces.Economy.Invoices.InvoiceTemplates.IInvoiceTemplate MockEconomyInvoicesInvoiceTemplatesInvoiceTemplate { get; set; }

        public static Interfaces.Economy.Invoices.InvoiceTemplates.IInvoiceTemplate CreateEconomyInvoicesInvoiceTemplatesInvoiceTemplateObject()
        {
            // Direct construction of InvoiceTemplate. LocalCall is not read.
            return MockEconomyInvoicesInvoiceTemplatesInvoiceTemplate ?? new Economy.Invoices.InvoiceTemplates.InvoiceTemplate();
        }

        public static Interfaces.Economy.Invoices.InvoiceTemplates.IInvoiceTemplateScheme MockEconomyInvoicesInvoiceTemplatesInvoiceTemplateScheme { get; set; }

        public static Interfaces.Economy.Invoices.InvoiceTemplates.IInvoiceTemplateScheme CreateEconomyInvoicesInvoiceTemplatesInvoiceTemplateSchemeObject()
        {
            // Direct construction of InvoiceTemplateScheme, with no Caller passed.
            return MockEconomyInvoicesInvoiceTemplatesInvoiceTemplateScheme ?? new Economy.Invoices.InvoiceTemplates.InvoiceTemplateScheme();
        }

        public static Server.Interfaces.Economy.PriceLists.IAdjustPrices MockEconomyPriceListsAdjustPrices { get; set; }

        public static Server.Interfaces.Economy.PriceLists.IAdjustPrices CreateEconomyPriceListsAdjustPricesObject()
        {
            // AdjustPrices is one of the few PriceLists members that go through the helper. The
            // remote path builds it on Caller.
            return Create(MockEconomyPriceListsAdjustPrices, () => new Economy.PriceLists.AdjustPrices(Caller));
        }

        public static Interfaces.Economy.PriceLists.IGeoZone MockEconomyPriceListsGeoZone { get; set; }

        public static Interfaces.Economy.PriceLists.IGeoZone CreateEconomyPriceListsGeoZoneObject()
        {
            // Direct construction. This GeoZone is the PriceLists type, not the helper-based
            // Economy.GeoZone above.
            return MockEconomyPriceListsGeoZone ?? new Economy.PriceLists.GeoZone();
        }

        public static Interfaces.Economy.PriceLists.IGeoZoneCollection MockEconomyPriceListsGeoZoneCollection { get; set; }

        public static Interfaces.Economy.PriceLists.IGeoZoneCollection CreateEconomyPriceListsGeoZoneCollectionObject()
        {
            // Direct construction of PriceLists.GeoZoneCollection. It is unaffected by LocalCall.
            return MockEconomyPriceListsGeoZoneCollection ?? new Economy.PriceLists.GeoZoneCollection();
        }

        public static Interfaces.Economy.PriceLists.IKilometerPrice MockEconomyPriceListsKilometerPrice { get; set; }

        public static Interfaces.Economy.PriceLists.IKilometerPrice CreateEconomyPriceListsKilometerPriceObject()
        {
            // Returns the mock or a new KilometerPrice from its parameterless constructor.
            return MockEconomyPriceListsKilometerPrice ?? new Economy.PriceLists.KilometerPrice();
        }

        public static Server.Interfaces.Economy.PriceLists.IMatrixPrice MockEconomyPriceListsMatrixPrice { get; set; }

        public static Server.Interfaces.Economy.PriceLists.IMatrixPrice CreateEconomyPriceListsMatrixPriceObject()
        {
            // MatrixPrice uses the helper, unlike most of its PriceLists neighbours. In local mode
            // the container must register Server.Interfaces.Economy.PriceLists.IMatrixPrice.
            return Create(MockEconomyPriceListsMatrixPrice, () => new Economy.PriceLists.MatrixPrice(Caller));
        }

        public static Interfaces.Economy.PriceLists.IOffTime MockEconomyPriceListsOffTime { get; set; }

        public static Interfaces.Economy.PriceLists.IOffTime CreateEconomyPriceListsOffTimeObject()
        {
            // Direct construction of OffTime.
            return MockEconomyPriceListsOffTime ?? new Economy.PriceLists.OffTime();
        }

        public static Interfaces.Economy.PriceLists.IOffTimeGroup MockEconomyPriceListsOffTimeGroup { get; set; }

        public static Interfaces.Economy.PriceLists.IOffTimeGroup CreateEconomyPriceListsOffTimeGroupObject()
        {
            // Direct construction of OffTimeGroup, separate from OffTime above.
            return MockEconomyPriceListsOffTimeGroup ?? new Economy.PriceLists.OffTimeGroup();
        }

        public static Interfaces.Economy.PriceLists.IPriceAddServiceType MockEconomyPriceListsPriceAddServiceType { get; set; }

        public static Interfaces.Economy.PriceLists.IPriceAddServiceType CreateEconomyPriceListsPriceAddServiceTypeObject()
        {
            // Direct construction of the PriceLists PriceAddServiceType. The Economy-level type
            // with the same class name uses the helper.
            return MockEconomyPriceListsPriceAddServiceType ?? new Economy.PriceLists.PriceAddServiceType();
        }

        public static Interfaces.Economy.PriceLists.IPriceCollection MockEconomyPriceListsPriceCollection { get; set; }

        public static Interfaces.Economy.PriceLists.IPriceCollection CreateEconomyPriceListsPriceCollectionObject()
        {
            // Direct construction of PriceCollection.
            return MockEconomyPriceListsPriceCollection ?? new Economy.PriceLists.PriceCollection();
        }

        public static Interfaces.Economy.PriceLists.IPriceCollectionCalculation MockEconomyPriceListsPriceCollectionCalculation { get; set; }

        public static Interfaces.Economy.PriceLists.IPriceCollectionCalculation CreateEconomyPriceListsPriceCollectionCalculationObject()
        {
            // Direct construction. Compare CreateEconomyPriceCollectionCalculationObject, which is
            // helper-based.
            return MockEconomyPriceListsPriceCollectionCalculation ?? new Economy.PriceLists.PriceCollectionCalculation();
        }

        public static Interfaces.Economy.PriceLists.IPriceCountableUnit MockEconomyPriceListsPriceCountableUnit { get; set; }

        public static Interfaces.Economy.PriceLists.IPriceCountableUnit CreateEconomyPriceListsPriceCountableUnitObject()
        {
            // Direct construction of PriceCountableUnit.
            return MockEconomyPriceListsPriceCountableUnit ?? new Economy.PriceLists.PriceCountableUnit();
        }

        public static Interfaces.Economy.PriceLists.IPriceDiscountForAll MockEconomyPriceListsPriceDiscountForAll { get; set; }

        public static Interfaces.Economy.PriceLists.IPriceDiscountForAll CreateEconomyPriceListsPriceDiscountForAllObject()
        {
            // Direct construction of PriceDiscountForAll. The ForCustomer and ForGroup variants
            // below go through the helper.
            return MockEconomyPriceListsPriceDiscountForAll ?? new Economy.PriceLists.PriceDiscountForAll();
        }

        public static Server.Interfaces.Economy.PriceLists.IPriceDiscountForCustomer MockEconomyPriceListsPriceDiscountForCustomer { get; set; }

        public static Server.Interfaces.Economy.PriceLists.IPriceDiscountForCustomer CreateEconomyPriceListsPriceDiscountForCustomerObject()
        {
            // Helper-based. In remote mode each call builds a new PriceDiscountForCustomer on
            // Caller.
            return Create(MockEconomyPriceListsPriceDiscountForCustomer, () => new Economy.PriceLists.PriceDiscountForCustomer(Caller));
        }

        public static Server.Interfaces.Economy.PriceLists.IPriceDiscountForGroup MockEconomyPriceListsPriceDiscountForGroup { get; set; }

        public static Server.Interfaces.Economy.PriceLists.IPriceDiscountForGroup CreateEconomyPriceListsPriceDiscountForGroupObject()
        {
            // Helper-based, keyed on IPriceDiscountForGroup.
            return Create(MockEconomyPriceListsPriceDiscountForGroup, () => new Economy.PriceLists.PriceDiscountForGroup(Caller));
        }

        public static Interfaces.Economy.PriceLists.IPriceDiscountSearchCustomers MockEconomyPriceListsPriceDiscountSearchCustomers { get; set; }

        public static Interfaces.Economy.PriceLists.IPriceDiscountSearchCustomers CreateEconomyPriceListsPriceDiscountSearchCustomersObject()
        {
            // Direct construction of PriceDiscountSearchCustomers.
            return MockEconomyPriceListsPriceDiscountSearchCustomers ?? new Economy.PriceLists.PriceDiscountSearchCustomers();
        }

        public static Interfaces.Economy.PriceLists.IPriceDiscountSearchGroups MockEconomyPriceListsPriceDiscountSearchGroups { get; set; }

        public static Interfaces.Economy.PriceLists.IPriceDiscountSearchGroups CreateEconomyPriceListsPriceDiscountSearchGroupsObject()
        {
            // Direct construction of PriceDiscountSearchGroups.
            return MockEconomyPriceListsPriceDiscountSearchGroups ?? new Economy.PriceLists.PriceDiscountSearchGroups();
        }

        public static Interfaces.Economy.PriceLists.IPriceExpenseType MockEconomyPriceListsPriceExpenseType { get; set; }

        public static Interfaces.Economy.PriceLists.IPriceExpenseType CreateEconomyPriceListsPriceExpenseTypeObject()
        {
            // Direct construction of the PriceLists PriceExpenseType.
            return MockEconomyPriceListsPriceExpenseType ?? new Economy.PriceLists.PriceExpenseType();
        }

        public static Interfaces.Economy.PriceLists.IPriceItem MockEconomyPriceListsPriceItem { get; set; }

        public static Interfaces.Economy.PriceLists.IPriceItem CreateEconomyPriceListsPriceItemObject()
        {
            // Direct construction of PriceItem. Settings.PriceItemSetting is a separate
            // helper-based member.
            return MockEconomyPriceListsPriceItem ?? new Economy.PriceLists.PriceItem();
        }

        public static Server.Interfaces.Economy.PriceLists.IPriceList MockEconomyPriceListsPriceList { get; set; }

        public static Server.Interfaces.Economy.PriceLists.IPriceList CreateEconomyPriceListsPriceListObject()
        {
            // Helper-based. Trace with no mock and LocalCall false: a new PriceLists.PriceList on
            // Caller.
            return Create(MockEconomyPriceListsPriceList, () => new Economy.PriceLists.PriceList(Caller));
        }

        public static Interfaces.Economy.PriceLists.IPriceServiceType MockEconomyPriceListsPriceServiceType { get; set; }

        public static Interfaces.Economy.PriceLists.IPriceServiceType CreateEconomyPriceListsPriceServiceTypeObject()
        {
            // Direct construction of the PriceLists PriceServiceType.
            return MockEconomyPriceListsPriceServiceType ?? new Economy.PriceLists.PriceServiceType();
        }

        public static Interfaces.Economy.PriceLists.IPriceVehicleType MockEconomyPriceListsPriceVehicleType { get; set; }

        public static Interfaces.Economy.PriceLists.IPriceVehicleType CreateEconomyPriceListsPriceVehicleTypeObject()
        {
            // Direct construction of the PriceLists PriceVehicleType.
            return MockEconomyPriceListsPriceVehicleType ?? new Economy.PriceLists.PriceVehicleType();
        }

        public static Interfaces.Economy.PriceLists.IPriceZone MockEconomyPriceListsPriceZone { get; set; }

        public static Interfaces.Economy.PriceLists.IPriceZone CreateEconomyPriceListsPriceZoneObject()
        {
            // Direct construction of the PriceLists PriceZone.
            return MockEconomyPriceListsPriceZone ?? new Economy.PriceLists.PriceZone();
        }

        public static Interfaces.Economy.PriceLists.IPriceZoneCollection MockEconomyPriceListsPriceZoneCollection { get; set; }

        public static Interfaces.Economy.PriceLists.IPriceZoneCollection CreateEconomyPriceListsPriceZoneCollectionObject()
        {
            // Direct construction of the PriceLists PriceZoneCollection.
            return MockEconomyPriceListsPriceZoneCollection ?? new Economy.PriceLists.PriceZoneCollection();
        }

        public static Interfaces.Economy.PriceLists.IProductPrice MockEconomyPriceListsProductPrice { get; set; }

        public static Interfaces.Economy.PriceLists.IProductPrice CreateEconomyPriceListsProductPriceObject()
        {
            // Direct construction of ProductPrice.
            return MockEconomyPriceListsProductPrice ?? new Economy.PriceLists.ProductPrice();
        }

        public static Interfaces.Economy.PriceLists.IRuralDistrict MockEconomyPriceListsRuralDistrict { get; set; }

        public static Interfaces.Economy.PriceLists.IRuralDistrict CreateEconomyPriceListsRuralDistrictObject()
        {
            // Direct construction of the PriceLists RuralDistrict.
            return MockEconomyPriceListsRuralDistrict ?? new Economy.PriceLists.RuralDistrict();
        }

        public static Interfaces.Economy.PriceLists.IRuralDistrictPrice MockEconomyPriceListsRuralDistrictPrice { get; set; }

        public static Interfaces.Economy.PriceLists.IRuralDistrictPrice CreateEconomyPriceListsRuralDistrictPriceObject()
        {
            // Direct construction of RuralDistrictPrice.
            return MockEconomyPriceListsRuralDistrictPrice ?? new Economy.PriceLists.RuralDistrictPrice();
        }

        public static Interfaces.Economy.PriceLists.IRuralDistrictWeightPrice MockEconomyPriceListsRuralDistrictWeightPrice { get; set; }

        public static Interfaces.Economy.PriceLists.IRuralDistrictWeightPrice CreateEconomyPriceListsRuralDistrictWeightPriceObject()
        {
            // Direct construction of RuralDistrictWeightPrice.
            return MockEconomyPriceListsRuralDistrictWeightPrice ?? new Economy.PriceLists.RuralDistrictWeightPrice();
        }

        public static Server.Interfaces.Economy.PriceLists.IServiceList MockEconomyPriceListsServiceList { get; set; }

        public static Server.Interfaces.Economy.PriceLists.IServiceList CreateEconomyPriceListsServiceListObject()
        {
            // ServiceList goes through the helper. In local mode it is resolved as
            // Server.Interfaces.Economy.PriceLists.IServiceList.
            return Create(MockEconomyPriceListsServiceList, () => new Economy.PriceLists.ServiceList(Caller));
        }

        public static Interfaces.Economy.PriceLists.ISpecificPrice MockEconomyPriceListsSpecificPrice { get; set; }

        public static Interfaces.Economy.PriceLists.ISpecificPrice CreateEconomyPriceListsSpecificPriceObject()
        {
            // Direct construction of SpecificPrice.
            return MockEconomyPriceListsSpecificPrice ?? new Economy.PriceLists.SpecificPrice();
        }

        public static Interfaces.Economy.PriceLists.IStaticPrice MockEconomyPriceListsStaticPrice { get; set; }

        public static Interfaces.Economy.PriceLists.IStaticPrice CreateEconomyPriceListsStaticPriceObject()
        {
            // Direct construction of StaticPrice.
            return MockEconomyPriceListsStaticPrice ?? new Economy.PriceLists.StaticPrice();
        }

        public static Interfaces.Economy.PriceLists.ITariff MockEconomyPriceListsTariff { get; set; }

        public static Interfaces.Economy.PriceLists.ITariff CreateEconomyPriceListsTariffObject()
        {
            // Direct construction of the PriceLists Tariff.
            return MockEconomyPriceListsTariff ?? new Economy.PriceLists.Tariff();
        }

        public static Interfaces.Economy.PriceLists.ITariffCollection MockEconomyPriceListsTariffCollection { get; set; }

        public static Interfaces.Economy.PriceLists.ITariffCollection CreateEconomyPriceListsTariffCollectionObject()
        {
            // Direct construction of the PriceLists TariffCollection.
            return MockEconomyPriceListsTariffCollection ?? new Economy.PriceLists.TariffCollection();
        }

        public static Interfaces.Economy.PriceLists.ITariffWeightPrice MockEconomyPriceListsTariffWeightPrice { get; set; }

        public static Interfaces.Economy.PriceLists.ITariffWeightPrice CreateEconomyPriceListsTariffWeightPriceObject()
        {
            // Direct construction of TariffWeightPrice.
            return MockEconomyPriceListsTariffWeightPrice ?? new Economy.PriceLists.TariffWeightPrice();
        }

        public static Interfaces.Economy.PriceLists.ITimePrice MockEconomyPriceListsTimePrice { get; set; }

        public static Interfaces.Economy.PriceLists.ITimePrice CreateEconomyPriceListsTimePriceObject()
        {
            // Direct construction of TimePrice.
            return MockEconomyPriceListsTimePrice ?? new Economy.PriceLists.TimePrice();
        }

        public static Interfaces.Economy.PriceLists.IWeightKilometerPrice MockEconomyPriceListsWeightKilometerPrice { get; set; }

        public static Interfaces.Economy.PriceLists.IWeightKilometerPrice CreateEconomyPriceListsWeightKilometerPriceObject()
        {
            // Direct construction of WeightKilometerPrice.
            return MockEconomyPriceListsWeightKilometerPrice ?? new Economy.PriceLists.WeightKilometerPrice();
        }

        public static Interfaces.Economy.PriceLists.IZonePrice MockEconomyPriceListsZonePrice { get; set; }

        public static Interfaces.Economy.PriceLists.IZonePrice CreateEconomyPriceListsZonePriceObject()
        {
            // Direct construction of ZonePrice.
            return MockEconomyPriceListsZonePrice ?? new Economy.PriceLists.ZonePrice();
        }

        public static Interfaces.Economy.PriceLists.IZoneProductPrice MockEconomyPriceListsZoneProductPrice { get; set; }

        public static Interfaces.Economy.PriceLists.IZoneProductPrice CreateEconomyPriceListsZoneProductPriceObject()
        {
            // Direct construction of ZoneProductPrice.
            return MockEconomyPriceListsZoneProductPrice ?? new Economy.PriceLists.ZoneProductPrice();
        }

        public static Interfaces.Economy.PriceLists.IZoneWeightPrice MockEconomyPriceListsZoneWeightPrice { get; set; }

        public static Interfaces.Economy.PriceLists.IZoneWeightPrice CreateEconomyPriceListsZoneWeightPriceObject()
        {
            // Direct construction of ZoneWeightPrice, the last PriceLists entry.
            return MockEconomyPriceListsZoneWeightPrice ?? new Economy.PriceLists.ZoneWeightPrice();
        }

        public static Server.Interfaces.Economy.Salaries.IAgreement MockEconomySalariesAgreement { get; set; }

        public static Server.Interfaces.Economy.Salaries.IAgreement CreateEconomySalariesAgreementObject()
        {
            // Helper-based Salaries.Agreement. It is separate from Orders.OrderAgreement and
            // EdiSettings.OrderAgreement.
            return Create(MockEconomySalariesAgreement, () => new Economy.Salaries.Agreement(Caller));
        }

        public static Server.Interfaces.Economy.Salaries.ISalary MockEconomySalariesSalary { get; set; }

        public static Server.Interfaces.Economy.Salaries.ISalary CreateEconomySalariesSalaryObject()
        {
            // Economy.Salaries.Salary is separate from Reports.Queries.Salary, and each has its
            // own mock.
            return Create(MockEconomySalariesSalary, () => new Economy.Salaries.Salary(Caller));
        }

        public static Server.Interfaces.Economy.SupplierBills.IBillAddition MockEconomySupplierBillsBillAddition { get; set; }

        public static Server.Interfaces.Economy.SupplierBills.IBillAddition CreateEconomySupplierBillsBillAdditionObject()
        {
            // SupplierBills.BillAddition is separate from Economy.BillAdditionType and from
            // PredefinedBillAddition below.
            return Create(MockEconomySupplierBillsBillAddition, () => new Economy.SupplierBills.BillAddition(Caller));
        }

        public static Server.Interfaces.Economy.SupplierBills.IBillAdditionImport MockEconomySupplierBillsBillAdditionImport { get; set; }

        public static Server.Interfaces.Economy.SupplierBills.IBillAdditionImport CreateEconomySupplierBillsBillAdditionImportObject()
        {
            // Helper-based BillAdditionImport. In remote mode it is built on Caller.
            return Create(MockEconomySupplierBillsBillAdditionImport, () => new Economy.SupplierBills.BillAdditionImport(Caller));
        }

        public static Server.Interfaces.Economy.SupplierBills.IExternalCredit MockEconomySupplierBillsExternalCredit { get; set; }

        public static Server.Interfaces.Economy.SupplierBills.IExternalCredit CreateEconomySupplierBillsExternalCreditObject()
        {
            // Three-way choice keyed on IExternalCredit.
            return Create(MockEconomySupplierBillsExternalCredit, () => new Economy.SupplierBills.ExternalCredit(Caller));
        }

        public static Server.Interfaces.Economy.SupplierBills.IPeriodSummary MockEconomySupplierBillsPeriodSummary { get; set; }

        public static Server.Interfaces.Economy.SupplierBills.IPeriodSummary CreateEconomySupplierBillsPeriodSummaryObject()
        {
            // Trace with no mock and LocalCall true: the container's SupplierBills.IPeriodSummary.
            return Create(MockEconomySupplierBillsPeriodSummary, () => new Economy.SupplierBills.PeriodSummary(Caller));
        }

        public static Server.Interfaces.Economy.SupplierBills.IPredefinedBillAddition MockEconomySupplierBillsPredefinedBillAddition { get; set; }

        public static Server.Interfaces.Economy.SupplierBills.IPredefinedBillAddition CreateEconomySupplierBillsPredefinedBillAdditionObject()
        {
            // Helper-based PredefinedBillAddition.
            return Create(MockEconomySupplierBillsPredefinedBillAddition, () => new Economy.SupplierBills.PredefinedBillAddition(Caller));
        }

        public static Server.Interfaces.Economy.SupplierBills.IResourceCrediting MockEconomySupplierBillsResourceCrediting { get; set; }

        public static Server.Interfaces.Economy.SupplierBills.IResourceCrediting CreateEconomySupplierBillsResourceCreditingObject()
        {
            // ResourceCrediting and ResourceLoan below are separate keys.
            return Create(MockEconomySupplierBillsResourceCrediting, () => new Economy.SupplierBills.ResourceCrediting(Caller));
        }

        public static Server.Interfaces.Economy.SupplierBills.IResourceLoan MockEconomySupplierBillsResourceLoan { get; set; }

        public static Server.Interfaces.Economy.SupplierBills.IResourceLoan CreateEconomySupplierBillsResourceLoanObject()
        {
            // Helper-based ResourceLoan.
            return Create(MockEconomySupplierBillsResourceLoan, () => new Economy.SupplierBills.ResourceLoan(Caller));
        }

        public static Server.Interfaces.Economy.SupplierBills.ISupplierBill MockEconomySupplierBillsSupplierBill { get; set; }

        public static Server.Interfaces.Economy.SupplierBills.ISupplierBill CreateEconomySupplierBillsSupplierBillObject()
        {
            // Helper-based SupplierBill. Web.Supplier.ISupplierBills is a separate interface.
            return Create(MockEconomySupplierBillsSupplierBill, () => new Economy.SupplierBills.SupplierBill(Caller));
        }

        public static Server.Interfaces.Economy.SupplierBills.ISupplierBillInterval MockEconomySupplierBillsSupplierBillInterval { get; set; }

        public static Server.Interfaces.Economy.SupplierBills.ISupplierBillInterval CreateEconomySupplierBillsSupplierBillIntervalObject()
        {
            // Three-way choice keyed on ISupplierBillInterval.
            return Create(MockEconomySupplierBillsSupplierBillInterval, () => new Economy.SupplierBills.SupplierBillInterval(Caller));
        }

        public static Server.Interfaces.Economy.SupplierBills.ISupplierBillPeriodType MockEconomySupplierBillsSupplierBillPeriodType { get; set; }

        public static Server.Interfaces.Economy.SupplierBills.ISupplierBillPeriodType CreateEconomySupplierBillsSupplierBillPeriodTypeObject()
        {
            // Helper-based SupplierBillPeriodType, separate from Invoices.InvoicePeriodType.
            return Create(MockEconomySupplierBillsSupplierBillPeriodType, () => new Economy.SupplierBills.SupplierBillPeriodType(Caller));
        }

        public static Server.Interfaces.Economy.SupplierBills.Exports.ISupplierBillExport MockEconomySupplierBillsExportsSupplierBillExport { get; set; }

        public static Server.Interfaces.Economy.SupplierBills.Exports.ISupplierBillExport CreateEconomySupplierBillsExportsSupplierBillExportObject()
        {
            // In the Exports namespace. The remote path builds SupplierBillExport on Caller.
            return Create(MockEconomySupplierBillsExportsSupplierBillExport, () => new Economy.SupplierBills.Exports.SupplierBillExport(Caller));
        }

        public static Server.Interfaces.Economy.SupplierBills.Exports.ISupplierBillExportCollectionSetting MockEconomySupplierBillsExportsSupplierBillExportCollectionSetting { get; set; }

        public static Server.Interfaces.Economy.SupplierBills.Exports.ISupplierBillExportCollectionSetting CreateEconomySupplierBillsExportsSupplierBillExportCollectionSettingObject()
        {
            // Helper-based SupplierBillExportCollectionSetting. There is no direct-construction
            // counterpart in this group.
            return Create(MockEconomySupplierBillsExportsSupplierBillExportCollectionSetting, () => new Economy.SupplierBills.Exports.SupplierBillExportCollectionSetting(Caller));
        }

        public static Server.Interfaces.Economy.SupplierBills.Exports.ISupplierBillPeriodExport MockEconomySupplierBillsExportsSupplierBillPeriodExport { get; set; }

        public static Server.Interfaces.Economy.SupplierBills.Exports.ISupplierBillPeriodExport CreateEconomySupplierBillsExportsSupplierBillPeriodExportObject()
        {
            // Helper-based SupplierBillPeriodExport.
            return Create(MockEconomySupplierBillsExportsSupplierBillPeriodExport, () => new Economy.SupplierBills.Exports.SupplierBillPeriodExport(Caller));
        }

        public static Server.Interfaces.Economy.SupplierBills.Exports.ISupplierBillSummaryExport MockEconomySupplierBillsExportsSupplierBillSummaryExport { get; set; }

        public static Server.Interfaces.Economy.SupplierBills.Exports.ISupplierBillSummaryExport CreateEconomySupplierBillsExportsSupplierBillSummaryExportObject()
        {
            // Helper-based SupplierBillSummaryExport, the last Economy entry.
            return Create(MockEconomySupplierBillsExportsSupplierBillSummaryExport, () => new Economy.SupplierBills.Exports.SupplierBillSummaryExport(Caller));
        }
        #endregion

        #region FileStorage
        public static Server.Interfaces.FileStorage.IMoveFilesToAnotherFileStorage MockFileStorageMoveFilesToAnotherFileStorage { get; set; }

        public static Server.Interfaces.FileStorage.IMoveFilesToAnotherFileStorage CreateFileStorageMoveFilesToAnotherFileStorageObject()
        {
            // This is the FileStorage namespace, not the Settings.FileStorage class further down.
            // In remote mode it builds MoveFilesToAnotherFileStorage on Caller.
            return Create(MockFileStorageMoveFilesToAnotherFileStorage, () => new FileStorage.MoveFilesToAnotherFileStorage(Caller));
        }

        public static Server.Interfaces.FileStorage.IPollerService MockFileStoragePollerService { get; set; }

        public static Server.Interfaces.FileStorage.IPollerService CreateFileStoragePollerServiceObject()
        {
            // Helper-based PollerService, keyed on Server.Interfaces.FileStorage.IPollerService.
            return Create(MockFileStoragePollerService, () => new FileStorage.PollerService(Caller));
        }
        #endregion

        #region Gis
        public static Server.Interfaces.Gis.ICache MockGisCache { get; set; }

        public static Server.Interfaces.Gis.ICache CreateGisCacheObject()
        {
            // Keyed on Gis.ICache, so it is independent of MockCache and CreateCacheObject near
            // the top.
            return Create(MockGisCache, () => new Gis.Cache(Caller));
        }

        public static Server.Interfaces.Gis.IItella MockGisItella { get; set; }

        public static Server.Interfaces.Gis.IItella CreateGisItellaObject()
        {
            return Create(MockGisItella, () => new Gis.Itella(Caller));
        }

        public static Server.Interfaces.Gis.IStreetData MockGisStreetData { get; set; }

        public static Server.Interfaces.Gis.IStreetData CreateGisStreetDataObject()
        {
            // Helper-based StreetData, keyed on Server.Interfaces.Gis.IStreetData.
            return Create(MockGisStreetData, () => new Gis.StreetData(Caller));
        }

        public static Server.Interfaces.Gis.IVv MockGisVv { get; set; }

        public static Server.Interfaces.Gis.IVv CreateGisVvObject()
        {
            return Create(MockGisVv, () => new Gis.Vv(Caller));
        }
        #endregion

        #region Mobile
        public static Server.Interfaces.Mobile.IAddressTranslation MockMobileAddressTranslation { get; set; }

        public static Server.Interfaces.Mobile.IAddressTranslation CreateMobileAddressTranslationObject()
        {
            // Helper-based AddressTranslation in the Mobile namespace.
            return Create(MockMobileAddressTranslation, () => new Mobile.AddressTranslation(Caller));
        }

        public static Server.Interfaces.Mobile.IMobile MockMobileMobile { get; set; }

        public static Server.Interfaces.Mobile.IMobile CreateMobileMobileObject()
        {
            // The doubled name comes from the Mobile namespace and the Mobile class. The remote
            // path builds Mobile.Mobile on Caller.
            return Create(MockMobileMobile, () => new Mobile.Mobile(Caller));
        }
        #endregion

        #region OrderExports
        public static Server.Interfaces.OrderExports.IOrderExport MockOrderExportsOrderExport { get; set; }

        public static Server.Interfaces.OrderExports.IOrderExport CreateOrderExportsOrderExportObject()
        {
            // Helper-based OrderExports.OrderExport, separate from CustomerExports.CustomerExport.
            return Create(MockOrderExportsOrderExport, () => new OrderExports.OrderExport(Caller));
        }
        #endregion

        #region Orders
        public static Server.Interfaces.Orders.IAttachments MockOrdersAttachments { get; set; }

        public static Server.Interfaces.Orders.IAttachments CreateOrdersAttachmentsObject()
        {
            // Three-way choice keyed on Orders.IAttachments. Registers.RegisterAttachment is a
            // separate key.
            return Create(MockOrdersAttachments, () => new Orders.Attachments(Caller));
        }

        public static Server.Interfaces.Orders.IAutoDispatch MockOrdersAutoDispatch { get; set; }

        public static Server.Interfaces.Orders.IAutoDispatch CreateOrdersAutoDispatchObject()
        {
            // Helper-based AutoDispatch.
            return Create(MockOrdersAutoDispatch, () => new Orders.AutoDispatch(Caller));
        }

        public static Server.Interfaces.Orders.ICollectionFreightCheck MockOrdersCollectionFreightCheck { get; set; }

        public static Server.Interfaces.Orders.ICollectionFreightCheck CreateOrdersCollectionFreightCheckObject()
        {
            // Trace with no mock and LocalCall false: a new CollectionFreightCheck on Caller.
            return Create(MockOrdersCollectionFreightCheck, () => new Orders.CollectionFreightCheck(Caller));
        }

        public static Server.Interfaces.Orders.IConsignmentPicker MockOrdersConsignmentPicker { get; set; }

        public static Server.Interfaces.Orders.IConsignmentPicker CreateOrdersConsignmentPickerObject()
        {
            // Helper-based ConsignmentPicker.
            return Create(MockOrdersConsignmentPicker, () => new Orders.ConsignmentPicker(Caller));
        }

        public static Server.Interfaces.Orders.ICorrection MockOrdersCorrection { get; set; }

        public static Server.Interfaces.Orders.ICorrection CreateOrdersCorrectionObject()
        {
            // Correction and CreditingCorrection below are separate keys.
            return Create(MockOrdersCorrection, () => new Orders.Correction(Caller));
        }

        public static Server.Interfaces.Orders.ICreditingCorrection MockOrdersCreditingCorrection { get; set; }

        public static Server.Interfaces.Orders.ICreditingCorrection CreateOrdersCreditingCorrectionObject()
        {
            // Helper-based CreditingCorrection.
            return Create(MockOrdersCreditingCorrection, () => new Orders.CreditingCorrection(Caller));
        }

        public static Server.Interfaces.Orders.IDailyConfirmation MockOrdersDailyConfirmation { get; set; }

        public static Server.Interfaces.Orders.IDailyConfirmation CreateOrdersDailyConfirmationObject()
        {
            // Helper-based DailyConfirmation.
            return Create(MockOrdersDailyConfirmation, () => new Orders.DailyConfirmation(Caller));
        }

        public static Server.Interfaces.Orders.IFileStorageFiles MockOrdersFileStorageFiles { get; set; }

        public static Server.Interfaces.Orders.IFileStorageFiles CreateOrdersFileStorageFilesObject()
        {
            // Orders.FileStorageFiles is separate from Settings.FileStorageFileType and the
            // FileStorage namespace members.
            return Create(MockOrdersFileStorageFiles, () => new Orders.FileStorageFiles(Caller));
        }

        public static Server.Interfaces.Orders.IInternetOrders MockOrdersInternetOrders { get; set; }

        public static Server.Interfaces.Orders.IInternetOrders CreateOrdersInternetOrdersObject()
        {
            // Helper-based InternetOrders, separate from Settings.InternetOrderSetting.
            return Create(MockOrdersInternetOrders, () => new Orders.InternetOrders(Caller));
        }

        public static Server.Interfaces.Orders.IObjectSchedule MockOrdersObjectSchedule { get; set; }

        public static Server.Interfaces.Orders.IObjectSchedule CreateOrdersObjectScheduleObject()
        {
            // Helper-based ObjectSchedule.
            return Create(MockOrdersObjectSchedule, () => new Orders.ObjectSchedule(Caller));
        }

        public static Server.Interfaces.Orders.IOrder MockOrdersOrder { get; set; }

        public static Server.Interfaces.Orders.IOrder CreateOrdersOrderObject()
        {
            // Orders.IOrder is separate from Web.Customer.IOrder, and each has its own mock.
            return Create(MockOrdersOrder, () => new Orders.Order(Caller));
        }

        public static Server.Interfaces.Orders.IOrderAgreement MockOrdersOrderAgreement { get; set; }

        public static Server.Interfaces.Orders.IOrderAgreement CreateOrdersOrderAgreementObject()
        {
            // Orders.OrderAgreement is separate from Settings.EdiSettings.OrderAgreement.
            return Create(MockOrdersOrderAgreement, () => new Orders.OrderAgreement(Caller));
        }

        public static Server.Interfaces.Orders.IOrderDataStructure MockOrdersOrderDataStructure { get; set; }

        public static Server.Interfaces.Orders.IOrderDataStructure CreateOrdersOrderDataStructureObject()
        {
            // Helper-based OrderDataStructure.
            return Create(MockOrdersOrderDataStructure, () => new Orders.OrderDataStructure(Caller));
        }

        public static Server.Interfaces.Orders.IPod MockOrdersPod { get; set; }

        public static Server.Interfaces.Orders.IPod CreateOrdersPodObject()
        {
            // Helper-based Pod. The proof-of-delivery names under Web and Settings are separate
            // keys.
            return Create(MockOrdersPod, () => new Orders.Pod(Caller));
        }

        public static Server.Interfaces.Orders.IResourcePositionSchedule MockOrdersResourcePositionSchedule { get; set; }

        public static Server.Interfaces.Orders.IResourcePositionSchedule CreateOrdersResourcePositionScheduleObject()
        {
            // Helper-based ResourcePositionSchedule.
            return Create(MockOrdersResourcePositionSchedule, () => new Orders.ResourcePositionSchedule(Caller));
        }

        public static Server.Interfaces.Orders.IRoute MockOrdersRoute { get; set; }

        public static Server.Interfaces.Orders.IRoute CreateOrdersRouteObject()
        {
            // Helper-based Orders.Route. Orders.Routes.Route further down is constructed directly,
            // so only this one comes from the container in local mode.
            return Create(MockOrdersRoute, () => new Orders.Route(Caller));
        }

        public static Server.Interfaces.Orders.IRouteGroup MockOrdersRouteGroup { get; set; }

        public static Server.Interfaces.Orders.IRouteGroup CreateOrdersRouteGroupObject()
        {
            // Helper-based Orders.RouteGroup, the counterpart of the directly constructed
            // Orders.Routes.RouteGroup.
            return Create(MockOrdersRouteGroup, () => new Orders.RouteGroup(Caller));
        }

        public static Server.Interfaces.Orders.ISearch MockOrdersSearch { get; set; }

        public static Server.Interfaces.Orders.ISearch CreateOrdersSearchObject()
        {
            // Three-way choice keyed on Orders.ISearch.
            return Create(MockOrdersSearch, () => new Orders.Search(Caller));
        }

        public static Server.Interfaces.Orders.ITerminalPrinting MockOrdersTerminalPrinting { get; set; }

        public static Server.Interfaces.Orders.ITerminalPrinting CreateOrdersTerminalPrintingObject()
        {
            // Orders.TerminalPrinting is separate from Registers.TerminalPrintingPlace.
            return Create(MockOrdersTerminalPrinting, () => new Orders.TerminalPrinting(Caller));
        }

        public static Server.Interfaces.Orders.ITransferPackages MockOrdersTransferPackages { get; set; }

        public static Server.Interfaces.Orders.ITransferPackages CreateOrdersTransferPackagesObject()
        {
            // Helper-based TransferPackages.
            return Create(MockOrdersTransferPackages, () => new Orders.TransferPackages(Caller));
        }

        public static Server.Interfaces.Orders.ITrash MockOrdersTrash { get; set; }

        public static Server.Interfaces.Orders.ITrash CreateOrdersTrashObject()
        {
            // Helper-based Trash.
            return Create(MockOrdersTrash, () => new Orders.Trash(Caller));
        }

        public static Server.Interfaces.Orders.IUnknownPackages MockOrdersUnknownPackages { get; set; }

        public static Server.Interfaces.Orders.IUnknownPackages CreateOrdersUnknownPackagesObject()
        {
            // Helper-based UnknownPackages.
            return Create(MockOrdersUnknownPackages, () => new Orders.UnknownPackages(Caller));
        }

        public static Server.Interfaces.Orders.IWrongLocationLog MockOrdersWrongLocationLog { get; set; }

        public static Server.Interfaces.Orders.IWrongLocationLog CreateOrdersWrongLocationLogObject()
        {
            // Helper-based WrongLocationLog.
            return Create(MockOrdersWrongLocationLog, () => new Orders.WrongLocationLog(Caller));
        }

        public static Server.Interfaces.Orders.DriverSummaries.IDriverSummary MockOrdersDriverSummariesDriverSummary { get; set; }

        public static Server.Interfaces.Orders.DriverSummaries.IDriverSummary CreateOrdersDriverSummariesDriverSummaryObject()
        {
            // Orders.DriverSummaries.DriverSummary is separate from Reports.Queries.DriverSummary.
            return Create(MockOrdersDriverSummariesDriverSummary, () => new Orders.DriverSummaries.DriverSummary(Caller));
        }

        public static Server.Interfaces.Orders.OrderCheck.IOrderCheck MockOrdersOrderCheckOrderCheck { get; set; }

        public static Server.Interfaces.Orders.OrderCheck.IOrderCheck CreateOrdersOrderCheckOrderCheckObject()
        {
            // Helper-based OrderCheck, separate from Settings.OrderCheckSetting.
            return Create(MockOrdersOrderCheckOrderCheck, () => new Orders.OrderCheck.OrderCheck(Caller));
        }

        public static Server.Interfaces.Orders.OrderCheck.IOrderCheckSettingSearches MockOrdersOrderCheckOrderCheckSettingSearches { get; set; }

        public static Server.Interfaces.Orders.OrderCheck.IOrderCheckSettingSearches CreateOrdersOrderCheckOrderCheckSettingSearchesObject()
        {
            // Helper-based OrderCheckSettingSearches.
            return Create(MockOrdersOrderCheckOrderCheckSettingSearches, () => new Orders.OrderCheck.OrderCheckSettingSearches(Caller));
        }

        public static Server.Interfaces.Orders.OrderCheck.IOrderCheckSettingSearchesSelections MockOrdersOrderCheckOrderCheckSettingSearchesSelections { get; set; }

        public static Server.Interfaces.Orders.OrderCheck.IOrderCheckSettingSearchesSelections CreateOrdersOrderCheckOrderCheckSettingSearchesSelectionsObject()
        {
            // Helper-based OrderCheckSettingSearchesSelections.
            return Create(MockOrdersOrderCheckOrderCheckSettingSearchesSelections, () => new Orders.OrderCheck.OrderCheckSettingSearchesSelections(Caller));
        }

        public static Interfaces.Orders.Routes.IRoute MockOrdersRoutesRoute { get; set; }

        public static Interfaces.Orders.Routes.IRoute CreateOrdersRoutesRouteObject()
        {
            // Direct construction of Orders.Routes.Route, ignoring LocalCall, unlike the
            // helper-based Orders.Route above.
            return MockOrdersRoutesRoute ?? new Orders.Routes.Route();
        }

        public static Interfaces.Orders.Routes.IRouteGroup MockOrdersRoutesRouteGroup { get; set; }

        public static Interfaces.Orders.Routes.IRouteGroup CreateOrdersRoutesRouteGroupObject()
        {
            // Direct construction of Orders.Routes.RouteGroup, with no Caller passed.
            return MockOrdersRoutesRouteGroup ?? new Orders.Routes.RouteGroup();
        }
        #endregion

        #region OrderService
        public static Interfaces.OrderService.ICRMOrderService MockOrderServiceCRMOrderService { get; set; }

        public static Interfaces.OrderService.ICRMOrderService CreateOrderServiceCRMOrderServiceObject()
        {
            // Direct construction of CRMOrderService. OrderService.OrderService below uses the
            // helper.
            return MockOrderServiceCRMOrderService ?? new OrderService.CRMOrderService();
        }

        public static Server.Interfaces.OrderService.IOrderService MockOrderServiceOrderService { get; set; }

        public static Server.Interfaces.OrderService.IOrderService CreateOrderServiceOrderServiceObject()
        {
            // The doubled name comes from the OrderService namespace and class. In local mode the
            // container's IOrderService is returned.
            return Create(MockOrderServiceOrderService, () => new OrderService.OrderService(Caller));
        }
        #endregion

        #region Prices
        public static Server.Interfaces.Prices.IPrice MockPricesPrice { get; set; }

        public static Server.Interfaces.Prices.IPrice CreatePricesPriceObject()
        {
            // Helper-based Prices.Price.
            return Create(MockPricesPrice, () => new Prices.Price(Caller));
        }
        #endregion

        #region Registers
        public static Server.Interfaces.Registers.IBank MockRegistersBank { get; set; }

        public static Server.Interfaces.Registers.IBank CreateRegistersBankObject()
        {
            // Registers.Bank is separate from Economy.BankAccount.
            return Create(MockRegistersBank, () => new Registers.Bank(Caller));
        }

        public static Server.Interfaces.Registers.IChatGroup MockRegistersChatGroup { get; set; }

        public static Server.Interfaces.Registers.IChatGroup CreateRegistersChatGroupObject()
        {
            // Helper-based ChatGroup, separate from ChatGroupMember below.
            return Create(MockRegistersChatGroup, () => new Registers.ChatGroup(Caller));
        }

        public static Server.Interfaces.Registers.IChatGroupMember MockRegistersChatGroupMember { get; set; }

        public static Server.Interfaces.Registers.IChatGroupMember CreateRegistersChatGroupMemberObject()
        {
            // Helper-based ChatGroupMember.
            return Create(MockRegistersChatGroupMember, () => new Registers.ChatGroupMember(Caller));
        }

        public static Server.Interfaces.Registers.IContainer MockRegistersContainer { get; set; }

        public static Server.Interfaces.Registers.IContainer CreateRegistersContainerObject()
        {
            // Helper-based Container, separate from ContainerType below.
            return Create(MockRegistersContainer, () => new Registers.Container(Caller));
        }

        public static Server.Interfaces.Registers.IContainerType MockRegistersContainerType { get; set; }

        public static Server.Interfaces.Registers.IContainerType CreateRegistersContainerTypeObject()
        {
            // Helper-based ContainerType.
            return Create(MockRegistersContainerType, () => new Registers.ContainerType(Caller));
        }

        public static Server.Interfaces.Registers.ICountry MockRegistersCountry { get; set; }

        public static Server.Interfaces.Registers.ICountry CreateRegistersCountryObject()
        {
            // Helper-based Country.
            return Create(MockRegistersCountry, () => new Registers.Country(Caller));
        }

        public static Server.Interfaces.Registers.ICustomer MockRegistersCustomer { get; set; }

        public static Server.Interfaces.Registers.ICustomer CreateRegistersCustomerObject()
        {
            // Registers.Customer is separate from Registers.Customers.Customer further down. Each
            // has its own mock and container key.
            return Create(MockRegistersCustomer, () => new Registers.Customer(Caller));
        }

        public static Server.Interfaces.Registers.ICustomerProject MockRegistersCustomerProject { get; set; }

        public static Server.Interfaces.Registers.ICustomerProject CreateRegistersCustomerProjectObject()
        {
            // Helper-based CustomerProject.
            return Create(MockRegistersCustomerProject, () => new Registers.CustomerProject(Caller));
        }

        public static Server.Interfaces.Registers.ICustomerProjectNumber MockRegistersCustomerProjectNumber { get; set; }

        public static Server.Interfaces.Registers.ICustomerProjectNumber CreateRegistersCustomerProjectNumberObject()
        {
            // Helper-based CustomerProjectNumber.
            return Create(MockRegistersCustomerProjectNumber, () => new Registers.CustomerProjectNumber(Caller));
        }

        public static Server.Interfaces.Registers.ICustomerReference MockRegistersCustomerReference { get; set; }

        public static Server.Interfaces.Registers.ICustomerReference CreateRegistersCustomerReferenceObject()
        {
            // Registers.CustomerReference is separate from Web.Customer.CustomerReference.
            return Create(MockRegistersCustomerReference, () => new Registers.CustomerReference(Caller));
        }

        public static Server.Interfaces.Registers.IDeliveryCreateType MockRegistersDeliveryCreateType { get; set; }

        public static Server.Interfaces.Registers.IDeliveryCreateType CreateRegistersDeliveryCreateTypeObject()
        {
            // Helper-based DeliveryCreateType.
            return Create(MockRegistersDeliveryCreateType, () => new Registers.DeliveryCreateType(Caller));
        }

        public static Server.Interfaces.Registers.IEmployee MockRegistersEmployee { get; set; }

        public static Server.Interfaces.Registers.IEmployee CreateRegistersEmployeeObject()
        {
            // Registers.Employee is separate from Dispatching.Employees.
            return Create(MockRegistersEmployee, () => new Registers.Employee(Caller));
        }

        public static Server.Interfaces.Registers.IFerryDeparture MockRegistersFerryDeparture { get; set; }

        public static Server.Interfaces.Registers.IFerryDeparture CreateRegistersFerryDepartureObject()
        {
            // Helper-based FerryDeparture.
            return Create(MockRegistersFerryDeparture, () => new Registers.FerryDeparture(Caller));
        }

        public static Server.Interfaces.Registers.IGeoLocation MockRegistersGeoLocation { get; set; }

        public static Server.Interfaces.Registers.IGeoLocation CreateRegistersGeoLocationObject()
        {
            // Helper-based GeoLocation.
            return Create(MockRegistersGeoLocation, () => new Registers.GeoLocation(Caller));
        }

        public static Server.Interfaces.Registers.IHoliday MockRegistersHoliday { get; set; }

        public static Server.Interfaces.Registers.IHoliday CreateRegistersHolidayObject()
        {
            // Helper-based Holiday.
            return Create(MockRegistersHoliday, () => new Registers.Holiday(Caller));
        }

        public static Server.Interfaces.Registers.IHub MockRegistersHub { get; set; }

        public static Server.Interfaces.Registers.IHub CreateRegistersHubObject()
        {
            // Helper-based Hub.
            return Create(MockRegistersHub, () => new Registers.Hub(Caller));
        }

        public static Server.Interfaces.Registers.IImage MockRegistersImage { get; set; }

        public static Server.Interfaces.Registers.IImage CreateRegistersImageObject()
        {
            // Helper-based Image.
            return Create(MockRegistersImage, () => new Registers.Image(Caller));
        }

        public static Server.Interfaces.Registers.IInterCompanyCode MockRegistersInterCompanyCode { get; set; }

        public static Server.Interfaces.Registers.IInterCompanyCode CreateRegistersInterCompanyCodeObject()
        {
            // Helper-based InterCompanyCode.
            return Create(MockRegistersInterCompanyCode, () => new Registers.InterCompanyCode(Caller));
        }

        public static Server.Interfaces.Registers.ILink MockRegistersLink { get; set; }

        public static Server.Interfaces.Registers.ILink CreateRegistersLinkObject()
        {
            // Helper-based Link.
            return Create(MockRegistersLink, () => new Registers.Link(Caller));
        }

        public static Server.Interfaces.Registers.ILooseItemType MockRegistersLooseItemType { get; set; }

        public static Server.Interfaces.Registers.ILooseItemType CreateRegistersLooseItemTypeObject()
        {
            // Helper-based LooseItemType.
            return Create(MockRegistersLooseItemType, () => new Registers.LooseItemType(Caller));
        }

        public static Server.Interfaces.Registers.IMaterialSite MockRegistersMaterialSite { get; set; }

        public static Server.Interfaces.Registers.IMaterialSite CreateRegistersMaterialSiteObject()
        {
            // Helper-based MaterialSite.
            return Create(MockRegistersMaterialSite, () => new Registers.MaterialSite(Caller));
        }

        public static Server.Interfaces.Registers.INotificationPreference MockRegistersNotificationPreference { get; set; }

        public static Server.Interfaces.Registers.INotificationPreference CreateRegistersNotificationPreferenceObject()
        {
            // Registers.NotificationPreference is separate from Settings.NotificationType.
            return Create(MockRegistersNotificationPreference, () => new Registers.NotificationPreference(Caller));
        }

        public static Server.Interfaces.Registers.IProduct MockRegistersProduct { get; set; }

        public static Server.Interfaces.Registers.IProduct CreateRegistersProductObject()
        {
            // Registers.Product is separate from Economy.ProductGroup.
            return Create(MockRegistersProduct, () => new Registers.Product(Caller));
        }

        public static Server.Interfaces.Registers.IRegisterAttachment MockRegistersRegisterAttachment { get; set; }

        public static Server.Interfaces.Registers.IRegisterAttachment CreateRegistersRegisterAttachmentObject()
        {
            // Helper-based RegisterAttachment.
            return Create(MockRegistersRegisterAttachment, () => new Registers.RegisterAttachment(Caller));
        }

        public static Server.Interfaces.Registers.IResourcePricingSetting MockRegistersResourcePricingSetting { get; set; }

        public static Server.Interfaces.Registers.IResourcePricingSetting CreateRegistersResourcePricingSettingObject()
        {
            // Helper-based ResourcePricingSetting.
            return Create(MockRegistersResourcePricingSetting, () => new Registers.ResourcePricingSetting(Caller));
        }

        public static Server.Interfaces.Registers.ISubcontractor MockRegistersSubcontractor { get; set; }

        public static Server.Interfaces.Registers.ISubcontractor CreateRegistersSubcontractorObject()
        {
            // Helper-based Subcontractor.
            return Create(MockRegistersSubcontractor, () => new Registers.Subcontractor(Caller));
        }

        public static Server.Interfaces.Registers.ISupplier MockRegistersSupplier { get; set; }

        public static Server.Interfaces.Registers.ISupplier CreateRegistersSupplierObject()
        {
            // Helper-based Supplier.
            return Create(MockRegistersSupplier, () => new Registers.Supplier(Caller));
        }

        public static Server.Interfaces.Registers.ISupplierReference MockRegistersSupplierReference { get; set; }

        public static Server.Interfaces.Registers.ISupplierReference CreateRegistersSupplierReferenceObject()
        {
            // Helper-based SupplierReference.
            return Create(MockRegistersSupplierReference, () => new Registers.SupplierReference(Caller));
        }

        public static Interfaces.Registers.ITerminalMessage MockRegistersTerminalMessage { get; set; }

        public static Interfaces.Registers.ITerminalMessage CreateRegistersTerminalMessageObject()
        {
            // Direct construction of TerminalMessage, unlike its Registers neighbours.
            return MockRegistersTerminalMessage ?? new Registers.TerminalMessage();
        }

        public static Server.Interfaces.Registers.ITerminalPrintingPlace MockRegistersTerminalPrintingPlace { get; set; }

        public static Server.Interfaces.Registers.ITerminalPrintingPlace CreateRegistersTerminalPrintingPlaceObject()
        {
            // Helper-based TerminalPrintingPlace.
            return Create(MockRegistersTerminalPrintingPlace, () => new Registers.TerminalPrintingPlace(Caller));
        }

        public static Server.Interfaces.Registers.ITrail MockRegistersTrail { get; set; }

        public static Server.Interfaces.Registers.ITrail CreateRegistersTrailObject()
        {
            // Helper-based Trail.
            return Create(MockRegistersTrail, () => new Registers.Trail(Caller));
        }

        public static Server.Interfaces.Registers.IVehicle MockRegistersVehicle { get; set; }

        public static Server.Interfaces.Registers.IVehicle CreateRegistersVehicleObject()
        {
            // Registers.Vehicle is separate from Dispatching.Vehicles.
            return Create(MockRegistersVehicle, () => new Registers.Vehicle(Caller));
        }

        public static Server.Interfaces.Registers.IVehicleType MockRegistersVehicleType { get; set; }

        public static Server.Interfaces.Registers.IVehicleType CreateRegistersVehicleTypeObject()
        {
            // Helper-based VehicleType.
            return Create(MockRegistersVehicleType, () => new Registers.VehicleType(Caller));
        }

        public static Server.Interfaces.Registers.Customers.ICostPool MockRegistersCustomersCostPool { get; set; }

        public static Server.Interfaces.Registers.Customers.ICostPool CreateRegistersCustomersCostPoolObject()
        {
            // Helper-based Customers.CostPool.
            return Create(MockRegistersCustomersCostPool, () => new Registers.Customers.CostPool(Caller));
        }

        public static Server.Interfaces.Registers.Customers.ICustomer MockRegistersCustomersCustomer { get; set; }

        public static Server.Interfaces.Registers.Customers.ICustomer CreateRegistersCustomersCustomerObject()
        {
            // Registers.Customers.Customer is separate from Registers.Customer.
            return Create(MockRegistersCustomersCustomer, () => new Registers.Customers.Customer(Caller));
        }

        public static Server.Interfaces.Registers.Customers.ICustomerCategory MockRegistersCustomersCustomerCategory { get; set; }

        public static Server.Interfaces.Registers.Customers.ICustomerCategory CreateRegistersCustomersCustomerCategoryObject()
        {
            // Helper-based CustomerCategory.
            return Create(MockRegistersCustomersCustomerCategory, () => new Registers.Customers.CustomerCategory(Caller));
        }

        public static Server.Interfaces.Registers.Customers.IStatisticalCustomer MockRegistersCustomersStatisticalCustomer { get; set; }

        public static Server.Interfaces.Registers.Customers.IStatisticalCustomer CreateRegistersCustomersStatisticalCustomerObject()
        {
            // Helper-based StatisticalCustomer.
            return Create(MockRegistersCustomersStatisticalCustomer, () => new Registers.Customers.StatisticalCustomer(Caller));
        }

        public static Server.Interfaces.Registers.Customers.ITerminal MockRegistersCustomersTerminal { get; set; }

        public static Server.Interfaces.Registers.Customers.ITerminal CreateRegistersCustomersTerminalObject()
        {
            // Registers.Customers.Terminal is separate from the other Terminal keys.
            return Create(MockRegistersCustomersTerminal, () => new Registers.Customers.Terminal(Caller));
        }

        public static Server.Interfaces.Registers.Employees.IEmployeeProgressiveTax MockRegistersEmployeesEmployeeProgressiveTax { get; set; }

        public static Server.Interfaces.Registers.Employees.IEmployeeProgressiveTax CreateRegistersEmployeesEmployeeProgressiveTaxObject()
        {
            // Helper-based EmployeeProgressiveTax.
            return Create(MockRegistersEmployeesEmployeeProgressiveTax, () => new Registers.Employees.EmployeeProgressiveTax(Caller));
        }

        public static Server.Interfaces.Registers.Employees.IEmployeeSchedule MockRegistersEmployeesEmployeeSchedule { get; set; }

        public static Server.Interfaces.Registers.Employees.IEmployeeSchedule CreateRegistersEmployeesEmployeeScheduleObject()
        {
            // Helper-based EmployeeSchedule.
            return Create(MockRegistersEmployeesEmployeeSchedule, () => new Registers.Employees.EmployeeSchedule(Caller));
        }
        #endregion

        #region Reports
        public static Server.Interfaces.Reports.IReport MockReportsReport { get; set; }

        public static Server.Interfaces.Reports.IReport CreateReportsReportObject()
        {
            // Helper-based Reports.Report, separate from TextReport below.
            return Create(MockReportsReport, () => new Reports.Report(Caller));
        }

        public static Server.Interfaces.Reports.ITextReport MockReportsTextReport { get; set; }

        public static Server.Interfaces.Reports.ITextReport CreateReportsTextReportObject()
        {
            // Helper-based TextReport.
            return Create(MockReportsTextReport, () => new Reports.TextReport(Caller));
        }

        public static Server.Interfaces.Reports.Queries.ICreditNote MockReportsQueriesCreditNote { get; set; }

        public static Server.Interfaces.Reports.Queries.ICreditNote CreateReportsQueriesCreditNoteObject()
        {
            // Helper-based CreditNote.
            return Create(MockReportsQueriesCreditNote, () => new Reports.Queries.CreditNote(Caller));
        }

        public static Server.Interfaces.Reports.Queries.IDriverSummary MockReportsQueriesDriverSummary { get; set; }

        public static Server.Interfaces.Reports.Queries.IDriverSummary CreateReportsQueriesDriverSummaryObject()
        {
            // Reports.Queries.DriverSummary is separate from Orders.DriverSummaries.DriverSummary.
            return Create(MockReportsQueriesDriverSummary, () => new Reports.Queries.DriverSummary(Caller));
        }

        public static Server.Interfaces.Reports.Queries.IInvoice MockReportsQueriesInvoice { get; set; }

        public static Server.Interfaces.Reports.Queries.IInvoice CreateReportsQueriesInvoiceObject()
        {
            // Reports.Queries.Invoice is separate from the other Invoice keys.
            return Create(MockReportsQueriesInvoice, () => new Reports.Queries.Invoice(Caller));
        }

        public static Server.Interfaces.Reports.Queries.IInvoiceSummary MockReportsQueriesInvoiceSummary { get; set; }

        public static Server.Interfaces.Reports.Queries.IInvoiceSummary CreateReportsQueriesInvoiceSummaryObject()
        {
            // Reports.Queries.InvoiceSummary is separate from Economy.Invoices.InvoiceSummary.
            return Create(MockReportsQueriesInvoiceSummary, () => new Reports.Queries.InvoiceSummary(Caller));
        }

        public static Server.Interfaces.Reports.Queries.ISalary MockReportsQueriesSalary { get; set; }

        public static Server.Interfaces.Reports.Queries.ISalary CreateReportsQueriesSalaryObject()
        {
            // Reports.Queries.Salary is separate from Economy.Salaries.Salary.
            return Create(MockReportsQueriesSalary, () => new Reports.Queries.Salary(Caller));
        }
        #endregion

        #region Settings
        public static Server.Interfaces.Settings.IAddressSetting MockSettingsAddressSetting { get; set; }

        public static Server.Interfaces.Settings.IAddressSetting CreateSettingsAddressSettingObject()
        {
            // Helper-based AddressSetting.
            return Create(MockSettingsAddressSetting, () => new Settings.AddressSetting(Caller));
        }

        public static Server.Interfaces.Settings.IBinaryProgramInstallation MockSettingsBinaryProgramInstallation { get; set; }

        public static Server.Interfaces.Settings.IBinaryProgramInstallation CreateSettingsBinaryProgramInstallationObject()
        {
            // Helper-based BinaryProgramInstallation.
            return Create(MockSettingsBinaryProgramInstallation, () => new Settings.BinaryProgramInstallation(Caller));
        }

        public static Server.Interfaces.Settings.ICapacityType MockSettingsCapacityType { get; set; }

        public static Server.Interfaces.Settings.ICapacityType CreateSettingsCapacityTypeObject()
        {
            // Helper-based CapacityType.
            return Create(MockSettingsCapacityType, () => new Settings.CapacityType(Caller));
        }

        public static Server.Interfaces.Settings.ICityDistance MockSettingsCityDistance { get; set; }

        public static Server.Interfaces.Settings.ICityDistance CreateSettingsCityDistanceObject()
        {
            // Helper-based CityDistance.
            return Create(MockSettingsCityDistance, () => new Settings.CityDistance(Caller));
        }

        public static Interfaces.Settings.IConsignmentGroup MockSettingsConsignmentGroup { get; set; }

        public static Interfaces.Settings.IConsignmentGroup CreateSettingsConsignmentGroupObject()
        {
            // Direct construction of ConsignmentGroup. ConsignmentType below uses the helper.
            return MockSettingsConsignmentGroup ?? new Settings.ConsignmentGroup();
        }

        public static Server.Interfaces.Settings.IConsignmentType MockSettingsConsignmentType { get; set; }

        public static Server.Interfaces.Settings.IConsignmentType CreateSettingsConsignmentTypeObject()
        {
            // Helper-based ConsignmentType.
            return Create(MockSettingsConsignmentType, () => new Settings.ConsignmentType(Caller));
        }

        public static Server.Interfaces.Settings.ICustomerImportSetting MockSettingsCustomerImportSetting { get; set; }

        public static Server.Interfaces.Settings.ICustomerImportSetting CreateSettingsCustomerImportSettingObject()
        {
            // Helper-based CustomerImportSetting.
            return Create(MockSettingsCustomerImportSetting, () => new Settings.CustomerImportSetting(Caller));
        }

        public static Server.Interfaces.Settings.IDamageEvent MockSettingsDamageEvent { get; set; }

        public static Server.Interfaces.Settings.IDamageEvent CreateSettingsDamageEventObject()
        {
            // Helper-based DamageEvent.
            return Create(MockSettingsDamageEvent, () => new Settings.DamageEvent(Caller));
        }

        public static Server.Interfaces.Settings.IDamageEventReason MockSettingsDamageEventReason { get; set; }

        public static Server.Interfaces.Settings.IDamageEventReason CreateSettingsDamageEventReasonObject()
        {
            // Helper-based DamageEventReason.
            return Create(MockSettingsDamageEventReason, () => new Settings.DamageEventReason(Caller));
        }

        public static Server.Interfaces.Settings.IDamageReason MockSettingsDamageReason { get; set; }

        public static Server.Interfaces.Settings.IDamageReason CreateSettingsDamageReasonObject()
        {
            // Helper-based DamageReason.
            return Create(MockSettingsDamageReason, () => new Settings.DamageReason(Caller));
        }

        public static Server.Interfaces.Settings.IDamageType MockSettingsDamageType { get; set; }

        public static Server.Interfaces.Settings.IDamageType CreateSettingsDamageTypeObject()
        {
            // Helper-based DamageType.
            return Create(MockSettingsDamageType, () => new Settings.DamageType(Caller));
        }

        public static Server.Interfaces.Settings.IDamageTypeEvent MockSettingsDamageTypeEvent { get; set; }

        public static Server.Interfaces.Settings.IDamageTypeEvent CreateSettingsDamageTypeEventObject()
        {
            // Helper-based DamageTypeEvent.
            return Create(MockSettingsDamageTypeEvent, () => new Settings.DamageTypeEvent(Caller));
        }

        public static Server.Interfaces.Settings.IDangerousGoodsSetting MockSettingsDangerousGoodsSetting { get; set; }

        public static Server.Interfaces.Settings.IDangerousGoodsSetting CreateSettingsDangerousGoodsSettingObject()
        {
            // Helper-based DangerousGoodsSetting.
            return Create(MockSettingsDangerousGoodsSetting, () => new Settings.DangerousGoodsSetting(Caller));
        }

        public static Server.Interfaces.Settings.IDataMaskActions MockSettingsDataMaskActions { get; set; }

        public static Server.Interfaces.Settings.IDataMaskActions CreateSettingsDataMaskActionsObject()
        {
            // Helper-based DataMaskActions.
            return Create(MockSettingsDataMaskActions, () => new Settings.DataMaskActions(Caller));
        }

        public static Server.Interfaces.Settings.IDeliveryOption MockSettingsDeliveryOption { get; set; }

        public static Server.Interfaces.Settings.IDeliveryOption CreateSettingsDeliveryOptionObject()
        {
            // Helper-based DeliveryOption.
            return Create(MockSettingsDeliveryOption, () => new Settings.DeliveryOption(Caller));
        }

        public static Server.Interfaces.Settings.IFileStorage MockSettingsFileStorage { get; set; }

        public static Server.Interfaces.Settings.IFileStorage CreateSettingsFileStorageObject()
        {
            // The Settings.FileStorage class, separate from the FileStorage namespace members.
            return Create(MockSettingsFileStorage, () => new Settings.FileStorage(Caller));
        }

        public static Server.Interfaces.Settings.IFileStorageFileType MockSettingsFileStorageFileType { get; set; }

        public static Server.Interfaces.Settings.IFileStorageFileType CreateSettingsFileStorageFileTypeObject()
        {
            // Helper-based FileStorageFileType.
            return Create(MockSettingsFileStorageFileType, () => new Settings.FileStorageFileType(Caller));
        }

        public static Interfaces.Settings.IFormControl MockSettingsFormControl { get; set; }

        public static Interfaces.Settings.IFormControl CreateSettingsFormControlObject()
        {
            // Direct construction of FormControl.
            return MockSettingsFormControl ?? new Settings.FormControl();
        }

        public static Server.Interfaces.Settings.IHomeDeliverySetting MockSettingsHomeDeliverySetting { get; set; }

        public static Server.Interfaces.Settings.IHomeDeliverySetting CreateSettingsHomeDeliverySettingObject()
        {
            // Helper-based HomeDeliverySetting.
            return Create(MockSettingsHomeDeliverySetting, () => new Settings.HomeDeliverySetting(Caller));
        }

        public static Server.Interfaces.Settings.IInternetOrderSetting MockSettingsInternetOrderSetting { get; set; }

        public static Server.Interfaces.Settings.IInternetOrderSetting CreateSettingsInternetOrderSettingObject()
        {
            // Helper-based InternetOrderSetting.
            return Create(MockSettingsInternetOrderSetting, () => new Settings.InternetOrderSetting(Caller));
        }

        public static Server.Interfaces.Settings.IMailSearch MockSettingsMailSearch { get; set; }

        public static Server.Interfaces.Settings.IMailSearch CreateSettingsMailSearchObject()
        {
            // Helper-based MailSearch.
            return Create(MockSettingsMailSearch, () => new Settings.MailSearch(Caller));
        }

        public static Server.Interfaces.Settings.IMobileDataSetting MockSettingsMobileDataSetting { get; set; }

        public static Server.Interfaces.Settings.IMobileDataSetting CreateSettingsMobileDataSettingObject()
        {
            // Helper-based MobileDataSetting.
            return Create(MockSettingsMobileDataSetting, () => new Settings.MobileDataSetting(Caller));
        }

        public static Server.Interfaces.Settings.IMobileDeviceType MockSettingsMobileDeviceType { get; set; }

        public static Server.Interfaces.Settings.IMobileDeviceType CreateSettingsMobileDeviceTypeObject()
        {
            // Helper-based MobileDeviceType.
            return Create(MockSettingsMobileDeviceType, () => new Settings.MobileDeviceType(Caller));
        }

        public static Interfaces.Settings.INotificationType MockSettingsNotificationType { get; set; }

        public static Interfaces.Settings.INotificationType CreateSettingsNotificationTypeObject()
        {
            // Direct construction of NotificationType.
            return MockSettingsNotificationType ?? new Settings.NotificationType();
        }

        public static Server.Interfaces.Settings.IOCRNumberType MockSettingsOCRNumberType { get; set; }

        public static Server.Interfaces.Settings.IOCRNumberType CreateSettingsOCRNumberTypeObject()
        {
            // Helper-based OCRNumberType.
            return Create(MockSettingsOCRNumberType, () => new Settings.OCRNumberType(Caller));
        }

        public static Server.Interfaces.Settings.IOfficeWPF MockSettingsOfficeWPF { get; set; }

        public static Server.Interfaces.Settings.IOfficeWPF CreateSettingsOfficeWPFObject()
        {
            // Helper-based OfficeWPF.
            return Create(MockSettingsOfficeWPF, () => new Settings.OfficeWPF(Caller));
        }

        public static Server.Interfaces.Settings.IOrderCheckSetting MockSettingsOrderCheckSetting { get; set; }

        public static Server.Interfaces.Settings.IOrderCheckSetting CreateSettingsOrderCheckSettingObject()
        {
            // Helper-based OrderCheckSetting.
            return Create(MockSettingsOrderCheckSetting, () => new Settings.OrderCheckSetting(Caller));
        }

        public static Server.Interfaces.Settings.IOrderCombinationType MockSettingsOrderCombinationType { get; set; }

        public static Server.Interfaces.Settings.IOrderCombinationType CreateSettingsOrderCombinationTypeObject()
        {
            // Helper-based OrderCombinationType.
            return Create(MockSettingsOrderCombinationType, () => new Settings.OrderCombinationType(Caller));
        }

        public static Server.Interfaces.Settings.IPackageIdCalculation MockSettingsPackageIdCalculation { get; set; }

        public static Server.Interfaces.Settings.IPackageIdCalculation CreateSettingsPackageIdCalculationObject()
        {
            // Helper-based PackageIdCalculation.
            return Create(MockSettingsPackageIdCalculation, () => new Settings.PackageIdCalculation(Caller));
        }

        public static Server.Interfaces.Settings.IPackageIdExtension MockSettingsPackageIdExtension { get; set; }

        public static Server.Interfaces.Settings.IPackageIdExtension CreateSettingsPackageIdExtensionObject()
        {
            // Helper-based PackageIdExtension.
            return Create(MockSettingsPackageIdExtension, () => new Settings.PackageIdExtension(Caller));
        }

        public static Server.Interfaces.Settings.IPackageSetting MockSettingsPackageSetting { get; set; }

        public static Server.Interfaces.Settings.IPackageSetting CreateSettingsPackageSettingObject()
        {
            // Helper-based PackageSetting.
            return Create(MockSettingsPackageSetting, () => new Settings.PackageSetting(Caller));
        }

        public static Server.Interfaces.Settings.IPODEditorSetting MockSettingsPODEditorSetting { get; set; }

        public static Server.Interfaces.Settings.IPODEditorSetting CreateSettingsPODEditorSettingObject()
        {
            // Helper-based PODEditorSetting.
            return Create(MockSettingsPODEditorSetting, () => new Settings.PODEditorSetting(Caller));
        }

        public static Server.Interfaces.Settings.IPODSetting MockSettingsPODSetting { get; set; }

        public static Server.Interfaces.Settings.IPODSetting CreateSettingsPODSettingObject()
        {
            // Helper-based PODSetting.
            return Create(MockSettingsPODSetting, () => new Settings.PODSetting(Caller));
        }

        public static Server.Interfaces.Settings.IPriceItemSetting MockSettingsPriceItemSetting { get; set; }

        public static Server.Interfaces.Settings.IPriceItemSetting CreateSettingsPriceItemSettingObject()
        {
            // Helper-based PriceItemSetting.
            return Create(MockSettingsPriceItemSetting, () => new Settings.PriceItemSetting(Caller));
        }

        public static Server.Interfaces.Settings.IProofOfDeliveryTimeLimit MockSettingsProofOfDeliveryTimeLimit { get; set; }

        public static Server.Interfaces.Settings.IProofOfDeliveryTimeLimit CreateSettingsProofOfDeliveryTimeLimitObject()
        {
            // Helper-based ProofOfDeliveryTimeLimit.
            return Create(MockSettingsProofOfDeliveryTimeLimit, () => new Settings.ProofOfDeliveryTimeLimit(Caller));
        }

        public static Server.Interfaces.Settings.IProofOfDeliveryType MockSettingsProofOfDeliveryType { get; set; }

        public static Server.Interfaces.Settings.IProofOfDeliveryType CreateSettingsProofOfDeliveryTypeObject()
        {
            // Helper-based ProofOfDeliveryType.
            return Create(MockSettingsProofOfDeliveryType, () => new Settings.ProofOfDeliveryType(Caller));
        }

        public static Server.Interfaces.Settings.IQuerySetSettings MockSettingsQuerySetSettings { get; set; }

        public static Server.Interfaces.Settings.IQuerySetSettings CreateSettingsQuerySetSettingsObject()
        {
            // Helper-based QuerySetSettings.
            return Create(MockSettingsQuerySetSettings, () => new Settings.QuerySetSettings(Caller));
        }

        public static Server.Interfaces.Settings.IResourcePriceAccess MockSettingsResourcePriceAccess { get; set; }

        public static Server.Interfaces.Settings.IResourcePriceAccess CreateSettingsResourcePriceAccessObject()
        {
            // Helper-based ResourcePriceAccess.
            return Create(MockSettingsResourcePriceAccess, () => new Settings.ResourcePriceAccess(Caller));
        }

        public static Server.Interfaces.Settings.IRouteOptimizerSetting MockSettingsRouteOptimizerSetting { get; set; }

        public static Server.Interfaces.Settings.IRouteOptimizerSetting CreateSettingsRouteOptimizerSettingObject()
        {
            // Helper-based RouteOptimizerSetting.
            return Create(MockSettingsRouteOptimizerSetting, () => new Settings.RouteOptimizerSetting(Caller));
        }

        public static Server.Interfaces.Settings.IScheduleSetting MockSettingsScheduleSetting { get; set; }

        public static Server.Interfaces.Settings.IScheduleSetting CreateSettingsScheduleSettingObject()
        {
            // Helper-based ScheduleSetting.
            return Create(MockSettingsScheduleSetting, () => new Settings.ScheduleSetting(Caller));
        }

        public static Server.Interfaces.Settings.IServiceTimeGroup MockSettingsServiceTimeGroup { get; set; }

        public static Server.Interfaces.Settings.IServiceTimeGroup CreateSettingsServiceTimeGroupObject()
        {
            // Helper-based ServiceTimeGroup.
            return Create(MockSettingsServiceTimeGroup, () => new Settings.ServiceTimeGroup(Caller));
        }

        public static Server.Interfaces.Settings.IShipmentChangeElement MockSettingsShipmentChangeElement { get; set; }

        public static Server.Interfaces.Settings.IShipmentChangeElement CreateSettingsShipmentChangeElementObject()
        {
            // Helper-based ShipmentChangeElement.
            return Create(MockSettingsShipmentChangeElement, () => new Settings.ShipmentChangeElement(Caller));
        }

        public static Server.Interfaces.Settings.IShipmentType MockSettingsShipmentType { get; set; }

        public static Server.Interfaces.Settings.IShipmentType CreateSettingsShipmentTypeObject()
        {
            // Helper-based ShipmentType.
            return Create(MockSettingsShipmentType, () => new Settings.ShipmentType(Caller));
        }

        public static Server.Interfaces.Settings.ISystemSettings MockSettingsSystemSettings { get; set; }

        public static Server.Interfaces.Settings.ISystemSettings CreateSettingsSystemSettingsObject()
        {
            // Helper-based SystemSettings.
            return Create(MockSettingsSystemSettings, () => new Settings.SystemSettings(Caller));
        }

        public static Server.Interfaces.Settings.ITerminology MockSettingsTerminology { get; set; }

        public static Server.Interfaces.Settings.ITerminology CreateSettingsTerminologyObject()
        {
            // Helper-based Settings.Terminology.
            return Create(MockSettingsTerminology, () => new Settings.Terminology(Caller));
        }

        public static Server.Interfaces.Settings.ITimeFailureReason MockSettingsTimeFailureReason { get; set; }

        public static Server.Interfaces.Settings.ITimeFailureReason CreateSettingsTimeFailureReasonObject()
        {
            // Helper-based TimeFailureReason.
            return Create(MockSettingsTimeFailureReason, () => new Settings.TimeFailureReason(Caller));
        }

        /// <summary>
        /// Sits in the Settings region, but its names and types follow the Registers namespace.
        /// Regions only group source text and have no effect on lookup.
        /// </summary>
        public static Server.Interfaces.Registers.ITripCostGroup MockRegistersTripCostGroup { get; set; }

        public static Server.Interfaces.Registers.ITripCostGroup CreateRegistersTripCostGroupObject()
        {
            // Helper-based Registers.TripCostGroup.
            return Create(MockRegistersTripCostGroup, () => new Registers.TripCostGroup(Caller));
        }

        public static Server.Interfaces.Settings.ITripStatus MockSettingsTripStatus { get; set; }

        public static Server.Interfaces.Settings.ITripStatus CreateSettingsTripStatusObject()
        {
            // Helper-based TripStatus.
            return Create(MockSettingsTripStatus, () => new Settings.TripStatus(Caller));
        }

        public static Server.Interfaces.Settings.IUserOfficeSetting MockSettingsUserOfficeSetting { get; set; }

        public static Server.Interfaces.Settings.IUserOfficeSetting CreateSettingsUserOfficeSettingObject()
        {
            // Helper-based UserOfficeSetting.
            return Create(MockSettingsUserOfficeSetting, () => new Settings.UserOfficeSetting(Caller));
        }

        public static Interfaces.Settings.IWebLogonTimeGroup MockSettingsWebLogonTimeGroup { get; set; }

        public static Interfaces.Settings.IWebLogonTimeGroup CreateSettingsWebLogonTimeGroupObject()
        {
            // Direct construction of WebLogonTimeGroup.
            return MockSettingsWebLogonTimeGroup ?? new Settings.WebLogonTimeGroup();
        }

        public static Server.Interfaces.Settings.IWebStyleSheet MockSettingsWebStyleSheet { get; set; }

        public static Server.Interfaces.Settings.IWebStyleSheet CreateSettingsWebStyleSheetObject()
        {
            // Helper-based WebStyleSheet, separate from Web.Common.StyleSheet.
            return Create(MockSettingsWebStyleSheet, () => new Settings.WebStyleSheet(Caller));
        }

        public static Server.Interfaces.Settings.IWorkType MockSettingsWorkType { get; set; }

        public static Server.Interfaces.Settings.IWorkType CreateSettingsWorkTypeObject()
        {
            // Helper-based WorkType.
            return Create(MockSettingsWorkType, () => new Settings.WorkType(Caller));
        }

        public static Server.Interfaces.Settings.IZoneDirectionCode MockSettingsZoneDirectionCode { get; set; }

        public static Server.Interfaces.Settings.IZoneDirectionCode CreateSettingsZoneDirectionCodeObject()
        {
            // Helper-based ZoneDirectionCode.
            return Create(MockSettingsZoneDirectionCode, () => new Settings.ZoneDirectionCode(Caller));
        }

        public static Server.Interfaces.Settings.Access.IAccessManager MockSettingsAccessAccessManager { get; set; }

        public static Server.Interfaces.Settings.Access.IAccessManager CreateSettingsAccessAccessManagerObject()
        {
            // Helper-based AccessManager.
            return Create(MockSettingsAccessAccessManager, () => new Settings.Access.AccessManager(Caller));
        }

        public static Server.Interfaces.Settings.Access.IUser MockSettingsAccessUser { get; set; }

        public static Server.Interfaces.Settings.Access.IUser CreateSettingsAccessUserObject()
        {
            // Settings.Access.User is separate from Dispatching.User.
            return Create(MockSettingsAccessUser, () => new Settings.Access.User(Caller));
        }

        public static Server.Interfaces.Settings.Access.IUserGroup MockSettingsAccessUserGroup { get; set; }

        public static Server.Interfaces.Settings.Access.IUserGroup CreateSettingsAccessUserGroupObject()
        {
            // Helper-based UserGroup.
            return Create(MockSettingsAccessUserGroup, () => new Settings.Access.UserGroup(Caller));
        }

        public static Server.Interfaces.Settings.AddressImport.IImporter MockSettingsAddressImportImporter { get; set; }

        public static Server.Interfaces.Settings.AddressImport.IImporter CreateSettingsAddressImportImporterObject()
        {
            // Helper-based AddressImport.Importer.
            return Create(MockSettingsAddressImportImporter, () => new Settings.AddressImport.Importer(Caller));
        }

        public static Server.Interfaces.Settings.DispatchSettings.IStateWindowGroup MockSettingsDispatchSettingsStateWindowGroup { get; set; }

        public static Server.Interfaces.Settings.DispatchSettings.IStateWindowGroup CreateSettingsDispatchSettingsStateWindowGroupObject()
        {
            // Helper-based StateWindowGroup.
            return Create(MockSettingsDispatchSettingsStateWindowGroup, () => new Settings.DispatchSettings.StateWindowGroup(Caller));
        }

        public static Server.Interfaces.Settings.EdiSettings.IExternalDataCustomer MockSettingsEdiSettingsExternalDataCustomer { get; set; }

        public static Server.Interfaces.Settings.EdiSettings.IExternalDataCustomer CreateSettingsEdiSettingsExternalDataCustomerObject()
        {
            // Helper-based ExternalDataCustomer.
            return Create(MockSettingsEdiSettingsExternalDataCustomer, () => new Settings.EdiSettings.ExternalDataCustomer(Caller));
        }

        public static Server.Interfaces.Settings.EdiSettings.IExternalDataFormat MockSettingsEdiSettingsExternalDataFormat { get; set; }

        public static Server.Interfaces.Settings.EdiSettings.IExternalDataFormat CreateSettingsEdiSettingsExternalDataFormatObject()
        {
            // Helper-based ExternalDataFormat.
            return Create(MockSettingsEdiSettingsExternalDataFormat, () => new Settings.EdiSettings.ExternalDataFormat(Caller));
        }

        public static Server.Interfaces.Settings.EdiSettings.IExternalDataFormatTextField MockSettingsEdiSettingsExternalDataFormatTextField { get; set; }

        public static Server.Interfaces.Settings.EdiSettings.IExternalDataFormatTextField CreateSettingsEdiSettingsExternalDataFormatTextFieldObject()
        {
            // Helper-based ExternalDataFormatTextField.
            return Create(MockSettingsEdiSettingsExternalDataFormatTextField, () => new Settings.EdiSettings.ExternalDataFormatTextField(Caller));
        }

        public static Server.Interfaces.Settings.EdiSettings.IExternalDataLog MockSettingsEdiSettingsExternalDataLog { get; set; }

        public static Server.Interfaces.Settings.EdiSettings.IExternalDataLog CreateSettingsEdiSettingsExternalDataLogObject()
        {
            // Helper-based ExternalDataLog.
            return Create(MockSettingsEdiSettingsExternalDataLog, () => new Settings.EdiSettings.ExternalDataLog(Caller));
        }

        public static Server.Interfaces.Settings.EdiSettings.IExternalDataStatusCheck MockSettingsEdiSettingsExternalDataStatusCheck { get; set; }

        public static Server.Interfaces.Settings.EdiSettings.IExternalDataStatusCheck CreateSettingsEdiSettingsExternalDataStatusCheckObject()
        {
            // Helper-based ExternalDataStatusCheck.
            return Create(MockSettingsEdiSettingsExternalDataStatusCheck, () => new Settings.EdiSettings.ExternalDataStatusCheck(Caller));
        }

        public static Server.Interfaces.Settings.EdiSettings.IExternalDataTransfer MockSettingsEdiSettingsExternalDataTransfer { get; set; }

        public static Server.Interfaces.Settings.EdiSettings.IExternalDataTransfer CreateSettingsEdiSettingsExternalDataTransferObject()
        {
            // Helper-based ExternalDataTransfer.
            return Create(MockSettingsEdiSettingsExternalDataTransfer, () => new Settings.EdiSettings.ExternalDataTransfer(Caller));
        }

        public static Server.Interfaces.Settings.EdiSettings.IExternalDataTransport MockSettingsEdiSettingsExternalDataTransport { get; set; }

        public static Server.Interfaces.Settings.EdiSettings.IExternalDataTransport CreateSettingsEdiSettingsExternalDataTransportObject()
        {
            // Helper-based ExternalDataTransport.
            return Create(MockSettingsEdiSettingsExternalDataTransport, () => new Settings.EdiSettings.ExternalDataTransport(Caller));
        }

        public static Server.Interfaces.Settings.EdiSettings.IOrderAgreement MockSettingsEdiSettingsOrderAgreement { get; set; }

        public static Server.Interfaces.Settings.EdiSettings.IOrderAgreement CreateSettingsEdiSettingsOrderAgreementObject()
        {
            // Settings.EdiSettings.OrderAgreement is separate from Orders.OrderAgreement.
            return Create(MockSettingsEdiSettingsOrderAgreement, () => new Settings.EdiSettings.OrderAgreement(Caller));
        }

        public static Server.Interfaces.Settings.LifeCycles.IDeliveryLifeCycleGroup MockSettingsLifeCyclesDeliveryLifeCycleGroup { get; set; }

        public static Server.Interfaces.Settings.LifeCycles.IDeliveryLifeCycleGroup CreateSettingsLifeCyclesDeliveryLifeCycleGroupObject()
        {
            // Helper-based DeliveryLifeCycleGroup.
            return Create(MockSettingsLifeCyclesDeliveryLifeCycleGroup, () => new Settings.LifeCycles.DeliveryLifeCycleGroup(Caller));
        }

        public static Server.Interfaces.Settings.LifeCycles.IStatus MockSettingsLifeCyclesStatus { get; set; }

        public static Server.Interfaces.Settings.LifeCycles.IStatus CreateSettingsLifeCyclesStatusObject()
        {
            // Helper-based LifeCycles.Status.
            return Create(MockSettingsLifeCyclesStatus, () => new Settings.LifeCycles.Status(Caller));
        }

        public static Server.Interfaces.Settings.Messages.IMessageGroup MockSettingsMessagesMessageGroup { get; set; }

        public static Server.Interfaces.Settings.Messages.IMessageGroup CreateSettingsMessagesMessageGroupObject()
        {
            // Helper-based MessageGroup.
            return Create(MockSettingsMessagesMessageGroup, () => new Settings.Messages.MessageGroup(Caller));
        }

        public static Server.Interfaces.Settings.OrderSettings.IOrderEntrySetting MockSettingsOrderSettingsOrderEntrySetting { get; set; }

        public static Server.Interfaces.Settings.OrderSettings.IOrderEntrySetting CreateSettingsOrderSettingsOrderEntrySettingObject()
        {
            // Helper-based OrderEntrySetting.
            return Create(MockSettingsOrderSettingsOrderEntrySetting, () => new Settings.OrderSettings.OrderEntrySetting(Caller));
        }

        public static Server.Interfaces.Settings.OrderSettings.IOrderRule MockSettingsOrderSettingsOrderRule { get; set; }

        public static Server.Interfaces.Settings.OrderSettings.IOrderRule CreateSettingsOrderSettingsOrderRuleObject()
        {
            // Helper-based OrderRule.
            return Create(MockSettingsOrderSettingsOrderRule, () => new Settings.OrderSettings.OrderRule(Caller));
        }

        public static Server.Interfaces.Settings.OrderSettings.IOrderSetting MockSettingsOrderSettingsOrderSetting { get; set; }

        public static Server.Interfaces.Settings.OrderSettings.IOrderSetting CreateSettingsOrderSettingsOrderSettingObject()
        {
            // Helper-based OrderSetting.
            return Create(MockSettingsOrderSettingsOrderSetting, () => new Settings.OrderSettings.OrderSetting(Caller));
        }

        public static Server.Interfaces.Settings.WeightCalculation.ILengthRuleSet MockSettingsWeightCalculationLengthRuleSet { get; set; }

        public static Server.Interfaces.Settings.WeightCalculation.ILengthRuleSet CreateSettingsWeightCalculationLengthRuleSetObject()
        {
            // Helper-based LengthRuleSet.
            return Create(MockSettingsWeightCalculationLengthRuleSet, () => new Settings.WeightCalculation.LengthRuleSet(Caller));
        }

        public static Server.Interfaces.Settings.WeightCalculation.IRoundingRuleSet MockSettingsWeightCalculationRoundingRuleSet { get; set; }

        public static Server.Interfaces.Settings.WeightCalculation.IRoundingRuleSet CreateSettingsWeightCalculationRoundingRuleSetObject()
        {
            // Helper-based RoundingRuleSet.
            return Create(MockSettingsWeightCalculationRoundingRuleSet, () => new Settings.WeightCalculation.RoundingRuleSet(Caller));
        }

        public static Server.Interfaces.Settings.WeightCalculation.IWeightCalculation MockSettingsWeightCalculationWeightCalculation { get; set; }

        public static Server.Interfaces.Settings.WeightCalculation.IWeightCalculation CreateSettingsWeightCalculationWeightCalculationObject()
        {
            // Helper-based WeightCalculation.
            return Create(MockSettingsWeightCalculationWeightCalculation, () => new Settings.WeightCalculation.WeightCalculation(Caller));
        }
        #endregion

        #region Statistics
        public static Server.Interfaces.Statistics.IStatistic MockStatisticsStatistic { get; set; }

        public static Server.Interfaces.Statistics.IStatistic CreateStatisticsStatisticObject()
        {
            // Helper-based Statistic.
            return Create(MockStatisticsStatistic, () => new Statistics.Statistic(Caller));
        }

        public static Server.Interfaces.Statistics.IStatisticsInputControl MockStatisticsStatisticsInputControl { get; set; }

        public static Server.Interfaces.Statistics.IStatisticsInputControl CreateStatisticsStatisticsInputControlObject()
        {
            // Helper-based StatisticsInputControl.
            return Create(MockStatisticsStatisticsInputControl, () => new Statistics.StatisticsInputControl(Caller));
        }

        public static Server.Interfaces.Statistics.IStatisticsQuery MockStatisticsStatisticsQuery { get; set; }

        public static Server.Interfaces.Statistics.IStatisticsQuery CreateStatisticsStatisticsQueryObject()
        {
            // Helper-based StatisticsQuery.
            return Create(MockStatisticsStatisticsQuery, () => new Statistics.StatisticsQuery(Caller));
        }
        #endregion

        #region Terminal
        public static Server.Interfaces.Terminal.ITerminal MockTerminalTerminal { get; set; }

        public static Server.Interfaces.Terminal.ITerminal CreateTerminalTerminalObject()
        {
            // Terminal.Terminal is separate from the other Terminal keys.
            return Create(MockTerminalTerminal, () => new Terminal.Terminal(Caller));
        }
        #endregion

        #region Update
        public static Server.Interfaces.Update.IInstallationTool MockUpdateInstallationTool { get; set; }

        public static Server.Interfaces.Update.IInstallationTool CreateUpdateInstallationToolObject()
        {
            // Helper-based InstallationTool.
            return Create(MockUpdateInstallationTool, () => new Update.InstallationTool(Caller));
        }

        public static Server.Interfaces.Update.IMainService MockUpdateMainService { get; set; }

        public static Server.Interfaces.Update.IMainService CreateUpdateMainServiceObject()
        {
            // Helper-based MainService.
            return Create(MockUpdateMainService, () => new Update.MainService(Caller));
        }

        public static Server.Interfaces.Update.ISatellite MockUpdateSatellite { get; set; }

        public static Server.Interfaces.Update.ISatellite CreateUpdateSatelliteObject()
        {
            // Helper-based Satellite.
            return Create(MockUpdateSatellite, () => new Update.Satellite(Caller));
        }

        #endregion

        #region Web
        public static Interfaces.Web.Common.IStyleSheet MockWebCommonStyleSheet { get; set; }

        public static Interfaces.Web.Common.IStyleSheet CreateWebCommonStyleSheetObject()
        {
            // Direct construction of Web.Common.StyleSheet.
            return MockWebCommonStyleSheet ?? new Web.Common.StyleSheet();
        }

        public static Server.Interfaces.Web.Customer.ICustomerReference MockWebCustomerCustomerReference { get; set; }

        public static Server.Interfaces.Web.Customer.ICustomerReference CreateWebCustomerCustomerReferenceObject()
        {
            // Web.Customer.CustomerReference is separate from Registers.CustomerReference.
            return Create(MockWebCustomerCustomerReference, () => new Web.Customer.CustomerReference(Caller));
        }

        public static Server.Interfaces.Web.Customer.IDelivery MockWebCustomerDelivery { get; set; }

        public static Server.Interfaces.Web.Customer.IDelivery CreateWebCustomerDeliveryObject()
        {
            // Web.Customer.Delivery is separate from Dispatching.Delivery.
            return Create(MockWebCustomerDelivery, () => new Web.Customer.Delivery(Caller));
        }

        public static Server.Interfaces.Web.Customer.IDocuments MockWebCustomerDocuments { get; set; }

        public static Server.Interfaces.Web.Customer.IDocuments CreateWebCustomerDocumentsObject()
        {
            // Helper-based Documents.
            return Create(MockWebCustomerDocuments, () => new Web.Customer.Documents(Caller));
        }

        public static Server.Interfaces.Web.Customer.IInternetFrequentAddress MockWebCustomerInternetFrequentAddress { get; set; }

        public static Server.Interfaces.Web.Customer.IInternetFrequentAddress CreateWebCustomerInternetFrequentAddressObject()
        {
            // Helper-based InternetFrequentAddress.
            return Create(MockWebCustomerInternetFrequentAddress, () => new Web.Customer.InternetFrequentAddress(Caller));
        }

        public static Server.Interfaces.Web.Customer.IInvoice MockWebCustomerInvoice { get; set; }

        public static Server.Interfaces.Web.Customer.IInvoice CreateWebCustomerInvoiceObject()
        {
            // Web.Customer.Invoice is separate from the other Invoice keys.
            return Create(MockWebCustomerInvoice, () => new Web.Customer.Invoice(Caller));
        }

        public static Server.Interfaces.Web.Customer.ILogin MockWebCustomerLogin { get; set; }

        public static Server.Interfaces.Web.Customer.ILogin CreateWebCustomerLoginObject()
        {
            // Web.Customer.Login is separate from Web.Login.Login.
            return Create(MockWebCustomerLogin, () => new Web.Customer.Login(Caller));
        }

        public static Server.Interfaces.Web.Customer.IMap MockWebCustomerMap { get; set; }

        public static Server.Interfaces.Web.Customer.IMap CreateWebCustomerMapObject()
        {
            // Web.Customer.Map is separate from Dispatching.Map.
            return Create(MockWebCustomerMap, () => new Web.Customer.Map(Caller));
        }

        public static Server.Interfaces.Web.Customer.IOrder MockWebCustomerOrder { get; set; }

        public static Server.Interfaces.Web.Customer.IOrder CreateWebCustomerOrderObject()
        {
            // Web.Customer.Order is separate from Orders.Order.
            return Create(MockWebCustomerOrder, () => new Web.Customer.Order(Caller));
        }

        public static Server.Interfaces.Web.Customer.IProofOfDelivery MockWebCustomerProofOfDelivery { get; set; }

        public static Server.Interfaces.Web.Customer.IProofOfDelivery CreateWebCustomerProofOfDeliveryObject()
        {
            // Web.Customer.ProofOfDelivery is separate from Web.Resource.ProofOfDelivery.
            return Create(MockWebCustomerProofOfDelivery, () => new Web.Customer.ProofOfDelivery(Caller));
        }

        public static Server.Interfaces.Web.Customer.ISettings MockWebCustomerSettings { get; set; }

        public static Server.Interfaces.Web.Customer.ISettings CreateWebCustomerSettingsObject()
        {
            // Web.Customer.Settings is separate from Dispatching.Settings.
            return Create(MockWebCustomerSettings, () => new Web.Customer.Settings(Caller));
        }

        public static Server.Interfaces.Web.Driver.IShipment MockWebDriverShipment { get; set; }

        public static Server.Interfaces.Web.Driver.IShipment CreateWebDriverShipmentObject()
        {
            // Web.Driver.Shipment is one of five helper-based IShipment keys under Web.
            return Create(MockWebDriverShipment, () => new Web.Driver.Shipment(Caller));
        }

        public static Server.Interfaces.Web.Filter.IWebFilter MockWebFilterWebFilter { get; set; }

        public static Server.Interfaces.Web.Filter.IWebFilter CreateWebFilterWebFilterObject()
        {
            // Helper-based WebFilter.
            return Create(MockWebFilterWebFilter, () => new Web.Filter.WebFilter(Caller));
        }

        public static Server.Interfaces.Web.Login.ILogin MockWebLoginLogin { get; set; }

        public static Server.Interfaces.Web.Login.ILogin CreateWebLoginLoginObject()
        {
            // Web.Login.Login is separate from Web.Customer.Login.
            return Create(MockWebLoginLogin, () => new Web.Login.Login(Caller));
        }

        public static Server.Interfaces.Web.New.ITT MockWebNewTT { get; set; }

        public static Server.Interfaces.Web.New.ITT CreateWebNewTTObject()
        {
            return Create(MockWebNewTT, () => new Web.New.TT(Caller));
        }

        public static Server.Interfaces.Web.Resource.ICustomer MockWebResourceCustomer { get; set; }

        public static Server.Interfaces.Web.Resource.ICustomer CreateWebResourceCustomerObject()
        {
            // Helper-based Web.Resource.Customer.
            return Create(MockWebResourceCustomer, () => new Web.Resource.Customer(Caller));
        }

        public static Server.Interfaces.Web.Resource.IProofOfDelivery MockWebResourceProofOfDelivery { get; set; }

        public static Server.Interfaces.Web.Resource.IProofOfDelivery CreateWebResourceProofOfDeliveryObject()
        {
            // Web.Resource.ProofOfDelivery is separate from Web.Customer.ProofOfDelivery.
            return Create(MockWebResourceProofOfDelivery, () => new Web.Resource.ProofOfDelivery(Caller));
        }

        public static Server.Interfaces.Web.Resource.IShipmentSearch MockWebResourceShipmentSearch { get; set; }

        public static Server.Interfaces.Web.Resource.IShipmentSearch CreateWebResourceShipmentSearchObject()
        {
            // Helper-based ShipmentSearch.
            return Create(MockWebResourceShipmentSearch, () => new Web.Resource.ShipmentSearch(Caller));
        }

        public static Server.Interfaces.Web.Subcontractor.IShipment MockWebSubcontractorShipment { get; set; }

        public static Server.Interfaces.Web.Subcontractor.IShipment CreateWebSubcontractorShipmentObject()
        {
            // Web.Subcontractor.Shipment is a separate IShipment key.
            return Create(MockWebSubcontractorShipment, () => new Web.Subcontractor.Shipment(Caller));
        }

        public static Server.Interfaces.Web.Subcontractor.ISubcontractorBills MockWebSubcontractorSubcontractorBills { get; set; }

        public static Server.Interfaces.Web.Subcontractor.ISubcontractorBills CreateWebSubcontractorSubcontractorBillsObject()
        {
            // Helper-based SubcontractorBills.
            return Create(MockWebSubcontractorSubcontractorBills, () => new Web.Subcontractor.SubcontractorBills(Caller));
        }

        public static Server.Interfaces.Web.Supplier.IShipment MockWebSupplierShipment { get; set; }

        public static Server.Interfaces.Web.Supplier.IShipment CreateWebSupplierShipmentObject()
        {
            // Web.Supplier.Shipment is a separate IShipment key.
            return Create(MockWebSupplierShipment, () => new Web.Supplier.Shipment(Caller));
        }

        public static Server.Interfaces.Web.Supplier.ISupplierBills MockWebSupplierSupplierBills { get; set; }

        public static Server.Interfaces.Web.Supplier.ISupplierBills CreateWebSupplierSupplierBillsObject()
        {
            // Helper-based SupplierBills.
            return Create(MockWebSupplierSupplierBills, () => new Web.Supplier.SupplierBills(Caller));
        }

        public static Server.Interfaces.Web.Terminal.IShipment MockWebTerminalShipment { get; set; }

        public static Server.Interfaces.Web.Terminal.IShipment CreateWebTerminalShipmentObject()
        {
            // Web.Terminal.Shipment is a separate IShipment key.
            return Create(MockWebTerminalShipment, () => new Web.Terminal.Shipment(Caller));
        }

        public static Server.Interfaces.Web.Terminal.IStatistics MockWebTerminalStatistics { get; set; }

        public static Server.Interfaces.Web.Terminal.IStatistics CreateWebTerminalStatisticsObject()
        {
            // Helper-based Web.Terminal.Statistics.
            return Create(MockWebTerminalStatistics, () => new Web.Terminal.Statistics(Caller));
        }

        public static Server.Interfaces.Web.Vehicle.IShipment MockWebVehicleShipment { get; set; }

        public static Server.Interfaces.Web.Vehicle.IShipment CreateWebVehicleShipmentObject()
        {
            // Web.Vehicle.Shipment is the last of the five Web IShipment keys.
            return Create(MockWebVehicleShipment, () => new Web.Vehicle.Shipment(Caller));
        }
        #endregion
    }
}
