using System.Collections.Concurrent;
using Cyritia.Main.Common.CacheItems;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Model;
using CacheVerificationData = Cyritia.Main.Model.Cache.CacheVerificationData;
using ResultContainer = Cyritia.Main.Model.Cache.ResultContainer;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces;
using Office = Cyritia.Main.Common.CacheItems.SelectableItems.Office;
namespace Cyritia.Main.Common;

using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.SelectableItems;

public partial class CacheImplementation : ICache
{
    #region Caches

    /// <summary>
    /// Cache of Customer Invoice Interval. This cache contains the all 
    /// CustomerInvoiceInterval. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<CustomerInvoiceInterval, Model.Cache.CustomerInvoiceInterval> CustomerInvoiceIntervals { get; private set; }

    /// <summary>
    /// Cache of Invoice Template Scheme. This cache contains the all 
    /// InvoiceTemplateScheme. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<InvoiceTemplateScheme, Model.Cache.InvoiceTemplateScheme> InvoiceTemplateSchemes { get; private set; }

    /// <summary>
    /// Cache of Invoice Type. This cache contains the all 
    /// InvoiceType. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<InvoiceType, Model.Cache.InvoiceType> InvoiceTypes { get; private set; }

    /// <summary>
    /// Cache of Invoice Export Collection Setting. This cache contains the all 
    /// InvoiceExportCollectionSetting. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<InvoiceExportCollectionSetting, Model.Cache.InvoiceExportCollectionSetting> InvoiceExportCollectionSettings { get; private set; }

    /// <summary>
    /// Cache of Suppliers. This cache contains the all 
    /// Supplier. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<Supplier, Model.Cache.Supplier> Suppliers { get; private set; }

    /// <summary>
    /// Cache of CompactCustomers. This cache contains the specific fields of customer that is used
    /// to display customer cashed as the MY (12 fields) version.
    /// The identifier of this cache is the integer Id
    /// </summary>
    /// <remarks>Obsolete as we need the full cache to enable the asterisze ahead of the main code.</remarks>
    public ICacheItemList<CompactCustomer, Model.Cache.CompactCustomer> CompactCustomers { get; private set; }

    /// <summary>
    /// A subset of the CompactCustomers that only exist within the main cache.
    /// </summary>
    public CacheFilter<CompactCustomer, Model.Cache.CompactCustomer> MainCustomers { get; private set; }

    /// <summary>
    /// Cache of Accounts Receivable Group. This cache contains the all 
    /// AccountsReceivableGroup. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<AccountsReceivableGroup, Model.Cache.AccountsReceivableGroup> AccountsReceivableGroups { get; private set; }

    /// <summary>
    /// Cache of Internet Order Setting. This cache contains the all 
    /// InternetOrderSetting. The identifier of this cache is the integer Id
    /// </summary>    
    public ICacheItemList<InternetOrderSetting, Model.Cache.InternetOrderSetting> InternetOrderSettings { get; private set; }

    /// <summary>
    /// Cache of Web Style Sheet. This cache contains the all 
    /// WebStyleSheet. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<WebStyleSheet, Model.Cache.WebStyleSheet> WebStyleSheets { get; private set; }


    /// <summary>
    /// Cache of Image. This cache contains the all 
    /// Image. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<Image, Model.Cache.Image> Images { get; private set; }

    /// <summary>
    /// Cache of Price Rounding Type. This cache contains the all 
    /// PriceRoundingType. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<PriceRoundingType, Model.Cache.PriceRoundingType> PriceRoundingTypes { get; private set; }

    /// <summary>
    /// Cache of Address Setting. This cache contains the all 
    /// AddressSetting. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<AddressSetting, Model.Cache.AddressSetting> AddressSettings { get; private set; }

    /// <summary>
    /// Cache of Resource Price Access. This cache contains the all 
    /// ResourcePriceAccess. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<ResourcePriceAccess, Model.Cache.ResourcePriceAccess> ResourcePriceAccesses { get; private set; }

    /// <summary>
    /// Cache of Supplier Bill Export Collection Setting. This cache contains the all 
    /// SupplierBillExportCollectionSetting. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<SupplierBillExportCollectionSetting, Model.Cache.SupplierBillExportCollectionSetting> SupplierBillExportCollectionSettings { get; private set; }

    /// <summary>
    /// Cache of Supplier Bill Export. This cache contains the all 
    /// SupplierBillExport. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<SupplierBillExport, Model.Cache.SupplierBillExport> SupplierBillExports { get; private set; }

    /// <summary>
    /// Cache of Bill Addition Type. This cache contains the all 
    /// BillAdditionType. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<BillAdditionType, Model.Cache.BillAdditionType> BillAdditionTypes { get; private set; }

    /// <summary>
    /// Cache of Consignment Cost Split. This cache contains the all 
    /// ConsignmentCostSplit. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<ConsignmentCostSplit, Model.Cache.ConsignmentCostSplit> ConsignmentCostSplits { get; private set; }

    /// <summary>
    /// Cache of Payment Importer. This cache contains the all 
    /// PaymentImporter. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<PaymentImporter, Model.Cache.PaymentImporter> PaymentImporters { get; private set; }

    /// <summary>
    /// Cache of Payment Import. This cache contains the all 
    /// PaymentImport. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<PaymentImport, Model.Cache.PaymentImport> PaymentImports { get; private set; }

    /// <summary>
    /// Cache of Invoice Number Series. This cache contains the all 
    /// InvoiceNumberSeries. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<InvoiceNumberSeries, Model.Cache.InvoiceNumberSeries> InvoiceNumberSeries { get; private set; }

    /// <summary>
    /// Cache of Bill Addition Import Format. This cache contains the all 
    /// BillAdditionImportFormat. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<BillAdditionImportFormat, Model.Cache.BillAdditionImportFormat> BillAdditionImportFormats { get; private set; }

    /// <summary>
    /// Cache of Material Site Price Collection Calculation. This cache contains the all 
    /// MaterialSitePriceCollectionCalculation. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<MaterialSitePriceCollectionCalculation, Model.Cache.MaterialSitePriceCollectionCalculation> MaterialSitePriceCollectionCalculations { get; private set; }

    /// <summary>
    /// Cache of Sales Ledger Export Transform. This cache contains the all 
    /// SalesLedgerExportTransform. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<SalesLedgerExportTransform, Model.Cache.SalesLedgerExportTransform> SalesLedgerExportTransforms { get; private set; }

    /// <summary>
    /// Cache of Order Reception Rule. This cache contains the all 
    /// OrderReceptionRule. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<OrderReceptionRule, Model.Cache.OrderReceptionRule> OrderReceptionRules { get; private set; }

    /// <summary>
    /// Cache of Package Column Control from OL1 V8.2.
    /// </summary>
    public ICacheItemList<PackageColumnControl, Model.Cache.PackageColumnControl> PackageColumnControls { get; private set; }

    /// <summary>
    /// Cache of Package Column Control Setting. This cache contains the all 
    /// PackageColumnControlSetting. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<PackageColumnControlSetting, Model.Cache.PackageColumnControlSetting> PackageColumnControlSettings { get; private set; }

    /// <summary>
    /// Cache of Supplier Bill Interval. This cache contains the all 
    /// SupplierBillInterval. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<SupplierBillInterval, Model.Cache.SupplierBillInterval> SupplierBillIntervals { get; private set; }

    /// <summary>
    /// Cache of Supplier Bill Period Type. This cache contains the all 
    /// SupplierBillPeriodType. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<SupplierBillPeriodType, Model.Cache.SupplierBillPeriodType> SupplierBillPeriodTypes { get; private set; }

    /// <summary>
    /// Cache of Invoice Export Method. This cache contains the all 
    /// InvoiceExportMethod. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<InvoiceExportMethod, Model.Cache.InvoiceExportMethod> InvoiceExportMethods { get; private set; }

    /// <summary>
    /// Cache of Supplier Bill Export Type. This cache contains the all 
    /// SupplierBillExportType. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<SupplierBillExportType, Model.Cache.SupplierBillExportType> SupplierBillExportTypes { get; private set; }

    /// <summary>
    /// Cache of Payment Occasion. This cache contains the all 
    /// PaymentOccasion. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<PaymentOccasion, Model.Cache.PaymentOccasion> PaymentOccasions { get; private set; }

    /// <summary>
    /// Cache of Invoice Item. This cache contains the all 
    /// InvoiceItem. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<InvoiceItem, Model.Cache.InvoiceItem> InvoiceItems { get; private set; }

    /// <summary>
    /// Cache of Supplier Bill Period. This cache contains the all 
    /// SupplierBillPeriod. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<SupplierBillPeriod, Model.Cache.SupplierBillPeriod> SupplierBillPeriods { get; private set; }

    /// <summary>
    /// Cache of Employee Progressive Tax. This cache contains the all 
    /// EmployeeProgressiveTax. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<EmployeeProgressiveTax, Model.Cache.EmployeeProgressiveTax> EmployeeProgressiveTaxes { get; private set; }

    /// <summary>
    /// Cache of Invoice Export. This cache contains the all 
    /// InvoiceExport. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<InvoiceExport, Model.Cache.InvoiceExport> InvoiceExports { get; private set; }

    /// <summary>
    /// Cache of Notification Status. This cache contains the all 
    /// NotificationStatus. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<NotificationStatus, Model.Cache.NotificationStatus> NotificationStatuses { get; private set; }

    /// <summary>
    /// Cache of Terminology. This cache contains the all 
    /// Terminology. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<Terminology, Model.Cache.Terminology> Terminologies { get; private set; }

    /// <summary>
    /// Cache of Binary Data Program. This cache contains the all 
    /// BinaryDataProgram. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<BinaryDataProgram, Model.Cache.BinaryDataProgram> BinaryDataPrograms { get; private set; }

    /// <summary>
    /// Cache of Pod Type Spawn. This cache contains the all 
    /// PodTypeSpawn. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<PodTypeSpawn, Model.Cache.PodTypeSpawn> PodTypeSpawns { get; private set; }

    /// <summary>
    /// Cache of Pod Type Spawn Package Copy Mode. This cache contains the all 
    /// PodTypeSpawnPackageCopyMode. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<PodTypeSpawnPackageCopyMode, Model.Cache.PodTypeSpawnPackageCopyMode> PodTypeSpawnPackageCopyModes { get; private set; }

    /// <summary>
    /// Cache of Pod Type Spawn Type. This cache contains the all 
    /// PodTypeSpawnType. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<PodTypeSpawnType, Model.Cache.PodTypeSpawnType> PodTypeSpawnTypes { get; private set; }

    /// <summary>
    /// Cache of Routing Attribute. This cache contains the all 
    /// RoutingAttribute. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<RoutingAttribute, Model.Cache.RoutingAttribute> RoutingAttributes { get; private set; }

    /// <summary>
    /// Cache of Route Optimizer Column Control. This cache contains the all 
    /// RouteOptimizerColumnControl. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<RouteOptimizerColumnControl, Model.Cache.RouteOptimizerColumnControl> RouteOptimizerColumnControls { get; private set; }

    /// <summary>
    /// Cache of Route Optimizer Setting. This cache contains the all 
    /// RouteOptimizerSetting. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<RouteOptimizerSetting, Model.Cache.RouteOptimizerSetting> RouteOptimizerSettings { get; private set; }

    /// <summary>
    /// Cache of Customer Import Setting. This cache contains the all 
    /// CustomerImportSetting. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<CustomerImportSetting, Model.Cache.CustomerImportSetting> CustomerImportSettings { get; private set; }

    /// <summary>
    /// Cache of Price Discount. This cache contains the all 
    /// PriceDiscount. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<PriceDiscount, Model.Cache.PriceDiscount> PriceDiscounts { get; private set; }

    /// <summary>
    /// Cache of Color Type. This cache contains the all 
    /// ColorType. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<ColorType, Model.Cache.ColorType> ColorTypes { get; private set; }

    /// <summary>
    /// Cache of Ferry Booking. This cache contains the all 
    /// FerryBooking. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<FerryBooking, Model.Cache.FerryBooking> FerryBookings { get; private set; }

    /// <summary>
    /// Cache of Ferry Departure. This cache contains the all 
    /// FerryDeparture. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<FerryDeparture, Model.Cache.FerryDeparture> FerryDepartures { get; private set; }

    /// <summary>
    /// Cache of Ferry Booking Resource. This cache contains the all 
    /// FerryBookingResource. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<FerryBookingResource, Model.Cache.FerryBookingResource> FerryBookingResources { get; private set; }

    /// <summary>
    /// Cache of Home Delivery Setting. This cache contains the all 
    /// HomeDeliverySetting. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<HomeDeliverySetting, Model.Cache.HomeDeliverySetting> HomeDeliverySettings { get; private set; }

    /// <summary>
    /// Cache of State Window Window. This cache contains the all 
    /// StateWindowWindow. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<StateWindowWindow, Model.Cache.StateWindowWindow> StateWindowWindows { get; private set; }

    /// <summary>
    /// Cache of Ferry Booking Status. This cache contains the all 
    /// FerryBookingStatus. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<FerryBookingStatus, Model.Cache.FerryBookingStatus> FerryBookingStatuses { get; private set; }

    /// <summary>
    /// Cache of State Window Pane. This cache contains the all 
    /// StateWindowPane. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<StateWindowPane, Model.Cache.StateWindowPane> StateWindowPanes { get; private set; }

    /// <summary>
    /// Cache of Order Check Setting Search. This cache contains the all 
    /// OrderCheckSettingSearch. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<OrderCheckSettingSearch, Model.Cache.OrderCheckSettingSearch> OrderCheckSettingSearches { get; private set; }

    /// <summary>
    /// Cache of Order Service Type. This cache contains the all 
    /// OrderServiceType. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<OrderServiceType, Model.Cache.OrderServiceType> OrderServiceTypes { get; private set; }

    /// <summary>
    /// Cache of Order Tab Item. This cache contains the all 
    /// OrderTabItem. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<OrderTabItem, Model.Cache.OrderTabItem> OrderTabItems { get; private set; }

    /// <summary>
    /// Cache of Time Type. This cache contains the all 
    /// TimeType. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<TimeType, Model.Cache.TimeType> TimeTypes { get; private set; }

    /// <summary>
    /// Cache of Customer Export Setting. This cache contains the all 
    /// CustomerExportSetting. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<CustomerExportSetting, Model.Cache.CustomerExportSetting> CustomerExportSettings { get; private set; }

    /// <summary>
    /// Cache of Route Optimizer Column Control Setting. This cache contains the all 
    /// RouteOptimizerColumnControlSetting. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<RouteOptimizerColumnControlSetting, Model.Cache.RouteOptimizerColumnControlSetting> RouteOptimizerColumnControlSettings { get; private set; }

    /// <summary> Cache of Home Delivery Status. This cache contains the all
    /// HomeDeliveryStatus. The identifier of this cache is the integer Id</summary>
    public ICacheItemList<HomeDeliveryStatus, Model.Cache.HomeDeliveryStatus> HomeDeliveryStatuses { get; private set; }

    /// <summary> Cache of Notification Preference Selection. This cache contains the all
    /// NotificationPreferenceSelection. The identifier of this cache is the integer Id</summary>
    public ICacheItemList<NotificationPreferenceSelection, Model.Cache.NotificationPreferenceSelection> NotificationPreferenceSelections { get; private set; }

    /// <summary> Cache of Material Site. This cache contains the all
    /// MaterialSite. The identifier of this cache is the integer Id</summary>
    public ICacheItemList<MaterialSite, Model.Cache.MaterialSite> MaterialSites { get; private set; }

    /// <summary> Cache of File Storage Type. This cache contains the all
    /// FileStorageType. The identifier of this cache is the integer Id</summary>
    public ICacheItemList<FileStorageType, Model.Cache.FileStorageType> FileStorageTypes { get; private set; }

    /// <summary> Cache of File Storage. This cache contains the all
    /// FileStorage. The identifier of this cache is the integer Id</summary>
    public ICacheItemList<CacheItems.SelectableItems.FileStorage, Model.Cache.FileStorage> FileStorages { get; private set; }

    /// <summary>
    /// Cache of SelectableSystemData. This cache contains the all 
    /// SelectableSystemData. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<ISelectableSystemData, Model.Cache.SystemData> Systems { get; private set; }

    /// <summary>
    /// Cache of Notification Receiver. This cache contains the all 
    /// NotificationReceiver. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<NotificationReceiver, Model.Cache.NotificationReceiver> NotificationReceivers { get; private set; }

    /// <summary>
    /// Cache of Notification Trigger. This cache contains the all 
    /// NotificationTrigger. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<NotificationTrigger, Model.Cache.NotificationTrigger> NotificationTriggers { get; private set; }

    /// <summary>
    /// Cache of ApiObject. This cache contains the all 
    /// ApiObject. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<ApiObject, Model.Cache.ApiObject> ApiObjects { get; private set; }

    /// <summary>
    /// Cache of Fuel. This cache contains the all 
    /// Fuel. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<Fuel, Model.Cache.Fuel> Fuels { get; private set; }

    /// <summary>
    /// Cache of Route Delivery Option. This cache contains the all 
    /// RouteDeliveryOption. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<RouteDeliveryOption, Model.Cache.RouteDeliveryOption> RouteDeliveryOptions { get; private set; }

    /// <summary>
    /// Cache of Price Service Type Delivery Option. This cache contains the all 
    /// PriceServiceTypeDeliveryOption. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<PriceServiceTypeDeliveryOption, Model.Cache.PriceServiceTypeDeliveryOption> PriceServiceTypeDeliveryOptions { get; private set; }

    /// <summary>
    /// Cache of External Data Api Query Type. This cache contains the all 
    /// ExternalDataApiQueryType. The identifier of this cache is the integer Id
    /// </summary>
    /// <remarks>There are no children, OutputTypeItems are embedded into this object.</remarks>
    public ICacheItemList<ExternalDataApiQueryType, Model.Cache.ExternalDataApiQueryType> ExternalDataApiQueryTypes { get; private set; }

    /// <summary>
    /// Cache of Price Dimension. This cache contains the all 
    /// PriceDimension. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<PriceDimension, Model.Cache.PriceDimension> PriceDimensions { get; private set; }

    /// <summary>
    /// Cache of Emission Factor. This cache contains the all 
    /// EmissionFactor. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<EmissionFactor, Model.Cache.EmissionFactor> EmissionFactors { get; private set; }

    /// <summary>
    /// Cache of Road Toll Grouping. This cache contains the all 
    /// RoadTollGrouping. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<RoadTollGrouping, Model.Cache.RoadTollGrouping> RoadTollGropings { get; private set; }

    #endregion

    #region Multiple caches

    /// <summary>
    /// All the cache items stored in a dictionary for simpler access and refreshing
    /// </summary>
    public ConcurrentDictionary<RefreshDataMessage.DataTypes, ICacheItemList> Caches
    {
        // The dictionary is built once, on first access, by reflecting over this class's own
        // properties. A cache list added later as a property is picked up without further
        // registration, but only if it is already assigned when this getter first runs.
        get
        {
            // Double-checked locking: this unlocked test lets every later read skip the lock once
            // the dictionary exists.
            if (_caches == null)
                using (_lock.EnterScope())
                {
                    // A second thread may have waited on the lock while the first built the
                    // dictionary. This check stops it from building a second instance and
                    // replacing the one already handed out.
                    if (_caches != null)
                        return _caches;

                    // The dictionary is filled in a local and only assigned to the field once
                    // complete, so no thread can see it half-built.
                    var caches = new ConcurrentDictionary<RefreshDataMessage.DataTypes, ICacheItemList>();
                    // GetProperties with no binding flags returns only public properties, so a
                    // cache list exposed through a non-public property is never registered here.
                    var properties = typeof(CacheImplementation).GetProperties();
                    // The order GetProperties returns is not guaranteed. If two lists report the
                    // same RefreshDataType, which one ends up registered is not defined.
                    foreach (var prop in properties)
                    {
                        // This filters on the declared type rather than the value, so properties
                        // such as ResourceLookup only take part if their type implements
                        // ICacheItemList.
                        if (typeof(ICacheItemList).IsAssignableFrom(prop.PropertyType))
                        {
                            // The pattern match also skips properties that are still null at this
                            // moment. Since the dictionary is never rebuilt, such a list stays out
                            // of Caches for the life of this instance.
                            if (prop.GetValue(this) is ICacheItemList cacheObj)
                            {
                                // This uses the indexer rather than TryAdd, so a duplicate
                                // RefreshDataType silently replaces the earlier entry instead of
                                // throwing.
                                caches[cacheObj.RefreshDataType] = cacheObj;
                            }
                        }
                    }
                    _caches = caches;
                }

            // After the first build this returns the same instance every time, so callers share
            // one dictionary and see any later changes made to it.
            return _caches;
        }
    }

    /// <summary>
    /// Asks the server only for entries whose data is not yet present locally; entries that are
    /// present are not refreshed even if stale. An empty list, or one whose items are all loaded or
    /// all of unknown cache types, returns without any server call.
    /// </summary>
    public void EnsureLoaded(List<CacheVerificationData> items)
    {
        // Create a "shortlist" of the verificationLast to send to the server.
        List<CacheVerificationData> shortList = [];
        // Zero means "no office chosen yet". The whole request is sent under a single office code.
        int officeCode = 0;
        // Items whose CacheType has no registered cache list are dropped without error and are
        // never requested.
        foreach (CacheVerificationData item in items)
        {
            // Going through Caches triggers the one-time reflection build on the first call.
            if (Caches.TryGetValue(item.CacheType, out var cache))
            {
                // This only checks if the underlying values exist, it does not check if it's "current".
                if (!cache.IsDataLoaded(item.OFF_Id, item.Id, item.ParentId))
                {
                    // Only missing items go into the server request, which keeps it small when
                    // most of the data is already cached.
                    shortList.Add(item);
                    // Takes the OFF_Id of the first missing item that has a non-zero one, and
                    // ignores the office ids of the rest. For example, missing items with OFF_Id
                    // 0, 5 and 7 give officeCode 5, and all three are requested under office 5. If
                    // every missing item has OFF_Id 0, zero is sent.
                    officeCode = officeCode == 0 ? item.OFF_Id : officeCode;
                }
            }
        }
        // Nothing is missing, so the server round trip is skipped entirely.
        if (shortList.Count == 0) // No need to refresh it.
        {
            return;
        }
        // Now call the server to refresh the data.
        // We only call the database interface once, so there will be no retry on failed calls in this method.
        List<ResultContainer> results = _cacheDataSource.GetCaches(officeCode, shortList);
        // Passing null for both id lists means every result is loaded with null target ids,
        // whichever branch LoadData picks. Any exception from GetCaches propagates to the caller
        // before anything is loaded.
        LoadData(results, null, null);
    }

    /// <summary>
    /// Routes each server result to the cache list registered for its DataType. Results are applied
    /// in the order they arrive, one list at a time. There is no rollback, so a failure part-way
    /// leaves earlier lists already loaded.
    /// </summary>
    public void LoadData(List<ResultContainer> results, List<int>? ids, List<int>? parentIds)
    {
        // An empty results list loads nothing.
        foreach (ResultContainer result in results)
        {
            // Sub-query results are matched against ids, and all other results against parentIds.
            // Either list may be null, and that null is passed through unchanged.
            List<int>? targetIds = result.SubQuery ? ids : parentIds;
            // A result whose DataType has no registered cache list is ignored, not reported.
            if (Caches.TryGetValue(result.DataType, out ICacheItemList? cacheItemList))
            {
                // How the ids restrict or replace existing entries is decided by the list's own
                // LoadResults. This method only chooses which id list it receives.
                cacheItemList.LoadResults(result, targetIds);
            }
        }
    }
    #endregion

    #region Old 2023 Caches

    /// <summary>
    /// Cache of CurrencyRates. This cache contains the all 
    /// CurrencyRate. The identifier of this cache is the integer sourceCurrencyId and destinationCurrencyId
    /// </summary>
    public CacheItemList<CurrencyRate> CurrencyRates { get; private set; }

    /// <summary>
    /// Cache of Toll And Emission Vehicle Type. This cache contains the all 
    /// TollAndEmissionVehicleType. The identifier of this cache is the integer Id
    /// </summary>
    public CacheItemList<TollAndEmissionVehicleType> TollAndEmissionVehicleTypes { get; private set; }

    /// <summary>
    /// Cache of Emission Class. This cache contains the all 
    /// EmissionClass. The identifier of this cache is the integer Id
    /// </summary>
    public CacheItemList<EmissionClass> EmissionClasses { get; private set; }

    /// <summary>
    /// Cache of Price Mode. This cache contains the all 
    /// PriceMode. The identifier of this cache is the integer Id
    /// </summary>
    public CacheItemList<PriceMode> PriceModes { get; private set; }

    /// <summary>
    /// Cache of Resource Crediting Unit Type. This cache contains the all 
    /// ResourceCreditingUnitType. The identifier of this cache is the integer Id
    /// </summary>
    public CacheItemList<ResourceCreditingUnitType> ResourceCreditingUnitTypes { get; private set; }

    /// <summary>
    /// Cache of Resource Crediting Status. This cache contains the all 
    /// ResourceCreditingStatus. The identifier of this cache is the integer Id
    /// </summary>
    public CacheItemList<ResourceCreditingStatus> ResourceCreditingStatuses { get; private set; }

    /// <summary>
    /// Cache of Price Type. This cache contains the all 
    /// PriceType. The identifier of this cache is the integer Id
    /// </summary>
    public CacheItemList<PriceType> PriceTypes { get; private set; }

    /// <summary>
    /// Cache of Price Price Type. This cache contains the all 
    /// PricePriceType. The identifier of this cache is the integer Id
    /// </summary>
    public CacheItemList<PricePriceType> PricePriceTypes { get; private set; }

    /// <summary>
    /// Cache of Price Expense Type. This cache contains the all 
    /// PriceExpenseType. The identifier of this cache is the integer Id
    /// </summary>
    public CacheItemList<PriceExpenseType> PriceExpenseTypes { get; private set; }

    /// <summary>
    /// Cache of Offices. This cache contains the all 
    /// Office. The identifier of this cache is the integer Id
    /// </summary>
    public IOfficeCacheItemList<IOffice, Office> Offices { get; private set; }

    /// <summary>
    /// Cache of Price Countable Unit. This cache contains the all 
    /// PriceCountableUnit. The identifier of this cache is the integer Id
    /// </summary>
    public CacheItemList<PriceCountableUnit> PriceCountableUnits { get; private set; }

    /// <summary>
    /// Cache of HubOpeningHours. This cache contains the all 
    /// HubOpeningHours. The identifier of this cache is the integer Id
    /// </summary>
    public CacheItemList<HubOpeningHours> HubOpeningHours { get; private set; }

    /// <summary>
    /// Cache of RoundingRuleSets. This cache contains the all 
    /// RoundingRuleSet. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<RoundingRuleSet, Model.Cache.RoundingRuleSet> RoundingRuleSets { get; private set; }

    /// <summary>
    /// Cache of WeightRoundingRules. This cache contains the all 
    /// WeightRoundingRule. The identifier of this cache is the integer RoundingRuleSETId
    /// </summary>
    public CacheItemList<WeightRoundingRule> WeightRoundingRules { get; private set; }

    /// <summary>
    /// Cache of LengthRuleSets. This cache contains the all 
    /// LengthRuleSet. The identifier of this cache is the integer Id
    /// </summary>
    public ICacheItemList<LengthRuleSet, Model.Cache.LengthRuleSet> LengthRuleSets { get; private set; }

    /// <summary>
    /// Cache of LengthRules. This cache contains the all 
    /// LengthRule. The identifier of this cache is the integer RoundingRuleSETId
    /// </summary>
    public CacheItemList<LengthRule> LengthRules { get; private set; }

    /// <summary> Cache of AccessRights. This cache contains the all
    /// AccessRight. The Id of this cache is the integer RIG_Id</summary>
    public AccessRightCacheItemList<AccessRight> AccessRights { get; private set; }

    /// <summary>
    /// Cache of OfficeReports. This cache contains the OfficeReports of the currently logged in user
    /// OfficeReport. The identifier of this cache is the integer Id
    /// </summary>
    public OfficeReportCacheItemList<OfficeReport> OfficeReports { get; private set; }

    /// <summary> Cache of Resource Lookup. This cache contains the all
    /// ResourceLookup. The identifier of this cache is the integer Id</summary>
    public ResourceLookup ResourceLookup { get; private set; }

    /// <summary>
    /// Cache of Address Format Elements. This cache contains the all 
    /// AddressFormatElement. The identifier of this cache is the integer CountryId and AddressFormatElementMetaType
    /// </summary>
    public AddressFormatElementCacheItemList<AddressFormatElement> AddressFormatElements { get; private set; }

    /// <summary> Cache of Route Route Group. This cache contains the all
    /// RouteRouteGroup. The identifier of this cache is the integer Id</summary>
    public CacheItemList<RouteRouteGroup> RouteRouteGroups { get; private set; }

    /// <summary> Cache of Route Service Type. This cache contains the all
    /// RouteServiceType. The identifier of this cache is the integer Id</summary>
    public CacheItemList<RouteServiceType> RouteServiceTypes { get; private set; }

    /// <summary> Cache of Route Status Rule. This cache contains the all
    /// RouteStatusRule. The identifier of this cache is the integer Id</summary>
    public CacheItemList<RouteStatusRule> RouteStatusRules { get; private set; }

    /// <summary> Cache of Auto Trail Rule. This cache contains the all
    /// AutoTrailRule. The identifier of this cache is the integer Id</summary>
    public CacheItemList<AutoTrailRule> AutoTrailRules { get; private set; }

    /// <summary> Cache of Order Tab. This cache contains the all
    /// OrderTab. The Id of this cache is the integer Id</summary>
    public CacheItemList<OrderTab> OrderTabs { get; private set; }

    /// <summary> Cache of Order Tab Row. This cache contains the all
    /// OrderTabRow. The Id of this cache is the integer Id</summary>
    public CacheItemList<OrderTabRow> OrderTabRows { get; private set; }

    /// <summary> Cache of Order Tab Item Setting. This cache contains the all
    /// OrderTabItemSetting. The Id of this cache is the integer Id</summary>
    public CacheItemList<OrderTabItemSetting> OrderTabItemSettings { get; private set; }

    /// <summary> Cache of Form User Control. This cache contains the all
    /// FormUserControl. The Id of this cache is the integer Id</summary>
    public CacheItemList<FormUserControl> FormUserControls { get; private set; }

    /// <summary> Cache of Package Column Control from OL1 V8.2. This cache contains the all
    /// PackageColumnControlOLD. The Id of this cache is the integer Id</summary>
    public CacheItemList<PackageColumnControlOLD> PackageColumnControlsOLD { get; private set; }

    /// <summary> Cache of Container Type. This cache contains the all
    /// ContainerType. The Id of this cache is the integer Id</summary>
    public CacheItemList<ContainerType> ContainerTypes { get; private set; }

    /// <summary> Cache of Dangerous Goods Column Control Setting. This cache contains the all
    /// DangerousGoodsColumnControlSetting. The Id of this cache is the integer Id</summary>
    public CacheItemList<DangerousGoodsColumnControlSetting> DangerousGoodsColumnControlSettings { get; private set; }

    /// <summary> Cache of Pod Column Control Setting. This cache contains the all
    /// PodColumnControlSetting. The Id of this cache is the integer Id</summary>
    public CacheItemList<PodColumnControlSetting> PodColumnControlSettings { get; private set; }

    /// <summary> Cache of Pod Editor Column Control. This cache contains the all
    /// PodEditorColumnControl. The Id of this cache is the integer Id</summary>
    public CacheItemList<PodEditorColumnControl> PodEditorColumnControls { get; private set; }

    /// <summary> Cache of Pod Editor Settings. This cache contains the all
    /// PodEditorSettings. The Id of this cache is the integer Id</summary>
    public CacheItemList<PodEditorSettings> PodEditorSettings { get; private set; }

    /// <summary> Cache of Pod Editor Column Control Setting. This cache contains the all
    /// PodEditorColumnControlSetting. The Id of this cache is the integer Id</summary>
    public CacheItemList<PodEditorColumnControlSetting> PodEditorColumnControlSettings { get; private set; }

    /// <summary> Cache of Notification Type. This cache contains the all
    /// NotificationType. The Id of this cache is the integer Id</summary>
    public CacheItemList<NotificationType> NotificationTypes { get; private set; }

    /// <summary> Cache of Price Condition. This cache contains the all
    /// PriceCondition. The Id of this cache is the integer Id</summary>
    public CacheItemList<PriceCondition> PriceConditions { get; private set; }
    #endregion
}
