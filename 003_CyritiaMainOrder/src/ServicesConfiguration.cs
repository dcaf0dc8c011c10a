/*
 * Maps the Order module's interfaces to their implementing classes in a
 * Microsoft.Extensions.DependencyInjection IServiceCollection. A provider built from that
 * collection can then create dispatch, pricing, report, salary, data and list objects through
 * constructor injection. RegisterServices is one straight run of calls with no branches, and the
 * collection passed in is the only state it touches. Two services use the library's AddSingleton;
 * every other one goes through the AddTransientWithLazy extension. The method must run before the
 * provider is built, because a provider does not see registrations added to the collection
 * afterwards. The aliases and namespace prefixes keep apart interfaces that share a simple name.
 */
using Microsoft.Extensions.DependencyInjection;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Order.AccountPreview;
using Cyritia.Main.Order.AutoDispatching;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Order.Data.AutoComplete;
using Cyritia.Main.Order.DispatchV2;
using Cyritia.Main.Order.DispatchV2.Action;
using Cyritia.Main.Order.DispatchV2.CacheData;
using Cyritia.Main.Order.DispatchV2.ConsignmentsView;
using Cyritia.Main.Order.DispatchV2.DatabaseData;
using Cyritia.Main.Order.DispatchV2.DeliveryData;
using Cyritia.Main.Order.DispatchV2.Filter;
using Cyritia.Main.Order.DispatchV2.Notification;
using Cyritia.Main.Order.DispatchV2.RouteOptimization;
using Cyritia.Main.Order.DispatchV2.ScheduleView;
using Cyritia.Main.Order.DispatchV2.ShipmentsView;
using Cyritia.Main.Order.DispatchV2.Suggestions;
using Cyritia.Main.Order.EmailOrderAi;
using Cyritia.Main.Order.Lists;
using Cyritia.Main.Order.Price;
using Cyritia.Main.Order.Price.PricePriceType;
using Cyritia.Main.Order.Price.PriceContainers;
using Cyritia.Main.Order.Price.PriceMode;
using Cyritia.Main.Order.Price.ResourceValueCache;
using Cyritia.Main.Order.ReportData;
using Cyritia.Main.Order.ReportData.AssignmentLists;
using Cyritia.Main.Order.ReportData.CreditPeriodSummaries;
using Cyritia.Main.Order.ReportData.CustomerDailyConfirmations;
using Cyritia.Main.Order.ReportData.DriverSummaries;
using Cyritia.Main.Order.ReportData.InvoiceSummaries;
using Cyritia.Main.Order.ReportData.Invoices;
using Cyritia.Main.Order.ReportData.Salaries;
using Cyritia.Main.Order.ReportData.SalaryAgreements;
using Cyritia.Main.Order.ReportData.SupplierBills;
using Cyritia.Main.Order.ResourceCrediting;
using Cyritia.Main.Order.ResourceCrediting.CreditingCorrectionHelper;
using Cyritia.Main.Order.ScheduledObjects;
using Cyritia.Main.Order.CalculateWeights;
using InvoiceSummaries = Cyritia.Main.Order.ReportData.InvoiceSummaries;
using Salaries = Cyritia.Main.Order.ReportData.Salaries;
using SalaryAgreements = Cyritia.Main.Order.ReportData.SalaryAgreements;
using SupplierBills = Cyritia.Main.Order.ReportData.SupplierBills;
using Invoices = Cyritia.Main.Order.ReportData.Invoices;
using AssignmentLists = Cyritia.Main.Order.ReportData.AssignmentLists;
using CreditPeriodSummaries = Cyritia.Main.Order.ReportData.CreditPeriodSummaries;
using CustomerDailyConfirmations = Cyritia.Main.Order.ReportData.CustomerDailyConfirmations;
using DriverSummaries = Cyritia.Main.Order.ReportData.DriverSummaries;
using ResourceValueCache = Cyritia.Main.Order.Price.ResourceValueCache;
using CacheData = Cyritia.Main.Order.DispatchV2.CacheData;
using PricePriceType = Cyritia.Main.Order.Price.PricePriceType;
using CreditingCorrectionHelper = Cyritia.Main.Order.ResourceCrediting.CreditingCorrectionHelper;
using RouteOptimization = Cyritia.Main.Order.DispatchV2.RouteOptimization;
using PriceListHelperFactoryClass = Cyritia.Main.Order.PriceListHelperFactory;
using PriceUtilFactoryClass = Cyritia.Main.Order.Price.PriceUtilFactory;
using ResourceHelperFactoryClass = Cyritia.Main.Order.ResourceHelperFactory;
using SettingsFactoryClass = Cyritia.Main.Order.SettingsFactory;
using ProductWrapperFactoryClass = Cyritia.Main.Order.ProductWrapperFactory;
using LooseItemTypeWrapperFactoryClass = Cyritia.Main.Order.LooseItemTypeWrapperFactory;
using DeliveryOptionWrapperFactoryClass = Cyritia.Main.Order.DeliveryOptionWrapperFactory;
using DamagePackageWrapperFactoryClass = Cyritia.Main.Order.DamagePackageWrapperFactory;
using CapacityTypeWrapperFactoryClass = Cyritia.Main.Order.CapacityTypeWrapperFactory;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order;

/// <summary>
/// Contains implementation factories
/// </summary>
[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
public static class ServicesConfiguration
{
    /// <summary>
    /// Injections
    /// </summary>
    public static void RegisterServices(IServiceCollection services)
    {
        //DispatchV2
        services.AddTransientWithLazy<IDeliveryAction, DeliveryImplementation>();
        // The DispatchV2.Action interfaces are named without a prefix and are found through the
        // Cyritia.Main.Order.DispatchV2.Action using. If another imported namespace ever declares
        // a type with the same simple name, the unqualified reference becomes ambiguous, and C#
        // rejects it at compile time rather than picking one.
        services.AddTransientWithLazy<IDriverAction, DriverImplementation>();
        services.AddTransientWithLazy<IDriverMessageAction, DriverMessageImplementation>();
        services.AddTransientWithLazy<IFerryAction, FerryImplementation>();
        // IFreeTextMessageAction is a different service type from
        // DispatchV2.Action.IFreeTextMessageImplementationFactory, which is registered further
        // down. Asking the provider for the action gives a FreeTextMessageImplementation, while
        // asking for the factory gives the factory class, and neither registration replaces the
        // other.
        services.AddTransientWithLazy<IFreeTextMessageAction, FreeTextMessageImplementation>();
        services.AddTransientWithLazy<ILogDataAction, LogDataImplementation>();
        services.AddTransientWithLazy<IPackageAction, PackageImplementation>();
        services.AddTransientWithLazy<IPositionLogAction, PositionLogImplementation>();
        // IShipmentAction and IShipmentChangeAction are separate service types with separate
        // entries. A consumer that asks for one never receives the other's implementation, even
        // though the names overlap.
        services.AddTransientWithLazy<IShipmentAction, ShipmentImplementation>();
        services.AddTransientWithLazy<IShipmentChangeAction, ShipmentChangeImplementation>();
        services.AddTransientWithLazy<ITerminalAction, TerminalImplementation>();
        services.AddTransientWithLazy<IUserAction, UserImplementation>();
        services.AddTransientWithLazy<IVehicleAction, VehicleImplementation>();
        // The order of these calls does not decide construction order. The provider builds an
        // implementation only when it is resolved and looks up its constructor dependencies at
        // that moment, so a registration may appear above or below the services it depends on.
        services.AddTransientWithLazy<IWorkingSessionAction, WorkingSessionImplementation>();

        // IPriceUtilHelper is registered here, and Price.IPriceUtilFactory is registered with the
        // report factories. They are distinct interfaces, so a class that needs both must take
        // both in its constructor; one is not resolved from the other.
        services.AddTransientWithLazy<IPriceUtilHelper, PriceUtilHelperImplementation>();
        services.AddTransientWithLazy<IPriceServiceTimeHelper, PriceServiceTimeHelperImplementation>();
        services.AddTransientWithLazy<IDeliveryHelper, DeliveryHelperImplementation>();
        // RouteOptimization is not a direct child namespace of Cyritia.Main.Order, so the prefix
        // on the interface only resolves through the RouteOptimization alias at the top of the
        // file. The implementation class has no prefix and is found through the matching using
        // directive.
        services.AddTransientWithLazy<RouteOptimization.IRouteOptimizerHelper, RouteOptimizerHelperImplementation>();
        services.AddTransientWithLazy<IWeightFactorCalculator, WeightFactorCalculatorImplementation>();
        services.AddTransientWithLazy<IPriceListHelperTools, PriceListHelperToolsImplementation>();
        // AddSingleton makes the provider create one Routes instance the first time IRoutes is
        // resolved and hand that same object to every later consumer for the provider's lifetime.
        // Any state inside it is therefore shared by all of them. If it takes a transient
        // dependency in its constructor, it keeps that one instance for as long as it lives.
        services.AddSingleton<IRoutes, Routes>();
        // As the second of the two singletons, the queue sender is a single object shared by every
        // consumer that resolves INotificationRequestQueueSender. Registering it through
        // AddTransientWithLazy instead would give consumers separate instances and end that
        // sharing.
        services.AddSingleton<INotificationRequestQueueSender, NotificationRequestQueueSender>();
        services.AddTransientWithLazy<IUserOfficeSetting, UserOfficeSettingImplementation>();
        // ISystemUser, IConsignmentHelper and the classes beside them break the Implementation
        // suffix pattern used above. Only the generic type arguments decide which class is built,
        // so the class names carry no meaning for the container.
        services.AddTransientWithLazy<ISystemUser, SystemUser>();
        services.AddTransientWithLazy<IConsignmentHelper, ConsignmentHelper>();
        // Data resolves to Cyritia.Main.Order.Data because this file's namespace is
        // Cyritia.Main.Order, and its child namespaces are searched before the usings. The prefix
        // is required because IDeliveryFactory is also declared in the Invoices, SupplierBills and
        // PricePriceType namespaces. These are four separate service types, so none of the four
        // registrations overwrites another.
        services.AddTransientWithLazy<Data.IDeliveryFactory, Data.DeliveryFactory>();

        //ReportData
        services.AddTransientWithLazy<InvoiceSummaries.ILoaderFactory, InvoiceSummaries.LoaderFactory>();
        // The interface is named without a prefix, while the implementation goes through the
        // InvoiceSummaries alias. Both sides still point into the imported namespaces, so the
        // prefix on the class only makes explicit where it lives.
        services.AddTransientWithLazy<ISummaryFactory, InvoiceSummaries.SummaryFactory>();
        services.AddTransientWithLazy<IEmployeeProgressiveTaxFactory, Salaries.EmployeeProgressiveTaxFactory>();
        // ILoaderFactory exists in six namespaces registered in this method: InvoiceSummaries,
        // Salaries, SupplierBills, Invoices, AssignmentLists and DriverSummaries. All six are
        // imported, so the bare name is ambiguous and every use must carry its namespace alias.
        // Trace Salaries.ILoaderFactory: Salaries is not a member of Cyritia.Main.Order, so the
        // lookup reaches the alias and lands on Cyritia.Main.Order.ReportData.Salaries.
        services.AddTransientWithLazy<Salaries.ILoaderFactory, Salaries.LoaderFactory>();
        // The SalaryAgreements helper factories keep their interfaces unprefixed and qualify only
        // the implementation. The same class is found through the using, so adding or dropping the
        // SalaryAgreements prefix here does not change what is registered.
        services.AddTransientWithLazy<ISalaryAgreementCommissionHelperFactory, SalaryAgreements.SalaryAgreementCommissionHelperFactory>();
        services.AddTransientWithLazy<ISalaryAgreementProgressiveTaxHelperFactory, SalaryAgreements.SalaryAgreementProgressiveTaxHelperFactory>();
        services.AddTransientWithLazy<ISalaryDetailHelperFactory, SalaryAgreements.SalaryDetailHelperFactory>();
        services.AddTransientWithLazy<ISalaryDetailTimeHelperFactory, SalaryAgreements.SalaryDetailTimeHelperFactory>();
        services.AddTransientWithLazy<ISalaryWorktypeSalaryHelperFactory, SalaryAgreements.SalaryWorktypeSalaryHelperFactory>();
        // SupplierBills and Invoices each declare IAccountingRowFactory, IHeaderFactory,
        // IHeaderTaxFactory, ILoaderFactory, IPriceObjectFactory,
        // ISalesLedgerTransactionItemFactory and IAccountingRowHelperFactory. Keep the prefix the
        // same on both type arguments, so that each interface maps to the class from its own
        // namespace.
        services.AddTransientWithLazy<SupplierBills.IAccountingRowFactory, SupplierBills.AccountingRowFactory>();
        services.AddTransientWithLazy<SupplierBills.IHeaderFactory, SupplierBills.HeaderFactory>();
        services.AddTransientWithLazy<SupplierBills.IHeaderTaxFactory, SupplierBills.HeaderTaxFactory>();
        services.AddTransientWithLazy<SupplierBills.ILoaderFactory, SupplierBills.LoaderFactory>();
        // The Invoices delivery factories (package, POD, price item, shipment, and later cost
        // price item, attachment, direct expense, expense and add service) are each a separate
        // service type. A new one needs its own line here, because nothing registers a namespace's
        // types as a group.
        services.AddTransientWithLazy<Invoices.IDeliveryPackageFactory, Invoices.DeliveryPackageFactory>();
        services.AddTransientWithLazy<Invoices.IDeliveryPodFactory, Invoices.DeliveryPodFactory>();
        services.AddTransientWithLazy<Invoices.IDeliveryPriceItemFactory, Invoices.DeliveryPriceItemFactory>();
        services.AddTransientWithLazy<Invoices.IDeliveryShipmentFactory, Invoices.DeliveryShipmentFactory>();
        services.AddTransientWithLazy<Invoices.IHeaderFactory, Invoices.HeaderFactory>();
        services.AddTransientWithLazy<Invoices.IHeaderDeliverOptionFactory, Invoices.HeaderDeliverOptionFactory>();
        services.AddTransientWithLazy<Invoices.IHeaderTaxFactory, Invoices.HeaderTaxFactory>();
        services.AddTransientWithLazy<Invoices.ILoaderFactory, Invoices.LoaderFactory>();
        // IPriceObjectFactory is registered three times under three different namespaces:
        // Invoices, SupplierBills and Price. They do not collide, and a consumer gets the class
        // matching whichever of the three interfaces it asks for.
        services.AddTransientWithLazy<Invoices.IPriceObjectFactory, Invoices.PriceObjectFactory>();
        services.AddTransientWithLazy<Invoices.ISalesLedgerTransactionItemFactory, Invoices.SalesLedgerTransactionItemFactory>();
        services.AddTransientWithLazy<SupplierBills.IPriceObjectFactory, SupplierBills.PriceObjectFactory>();
        services.AddTransientWithLazy<SupplierBills.ISalesLedgerTransactionItemFactory, SupplierBills.SalesLedgerTransactionItemFactory>();
        services.AddTransientWithLazy<SupplierBills.IShipmentFactory, SupplierBills.ShipmentFactory>();
        services.AddTransientWithLazy<Invoices.IDeliveryCostPriceItemFactory, Invoices.DeliveryCostPriceItemFactory>();
        services.AddTransientWithLazy<Invoices.IDeliveryAttachmentFactory, Invoices.DeliveryAttachmentFactory>();
        // DispatchV2.Action is spelled out in full here even though that namespace is imported.
        // The prefixed and unprefixed spellings name the same type, so either form gives the same
        // registration.
        services.AddTransientWithLazy<DispatchV2.Action.IUserDataFactory, DispatchV2.Action.UserDataFactory>();
        // The CacheData prefix goes through the alias to Cyritia.Main.Order.DispatchV2.CacheData.
        // Other lines write DispatchV2.CacheData instead, and the two spellings name the same
        // namespace. Mixing them therefore creates no second service type.
        services.AddTransientWithLazy<CacheData.IQueueItemViewModelHelperFactory, CacheData.QueueItemViewModelHelperFactory>();
        // ScheduledObjects is found as a child namespace of Cyritia.Main.Order, so this prefix
        // needs no alias. IPBAFactory is used under its own name.
        services.AddTransientWithLazy<ScheduledObjects.IPBAFactory, ScheduledObjects.PBAFactory>();
        services.AddTransientWithLazy<Price.ICustomerPriceFactory, Price.CustomerPriceFactory>();
        services.AddTransientWithLazy<Price.ICustomerPriceHelperFactory, Price.CustomerPriceHelperFactory>();
        services.AddTransientWithLazy<Price.IPriceObjectFactory, Price.PriceObjectFactory>();
        // The PriceUtilFactoryClass alias points at Cyritia.Main.Order.Price.PriceUtilFactory, so
        // the implementation sits in the same Price namespace as the interface, like the other
        // Price registrations around it.
        services.AddTransientWithLazy<Price.IPriceUtilFactory, PriceUtilFactoryClass>();
        services.AddTransientWithLazy<Price.IResourceFactory, Price.ResourceFactory>();
        services.AddTransientWithLazy<Price.IResourcePriceFactory, Price.ResourcePriceFactory>();
        // Both type arguments here are unprefixed and are resolved through the usings. If the
        // Salaries, Invoices or any other imported namespace gained a type with either name, this
        // line would stop compiling until a prefix is added.
        services.AddTransientWithLazy<ISalaryCreatorFactory, SalaryCreatorFactory>();
        // The ResourceCrediting prefix resolves as a child of Cyritia.Main.Order. The
        // CreditingCorrectionHelper types registered further down live one level deeper and use
        // their own alias.
        services.AddTransientWithLazy<ResourceCrediting.ICreditUnitCreatorFactory, ResourceCrediting.CreditUnitCreatorFactory>();
        services.AddTransientWithLazy<ResourceCrediting.IResourceCreditingUnitManagerFactory, ResourceCrediting.ResourceCreditingUnitManagerFactory>();
        services.AddTransientWithLazy<ScheduledObjects.IBillAdditionsFactory, ScheduledObjects.BillAdditionsFactory>();
        services.AddTransientWithLazy<ScheduledObjects.IObjectScheduleFactory, ScheduledObjects.ObjectScheduleFactory>();
        services.AddTransientWithLazy<DispatchV2.Filter.IFilterSettingsFactory, DispatchV2.Filter.FilterSettingsFactory>();
        // ResourceValueCache is aliased to Cyritia.Main.Order.Price.ResourceValueCache. Without
        // the alias, the prefix would have to be written as Price.ResourceValueCache, which names
        // the same namespace.
        services.AddTransientWithLazy<ResourceValueCache.IResourceCacheFactory, ResourceValueCache.ResourceCacheFactory>();
        services.AddTransientWithLazy<ResourceValueCache.IValuePeriodFactory, ResourceValueCache.ValuePeriodFactory>();
        services.AddTransientWithLazy<AssignmentLists.IAssignmentListFactory, AssignmentLists.AssignmentListFactory>();
        services.AddTransientWithLazy<AssignmentLists.ILoaderFactory, AssignmentLists.LoaderFactory>();
        services.AddTransientWithLazy<CreditPeriodSummaries.IHeaderFactory, CreditPeriodSummaries.HeaderFactory>();
        services.AddTransientWithLazy<CustomerDailyConfirmations.ICustomerDailyConfirmationFactory, CustomerDailyConfirmations.CustomerDailyConfirmationFactory>();
        services.AddTransientWithLazy<DriverSummaries.IAddServiceFactory, DriverSummaries.AddServiceFactory>();
        services.AddTransientWithLazy<DriverSummaries.IDriverSummaryFactory, DriverSummaries.DriverSummaryFactory>();
        services.AddTransientWithLazy<DriverSummaries.ILoaderFactory, DriverSummaries.LoaderFactory>();
        services.AddTransientWithLazy<Invoices.IAccountingRowFactory, Invoices.AccountingRowFactory>();
        services.AddTransientWithLazy<Invoices.IDeliveryFactory, Invoices.DeliveryFactory>();
        // The DispatchV2.Notification factories are spread through the method: manual feedback,
        // notification data, vehicle scan, subcontractor alert, query set, POD, damage, status and
        // general. Each is a distinct service type, and their position in the list has no effect.
        services.AddTransientWithLazy<DispatchV2.Notification.IManualNotificationFeedbackReportFactory, DispatchV2.Notification.ManualNotificationFeedbackReportFactory>();
        services.AddTransientWithLazy<DispatchV2.Notification.INotificationDataFactory, DispatchV2.Notification.NotificationDataFactory>();
        // DispatchV2.IRouteOptimizerFactory lives directly in DispatchV2. It is not the same type
        // as RouteOptimization.IRouteOptimizerHelper registered above, and resolving one never
        // yields the other.
        services.AddTransientWithLazy<DispatchV2.IRouteOptimizerFactory, DispatchV2.RouteOptimizerFactory>();
        services.AddTransientWithLazy<DispatchV2.ScheduleView.IScheduledPlannerViewModelFactory, DispatchV2.ScheduleView.ScheduledPlannerViewModelFactory>();
        services.AddTransientWithLazy<DispatchV2.ScheduleView.ITimeLineViewModelFactory, DispatchV2.ScheduleView.TimeLineViewModelFactory>();
        services.AddTransientWithLazy<DispatchV2.ShipmentsView.IShipmentRowViewModelFactory, DispatchV2.ShipmentsView.ShipmentRowViewModelFactory>();
        services.AddTransientWithLazy<DispatchV2.ShipmentsView.IShipmentsAndContainersViewModelListFactory, DispatchV2.ShipmentsView.ShipmentsAndContainersViewModelListFactory>();
        // DispatchV2.SMS has no using directive in this file, so these types can only be reached
        // through the DispatchV2.SMS prefix. Dropping the prefix would leave the names unresolved.
        services.AddTransientWithLazy<DispatchV2.SMS.ISMSParserFactory, DispatchV2.SMS.SMSParserFactory>();
        services.AddTransientWithLazy<DispatchV2.Suggestions.ISuggestionCalculatorFactory, DispatchV2.Suggestions.SuggestionCalculatorFactory>();
        services.AddTransientWithLazy<DispatchV2.IUserStateWindowDockSettingFactory, DispatchV2.UserStateWindowDockSettingFactory>();
        services.AddTransientWithLazy<DispatchV2.IShipmentValueSummaryFactory, DispatchV2.ShipmentValueSummaryFactory>();
        // Data.IWorkingSessionFactory and Salaries.IWorkingSessionFactory are separate interfaces
        // with separate implementations. Both are imported, so neither can lose its prefix.
        services.AddTransientWithLazy<Data.IWorkingSessionFactory, Data.WorkingSessionFactory>();
        services.AddTransientWithLazy<Data.IDeliveryLogFactory, Data.DeliveryLogFactory>();
        services.AddTransientWithLazy<Data.INotificationRequestHelperFactory, Data.NotificationRequestHelperFactory>();
        services.AddTransientWithLazy<Data.IConsignmentInformationFactory, Data.ConsignmentInformationFactory>();
        services.AddTransientWithLazy<Data.ICollectionFreightItemFactory, Data.CollectionFreightItemFactory>();
        services.AddTransientWithLazy<Data.IAttachmentHelperFactory, Data.AttachmentHelperFactory>();
        services.AddTransientWithLazy<Data.IPackageHelperFactory, Data.PackageHelperFactory>();
        // CalculateWeights is imported, and it also resolves as a child namespace. The prefix
        // keeps this ICollectionFreightFactory apart from Data.ICollectionFreightItemFactory,
        // which has a similar name.
        services.AddTransientWithLazy<CalculateWeights.ICollectionFreightFactory, CalculateWeights.CollectionFreightFactory>();
        // The AutoDispatching factories for route plan routes, route plans, route capacities,
        // routes and route schemas are each registered once. IAutoDispatchFactory further down is
        // unprefixed and found through the AutoDispatching using.
        services.AddTransientWithLazy<AutoDispatching.IRoutePlanRouteFactory, AutoDispatching.RoutePlanRouteFactory>();
        services.AddTransientWithLazy<AutoDispatching.IRoutePlanFactory, AutoDispatching.RoutePlanFactory>();
        // Microsoft's provider does not reject a service type registered twice: resolving a single
        // instance returns the last registration, while asking for IEnumerable of that type
        // returns all of them. Adding a second line for an interface already listed here would
        // therefore quietly change what single-instance consumers get.
        services.AddTransientWithLazy<IOrderPodCreatorProviderFactory, OrderPodCreatorProviderFactory>();
        // The alias PriceListHelperFactoryClass refers to the type in Cyritia.Main.Order. It is
        // used so that the short name cannot be confused with the interface or with a same-named
        // type in an imported namespace.
        services.AddTransientWithLazy<IPriceListHelperFactory, PriceListHelperFactoryClass>();
        // These AutoDispatching registrations follow the same pattern as the route plan factories
        // above. The prefix appears on both type arguments, so interface and class come from one
        // namespace.
        services.AddTransientWithLazy<AutoDispatching.IRouteCapacitiesFactory, AutoDispatching.RouteCapacitiesFactory>();
        services.AddTransientWithLazy<AutoDispatching.IRouteFactory, AutoDispatching.RouteFactory>();
        services.AddTransientWithLazy<AutoDispatching.IRouteSchemaFactory, AutoDispatching.RouteSchemaFactory>();
        services.AddTransientWithLazy<IAutoDispatchFactory, AutoDispatchFactory>();
        // The AccountPreview factories for summary, rule, price info and the preview view model
        // are independent entries. The provider builds whichever one a constructor asks for, in
        // the order that constructor needs.
        services.AddTransientWithLazy<AccountPreview.ISummaryViewModelFactory, AccountPreview.SummaryViewModelFactory>();
        services.AddTransientWithLazy<AccountPreview.IRuleViewModelFactory, AccountPreview.RuleViewModelFactory>();
        services.AddTransientWithLazy<AccountPreview.IPriceInfoFactory, AccountPreview.PriceInfoFactory>();
        services.AddTransientWithLazy<AccountPreview.IAccountPreviewViewModelFactory, AccountPreview.AccountPreviewViewModelFactory>();
        // SettingsFactoryClass and ResourceHelperFactoryClass are aliases for types in
        // Cyritia.Main.Order. They follow the same pattern as the other *FactoryClass aliases,
        // naming the concrete class without ambiguity.
        services.AddTransientWithLazy<ISettingsFactory, SettingsFactoryClass>();
        // The resource helper factory uses the same alias pattern as the settings factory. The
        // ResourceHelperFactoryClass alias fixes the implementation to
        // Cyritia.Main.Order.ResourceHelperFactory.
        services.AddTransientWithLazy<IResourceHelperFactory, ResourceHelperFactoryClass>();
        services.AddTransientWithLazy<DispatchV2.IRouteListViewModelFactory, DispatchV2.RouteListViewModelFactory>();
        services.AddTransientWithLazy<DispatchV2.IMapViewModelFactory, DispatchV2.MapViewModelFactory>();
        services.AddTransientWithLazy<DispatchV2.IResourceInformationViewModelFactory, DispatchV2.ResourceInformationViewModelFactory>();
        services.AddTransientWithLazy<DispatchV2.IResourceListViewModelFactory, DispatchV2.ResourceListViewModelFactory>();
        // IBackgroundTaskWorkerFactory is registered like the view model factories next to it. Its
        // lifetime is whatever AddTransientWithLazy gives, not the singleton lifetime used for the
        // routes and queue sender.
        services.AddTransientWithLazy<DispatchV2.IBackgroundTaskWorkerFactory, DispatchV2.BackgroundTaskWorkerFactory>();
        services.AddTransientWithLazy<DispatchV2.IFerriesViewModelFactory, DispatchV2.FerriesViewModelFactory>();
        services.AddTransientWithLazy<DispatchV2.Filter.IFilterViewModelFactory, DispatchV2.Filter.FilterViewModelFactory>();
        services.AddTransientWithLazy<Data.IHomeDeliveryInformationFactory, Data.HomeDeliveryInformationFactory>();
        services.AddTransientWithLazy<Data.IDeliveryCustomsInformationFactory, Data.DeliveryCustomsInformationFactory>();
        // The Price.PriceContainers factories cover price item, expense, direct expense, delivery,
        // correction, add service and, further down, resource containers. They are all prefixed
        // through Price, which resolves as a child of Cyritia.Main.Order.
        services.AddTransientWithLazy<Price.PriceContainers.IPriceItemPriceContainerFactory, Price.PriceContainers.PriceItemPriceContainerFactory>();
        services.AddTransientWithLazy<Price.PriceContainers.IExpensePriceContainerFactory, Price.PriceContainers.ExpensePriceContainerFactory>();
        services.AddTransientWithLazy<Price.PriceContainers.IDirectExpensePriceContainerFactory, Price.PriceContainers.DirectExpensePriceContainerFactory>();
        services.AddTransientWithLazy<Price.PriceContainers.IDeliveryPriceContainerFactory, Price.PriceContainers.DeliveryPriceContainerFactory>();
        services.AddTransientWithLazy<Price.PriceContainers.ICorrectionPriceContainerFactory, Price.PriceContainers.CorrectionPriceContainerFactory>();
        services.AddTransientWithLazy<Price.PriceContainers.IAddServicePriceContainerFactory, Price.PriceContainers.AddServicePriceContainerFactory>();
        services.AddTransientWithLazy<Data.IDeliveryInvoiceInformationFactory, Data.DeliveryInvoiceInformationFactory>();
        services.AddTransientWithLazy<DispatchV2.Suggestions.IResourceSuggestionFactory, DispatchV2.Suggestions.ResourceSuggestionFactory>();
        services.AddTransientWithLazy<DispatchV2.ShipmentsView.IDispatchWindowColumnViewModelFactory, DispatchV2.ShipmentsView.DispatchWindowColumnViewModelFactory>();
        services.AddTransientWithLazy<DispatchV2.ShipmentsView.IDispatchWindowViewModelFactory, DispatchV2.ShipmentsView.DispatchWindowViewModelFactory>();
        services.AddTransientWithLazy<Data.IDeliveryReceiptInformationFactory, Data.DeliveryReceiptInformationFactory>();
        services.AddTransientWithLazy<DispatchV2.Action.IFreeTextMessageImplementationFactory, DispatchV2.Action.FreeTextMessageImplementationFactory>();
        services.AddTransientWithLazy<Data.AutoComplete.IAutoCompleteItemResourceFactory, Data.AutoComplete.AutoCompleteItemResourceFactory>();
        services.AddTransientWithLazy<DispatchV2.IDispatchViewModelFactory, DispatchV2.DispatchViewModelFactory>();
        // ReportData resolves to Cyritia.Main.Order.ReportData, the parent of the Invoices,
        // Salaries, SupplierBills and other aliased namespaces. The salary, invoice, credit period
        // and supplier bill factories are taken from that parent level.
        services.AddTransientWithLazy<ISalaryFactory, ReportData.SalaryFactory>();
        services.AddTransientWithLazy<DispatchV2.ILinkViewModelFactory, DispatchV2.LinkViewModelFactory>();
        services.AddTransientWithLazy<IInvoiceFactory, ReportData.InvoiceFactory>();
        services.AddTransientWithLazy<ICreditPeriodSummaryFactory, ReportData.CreditPeriodSummaryFactory>();
        services.AddTransientWithLazy<DispatchV2.IResourceListFactory, DispatchV2.ResourceListFactory>();
        // DispatchV2.IShipmentListFactory and Lists.IShipmentListFactory share a simple name but
        // are different types. Each prefix selects its own implementation, and both registrations
        // stay in effect.
        services.AddTransientWithLazy<DispatchV2.IShipmentListFactory, DispatchV2.ShipmentListFactory>();
        // Lists.IListBaseFactory is registered on its own here. The other Lists factories come as
        // a block near the end of the method, and position does not matter to the provider.
        services.AddTransientWithLazy<Lists.IListBaseFactory, Lists.ListBaseFactory>();
        services.AddTransientWithLazy<ISupplierBillFactory, ReportData.SupplierBillFactory>();
        // These DispatchV2.CacheData view model factories use the full relative spelling, while
        // another line uses the CacheData alias. All of them point at
        // Cyritia.Main.Order.DispatchV2.CacheData.
        services.AddTransientWithLazy<DispatchV2.CacheData.ISubcontractorViewModelFactory, DispatchV2.CacheData.SubcontractorViewModelFactory>();
        services.AddTransientWithLazy<DispatchV2.CacheData.IRouteViewModelFactory, DispatchV2.CacheData.RouteViewModelFactory>();
        services.AddTransientWithLazy<DispatchV2.CacheData.IQueueItemViewModelFactory, DispatchV2.CacheData.QueueItemViewModelFactory>();
        services.AddTransientWithLazy<Price.PricePriceType.IExpenseFactory, Price.PricePriceType.ExpenseFactory>();
        // The interface is written as Price.PricePriceType and the class through the
        // PricePriceType alias. Both forms reach Cyritia.Main.Order.Price.PricePriceType, so
        // interface and class still come from the same namespace.
        services.AddTransientWithLazy<Price.PricePriceType.IDeliveryCorrectionFactory, PricePriceType.DeliveryCorrectionFactory>();
        services.AddTransientWithLazy<Price.PricePriceType.IDeliveryFactory, Price.PricePriceType.DeliveryFactory>();
        services.AddTransientWithLazy<Price.PricePriceType.IAddServiceFactory, Price.PricePriceType.AddServiceFactory>();
        services.AddTransientWithLazy<Price.PricePriceType.IAddressFactory, Price.PricePriceType.AddressFactory>();
        // SupplierBills.IPackageFactory differs from Data.IPackageFactory registered later. Both
        // prefixes are needed because both namespaces are imported.
        services.AddTransientWithLazy<SupplierBills.IPackageFactory, SupplierBills.PackageFactory>();
        services.AddTransientWithLazy<SalaryAgreements.ISalaryDetailFactory, SalaryAgreements.SalaryDetailFactory>();
        services.AddTransientWithLazy<SupplierBills.IPODFactory, SupplierBills.PODFactory>();
        services.AddTransientWithLazy<SupplierBills.IPriceItemFactory, SupplierBills.PriceItemFactory>();
        // IPriceItemFactory appears under PricePriceType, SupplierBills and Data. The three are
        // separate registrations, and each needs its prefix to compile.
        services.AddTransientWithLazy<Price.PricePriceType.IPriceItemFactory, Price.PricePriceType.PriceItemFactory>();
        // IShipmentFactory appears under PricePriceType, Data, SupplierBills and DriverSummaries.
        // That makes four distinct service types with one implementation each.
        services.AddTransientWithLazy<Price.PricePriceType.IShipmentFactory, Price.PricePriceType.ShipmentFactory>();
        services.AddTransientWithLazy<SalaryAgreements.ISalaryWorktypeSalaryFactory, SalaryAgreements.SalaryWorktypeSalaryFactory>();
        services.AddTransientWithLazy<SalaryAgreements.ISalaryAgreementProgressiveTaxFactory, SalaryAgreements.SalaryAgreementProgressiveTaxFactory>();
        // IAddressFactory exists in SupplierBills, Data and PricePriceType, so every reference to
        // it in this method carries a prefix.
        services.AddTransientWithLazy<SupplierBills.IAddressFactory, SupplierBills.AddressFactory>();
        services.AddTransientWithLazy<SalaryAgreements.ISalaryAgreementCommissionFactory, SalaryAgreements.SalaryAgreementCommissionFactory>();
        services.AddTransientWithLazy<SalaryAgreements.ISalaryAgreementFactory, SalaryAgreements.SalaryAgreementFactory>();
        // IAddServiceFactory is declared in SupplierBills, Data, PricePriceType and
        // DriverSummaries. Consumers must depend on the prefixed interface they need, since the
        // provider keys each registration by its exact type.
        services.AddTransientWithLazy<SupplierBills.IAddServiceFactory, SupplierBills.AddServiceFactory>();
        services.AddTransientWithLazy<Salaries.IWorkingSessionFactory, Salaries.WorkingSessionFactory>();
        services.AddTransientWithLazy<Salaries.ISalaryPersonalInformationFactory, Salaries.SalaryPersonalInformationFactory>();
        services.AddTransientWithLazy<SupplierBills.ICorrectionFactory, SupplierBills.CorrectionFactory>();
        services.AddTransientWithLazy<SupplierBills.IDeliveryFactory, SupplierBills.DeliveryFactory>();
        // The Data factories from here on (dangerous goods, capacity, correction, options, loose
        // items, external ids, products, queries, expenses and so on) each pair an interface with
        // the class of the same stem in Cyritia.Main.Order.Data.
        services.AddTransientWithLazy<Data.IDangerousGoodsPackageFactory, Data.DangerousGoodsPackageFactory>();
        services.AddTransientWithLazy<Data.IDeliveryCapacityFactory, Data.DeliveryCapacityFactory>();
        services.AddTransientWithLazy<Data.IDeliveryCorrectionFactory, Data.DeliveryCorrectionFactory>();
        services.AddTransientWithLazy<Data.IDeliveryDeliveryOptionFactory, Data.DeliveryDeliveryOptionFactory>();
        services.AddTransientWithLazy<Data.IDangerousGoodsFactory, Data.DangerousGoodsFactory>();
        // Price.PriceMode holds IGenericFactory. The name is only unique thanks to the prefix,
        // because the PriceMode namespace is also imported by a using.
        services.AddTransientWithLazy<Price.PriceMode.IGenericFactory, Price.PriceMode.GenericFactory>();
        services.AddTransientWithLazy<Data.IDeliveryLooseItemBalanceFactory, Data.DeliveryLooseItemBalanceFactory>();
        services.AddTransientWithLazy<Data.IDeliveryMergedExternalIdFactory, Data.DeliveryMergedExternalIdFactory>();
        services.AddTransientWithLazy<Data.IDeliveryProductFactory, Data.DeliveryProductFactory>();
        services.AddTransientWithLazy<Data.IDeliveryQueryFactory, Data.DeliveryQueryFactory>();
        services.AddTransientWithLazy<Data.IDirectExpenseFactory, Data.DirectExpenseFactory>();
        services.AddTransientWithLazy<Data.IExpenseFactory, Data.ExpenseFactory>();
        services.AddTransientWithLazy<Data.IExternalCreditDataFactory, Data.ExternalCreditDataFactory>();
        services.AddTransientWithLazy<DispatchV2.Notification.IVehicleScanNotificationFactory, DispatchV2.Notification.VehicleScanNotificationFactory>();
        services.AddTransientWithLazy<DispatchV2.Notification.ISubcontractorAlertNotificationFactory, DispatchV2.Notification.SubcontractorAlertNotificationFactory>();
        services.AddTransientWithLazy<DispatchV2.Notification.IQuerySetNotificationFactory, DispatchV2.Notification.QuerySetNotificationFactory>();
        services.AddTransientWithLazy<Data.IDeliveryExternalFieldFactory, Data.DeliveryExternalFieldFactory>();
        services.AddTransientWithLazy<DispatchV2.Notification.IPODNotificationFactory, DispatchV2.Notification.PODNotificationFactory>();
        services.AddTransientWithLazy<Data.IDamagePackageFactory, Data.DamagePackageFactory>();
        services.AddTransientWithLazy<Data.IDamageFactory, Data.DamageFactory>();
        services.AddTransientWithLazy<Data.IGoodsItemFactory, Data.GoodsItemFactory>();
        services.AddTransientWithLazy<Data.IDamageAttachmentFactory, Data.DamageAttachmentFactory>();
        services.AddTransientWithLazy<Data.IAddressFactory, Data.AddressFactory>();
        services.AddTransientWithLazy<Data.IAddServiceFactory, Data.AddServiceFactory>();
        services.AddTransientWithLazy<Data.IAttachmentFactory, Data.AttachmentFactory>();
        services.AddTransientWithLazy<Data.IContainerItemFactory, Data.ContainerItemFactory>();
        services.AddTransientWithLazy<Data.ICorrectionCreditingUnitFactory, Data.CorrectionCreditingUnitFactory>();
        // EmailOrderAi resolves as a child of Cyritia.Main.Order. The importer factory is
        // registered among the Data factories, but it belongs to its own namespace.
        services.AddTransientWithLazy<EmailOrderAi.IEmailOrderAiImporterFactory, EmailOrderAi.EmailOrderAiImporterFactory>();
        services.AddTransientWithLazy<Data.ILockFactory, Data.LockFactory>();
        services.AddTransientWithLazy<Data.IPackageWeightCorrectionFactory, Data.PackageWeightCorrectionFactory>();
        // IPODFactory exists in both Data and SupplierBills. Data.IPackagePODFactory and
        // Lists.IPackagePODListFactory are separate types again.
        services.AddTransientWithLazy<Data.IPODFactory, Data.PODFactory>();
        services.AddTransientWithLazy<Data.IProofOfDeliveryAttachmentFactory, Data.ProofOfDeliveryAttachmentFactory>();
        services.AddTransientWithLazy<Data.IPriceItemFactory, Data.PriceItemFactory>();
        services.AddTransientWithLazy<Data.IQueryReplyFactory, Data.QueryReplyFactory>();
        services.AddTransientWithLazy<Data.IResourceCreditingUnitFactory, Data.ResourceCreditingUnitFactory>();
        services.AddTransientWithLazy<Data.IShipmentFactory, Data.ShipmentFactory>();
        services.AddTransientWithLazy<Data.IShipmentExtraResourceFactory, Data.ShipmentExtraResourceFactory>();
        services.AddTransientWithLazy<DispatchV2.CacheData.IVehicleViewModelFactory, DispatchV2.CacheData.VehicleViewModelFactory>();
        // The Data.AutoComplete provider factories for resource helper, resource search, address
        // and customer are each registered separately from the item resource factory registered
        // earlier.
        services.AddTransientWithLazy<Data.AutoComplete.IAutoCompleteProviderResourceHelperFactory, Data.AutoComplete.AutoCompleteProviderResourceHelperFactory>();
        services.AddTransientWithLazy<Data.AutoComplete.IAutoCompleteProviderResourceSearchFactory, Data.AutoComplete.AutoCompleteProviderResourceSearchFactory>();
        services.AddTransientWithLazy<Data.AutoComplete.IAutoCompleteProviderAddressFactory, Data.AutoComplete.AutoCompleteProviderAddressFactory>();
        // CreditingCorrectionHelper is aliased to
        // Cyritia.Main.Order.ResourceCrediting.CreditingCorrectionHelper. That is one level below
        // ResourceCrediting, so the bare ResourceCrediting prefix would not reach these types.
        services.AddTransientWithLazy<CreditingCorrectionHelper.ICreditingCorrectionFactory, CreditingCorrectionHelper.CreditingCorrectionFactory>();
        services.AddTransientWithLazy<Data.AutoComplete.IAutoCompleteProviderCustomerFactory, Data.AutoComplete.AutoCompleteProviderCustomerFactory>();
        services.AddTransientWithLazy<Data.IPackagePODFactory, Data.PackagePODFactory>();
        services.AddTransientWithLazy<Data.IPackageFactory, Data.PackageFactory>();
        services.AddTransientWithLazy<Data.INotificationRequestSelectionFactory, Data.NotificationRequestSelectionFactory>();
        services.AddTransientWithLazy<DispatchV2.Notification.IDamageNotificationFactory, DispatchV2.Notification.DamageNotificationFactory>();
        services.AddTransientWithLazy<Data.INotificationLogFactory, Data.NotificationLogFactory>();
        // The DispatchV2.DatabaseData factories for working session, shipment, free text message,
        // ferry departure, booking and booking resource, delivery, customer and address all take
        // the full relative prefix.
        services.AddTransientWithLazy<DispatchV2.DatabaseData.IWorkingSessionViewModelFactory, DispatchV2.DatabaseData.WorkingSessionViewModelFactory>();
        services.AddTransientWithLazy<DispatchV2.DatabaseData.IShipmentViewModelFactory, DispatchV2.DatabaseData.ShipmentViewModelFactory>();
        services.AddTransientWithLazy<DispatchV2.DeliveryData.IShipmentChangeViewModelFactory, DispatchV2.DeliveryData.ShipmentChangeViewModelFactory>();
        services.AddTransientWithLazy<Data.INotificationRequestFactory, Data.NotificationRequestFactory>();
        services.AddTransientWithLazy<DispatchV2.DatabaseData.IFreeTextMessageViewModelFactory, DispatchV2.DatabaseData.FreeTextMessageViewModelFactory>();
        services.AddTransientWithLazy<DispatchV2.DatabaseData.IFerryDepartureViewModelFactory, DispatchV2.DatabaseData.FerryDepartureViewModelFactory>();
        services.AddTransientWithLazy<DispatchV2.DatabaseData.IFerryBookingViewModelFactory, DispatchV2.DatabaseData.FerryBookingViewModelFactory>();
        services.AddTransientWithLazy<DispatchV2.DatabaseData.IFerryBookingResourceViewModelFactory, DispatchV2.DatabaseData.FerryBookingResourceViewModelFactory>();
        services.AddTransientWithLazy<DispatchV2.DatabaseData.IDeliveryViewModelFactory, DispatchV2.DatabaseData.DeliveryViewModelFactory>();
        services.AddTransientWithLazy<DispatchV2.DatabaseData.ICustomerViewModelFactory, DispatchV2.DatabaseData.CustomerViewModelFactory>();
        services.AddTransientWithLazy<DispatchV2.DatabaseData.IAddressViewModelFactory, DispatchV2.DatabaseData.AddressViewModelFactory>();
        services.AddTransientWithLazy<Data.IPackageScanFactory, Data.PackageScanFactory>();
        services.AddTransientWithLazy<Data.IFreightBillScanFactory, Data.FreightBillScanFactory>();
        // The full form ReportData.SupplierBills names the same namespace as the SupplierBills
        // alias used elsewhere. The spelling differs, but the service type is the same.
        services.AddTransientWithLazy<ReportData.SupplierBills.IAccountingRowHelperFactory, ReportData.SupplierBills.AccountingRowHelperFactory>();
        // ReportData.Invoices.IRowFactory and Invoices.IRowFactory would be the same type, because
        // the Invoices alias points at Cyritia.Main.Order.ReportData.Invoices.
        services.AddTransientWithLazy<ReportData.Invoices.IRowFactory, ReportData.Invoices.RowFactory>();
        services.AddTransientWithLazy<DispatchV2.CacheData.IResourceBaseQueueComparerFactory, DispatchV2.CacheData.ResourceBaseQueueComparerFactory>();
        services.AddTransientWithLazy<DispatchV2.ConsignmentsView.IConsignmentsViewModelFactory, DispatchV2.ConsignmentsView.ConsignmentsViewModelFactory>();
        services.AddTransientWithLazy<ReportData.DriverSummaries.IShipmentFactory, ReportData.DriverSummaries.ShipmentFactory>();
        services.AddTransientWithLazy<ReportData.Invoices.IAccountingRowHelperFactory, ReportData.Invoices.AccountingRowHelperFactory>();
        services.AddTransientWithLazy<DispatchV2.ScheduleView.IScheduleDataFactory, DispatchV2.ScheduleView.ScheduleDataFactory>();
        // The wrapper factories on this line and lines 325 to 328 are named through *FactoryClass
        // aliases that point into Cyritia.Main.Order. The concrete class is therefore fixed
        // regardless of other imported names.
        services.AddTransientWithLazy<IProductWrapperFactory, ProductWrapperFactoryClass>();
        // Data.ITrackAndTraceLogFactory and Data.IDeliveryCorrectionHelperFactory sit between the
        // wrapper factory registrations. They are ordinary Data registrations and are unaffected
        // by the aliases around them.
        services.AddTransientWithLazy<Data.ITrackAndTraceLogFactory, Data.TrackAndTraceLogFactory>();
        services.AddTransientWithLazy<Data.IDeliveryCorrectionHelperFactory, Data.DeliveryCorrectionHelperFactory>();
        // LooseItemTypeWrapperFactoryClass, DeliveryOptionWrapperFactoryClass,
        // DamagePackageWrapperFactoryClass and CapacityTypeWrapperFactoryClass each point at a
        // class directly in Cyritia.Main.Order, with the interface named unprefixed.
        services.AddTransientWithLazy<ILooseItemTypeWrapperFactory, LooseItemTypeWrapperFactoryClass>();
        services.AddTransientWithLazy<IDeliveryOptionWrapperFactory, DeliveryOptionWrapperFactoryClass>();
        services.AddTransientWithLazy<IDamagePackageWrapperFactory, DamagePackageWrapperFactoryClass>();
        services.AddTransientWithLazy<ICapacityTypeWrapperFactory, CapacityTypeWrapperFactoryClass>();
        services.AddTransientWithLazy<DispatchV2.IOfficeAndIdLookupObservableCollectionFactory, DispatchV2.OfficeAndIdLookupObservableCollectionFactory>();
        services.AddTransientWithLazy<Data.IManualAccountingRulesFilteredListFactory, Data.ManualAccountingRulesFilteredListFactory>();
        services.AddTransientWithLazy<Price.PriceContainers.IResourcePriceContainerFactory, Price.PriceContainers.ResourcePriceContainerFactory>();
        services.AddTransientWithLazy<DispatchV2.ShipmentsView.IDispatchWindowPaneViewModelFactory, DispatchV2.ShipmentsView.DispatchWindowPaneViewModelFactory>();
        services.AddTransientWithLazy<DispatchV2.CacheData.IOfficeViewModelFactory, DispatchV2.CacheData.OfficeViewModelFactory>();
        services.AddTransientWithLazy<DispatchV2.CacheData.IContainerViewModelFactory, DispatchV2.CacheData.ContainerViewModelFactory>();
        services.AddTransientWithLazy<DispatchV2.CacheData.IHubViewModelFactory, DispatchV2.CacheData.HubViewModelFactory>();
        services.AddTransientWithLazy<Price.PricePriceType.IDirectExpenseFactory, Price.PricePriceType.DirectExpenseFactory>();
        // The Salaries factories for weekly overtime, rows and the personal worktype, schedule,
        // progressive tax, commission and add time parts all carry the Salaries alias prefix, as
        // the loader factory does.
        services.AddTransientWithLazy<Salaries.ISalaryWeeklyOvertimeFactory, Salaries.SalaryWeeklyOvertimeFactory>();
        services.AddTransientWithLazy<Salaries.ISalaryRowFactory, Salaries.SalaryRowFactory>();
        services.AddTransientWithLazy<Salaries.ISalaryPersonalWorktypeFactory, Salaries.SalaryPersonalWorktypeFactory>();
        services.AddTransientWithLazy<Salaries.ISalaryPersonalScheduleFactory, Salaries.SalaryPersonalScheduleFactory>();
        services.AddTransientWithLazy<Salaries.ISalaryPersonalProgressiveTaxFactory, Salaries.SalaryPersonalProgressiveTaxFactory>();
        services.AddTransientWithLazy<Salaries.ISalaryPersonalCommissionFactory, Salaries.SalaryPersonalCommissionFactory>();
        services.AddTransientWithLazy<Salaries.ISalaryPersonalAddTimeFactory, Salaries.SalaryPersonalAddTimeFactory>();
        services.AddTransientWithLazy<Data.IDeliveryDimensionLogFactory, Data.DeliveryDimensionLogFactory>();
        services.AddTransientWithLazy<DispatchV2.Notification.IStatusNotificationFactory, DispatchV2.Notification.StatusNotificationFactory>();
        services.AddTransientWithLazy<Data.IConsignmentAddressFactory, Data.ConsignmentAddressFactory>();
        services.AddTransientWithLazy<DispatchV2.Notification.IGeneralNotificationFactory, DispatchV2.Notification.GeneralNotificationFactory>();
        services.AddTransientWithLazy<DispatchV2.CacheData.IEmployeeViewModelFactory, DispatchV2.CacheData.EmployeeViewModelFactory>();
        // The Lists factories each produce a list of one element kind, such as shipments,
        // crediting units, price items, scans, POD, attachments or add services.
        // Lists.IShipmentListFactory must not be confused with DispatchV2.IShipmentListFactory.
        services.AddTransientWithLazy<Lists.IShipmentListFactory, Lists.ShipmentListFactory>();
        services.AddTransientWithLazy<Lists.IResourceCreditingUnitListFactory, Lists.ResourceCreditingUnitListFactory>();
        services.AddTransientWithLazy<Lists.IPriceItemListFactory, Lists.PriceItemListFactory>();
        services.AddTransientWithLazy<Lists.IPackageScanListFactory, Lists.PackageScanListFactory>();
        services.AddTransientWithLazy<Lists.IPackagePODListFactory, Lists.PackagePODListFactory>();
        services.AddTransientWithLazy<Lists.IProofOfDeliveryAttachmentListFactory, Lists.ProofOfDeliveryAttachmentListFactory>();
        services.AddTransientWithLazy<Lists.IFreightBillScanListFactory, Lists.FreightBillScanListFactory>();
        services.AddTransientWithLazy<Lists.IDangerousGoodsPackageListFactory, Lists.DangerousGoodsPackageListFactory>();
        services.AddTransientWithLazy<Lists.IDamagePackageListFactory, Lists.DamagePackageListFactory>();
        services.AddTransientWithLazy<Lists.IDamageAttachmentListFactory, Lists.DamageAttachmentListFactory>();
        services.AddTransientWithLazy<Lists.IAddServiceListFactory, Lists.AddServiceListFactory>();
        // These three Invoices delivery factories follow the Invoices group above. Their interface
        // names also exist in Data or PricePriceType, so the prefix stays on.
        services.AddTransientWithLazy<Invoices.IDeliveryDirectExpenseFactory, Invoices.DeliveryDirectExpenseFactory>();
        services.AddTransientWithLazy<Invoices.IDeliveryExpenseFactory, Invoices.DeliveryExpenseFactory>();
        services.AddTransientWithLazy<Invoices.IDeliveryAddServiceFactory, Invoices.DeliveryAddServiceFactory>();
        // IPeriodDayFactory and PeriodDayFactory are unprefixed and resolved through the usings,
        // like ISalaryCreatorFactory and IAutoDispatchFactory.
        services.AddTransientWithLazy<IPeriodDayFactory, PeriodDayFactory>();
        services.AddTransientWithLazy<DispatchV2.ScheduleView.IShipmentContainerViewModelFactory, DispatchV2.ScheduleView.ShipmentContainerViewModelFactory>();
        services.AddTransientWithLazy<DispatchV2.IETAOverviewViewModelFactory, DispatchV2.ETAOverviewViewModelFactory>();
        services.AddTransientWithLazy<Data.IShipmentSyncActionFactory, Data.ShipmentSyncActionFactory>();
        services.AddTransientWithLazy<Data.IDeliverySupplierBillInformationFactory, Data.DeliverySupplierBillInformationFactory>();
        services.AddTransientWithLazy<Data.IDeliverySalaryInformationFactory, Data.DeliverySalaryInformationFactory>();
        services.AddTransientWithLazy<Data.IExternalDataLogFactory, Data.ExternalDataLogFactory>();
        services.AddTransientWithLazy<Data.ILoadCarrierFactory, Data.LoadCarrierFactory>();
        services.AddTransientWithLazy<Data.IDeliveryRouteOptimizationLogFactory, Data.DeliveryRouteOptimizationLogFactory>();
        // The method returns once this last registration is added. It returns nothing, so the
        // caller keeps the same collection it passed in and builds the provider from it
        // afterwards.
        services.AddTransientWithLazy<Data.IConsignedAddressFactory, Data.ConsignedAddressFactory>();
    }
}
