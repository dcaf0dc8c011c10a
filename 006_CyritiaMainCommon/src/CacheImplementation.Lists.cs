/*
 * Holds the list-shaped part of the cache: one property per cached entity set, plus two operations
 * that rebuild the address-zone cache and register for refresh messages. Each list pairs an item
 * type from the imported CacheItems namespaces with a Model.Cache type, mostly one of the same
 * name. Four CacheFilter properties sit beside the price-list and POD-type lists. Every list
 * starts as default! behind a private setter, so it reads as null until CacheImplementation itself
 * assigns it. Subscribe reads Offices at the moment it runs, so the offices must already be loaded
 * for their refresh handlers to be registered.
 */
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.SelectableItems;

namespace Cyritia.Main.Common
{
    public partial class CacheImplementation : ICache
    {
        /// <summary>
        /// Swaps in a new instance from _addressZoneCacheFactory instead of clearing the current
        /// one. A caller that captured the old AddressZones reference keeps reading that old
        /// object, while code that reads the property afterwards gets the new one. Nothing is
        /// carried over from the old instance, so its contents come only from what Create builds.
        /// </summary>
        public void ResetAddressZonesCache()
        {
            AddressZones = _addressZoneCacheFactory.Create();
        }

        /// <summary>
        /// Registers IncomingRefreshData for RefreshData messages once for each office, keyed by
        /// that office's GUID, and hands _cacheDataSource to the message service with each
        /// registration. Only offices present when this runs are covered: an empty office list
        /// registers nothing, and an office added later gets no handler until Subscribe is called
        /// again. Whether a second call creates duplicate registrations depends on _messageService.
        /// </summary>
        public void Subscribe()
        {
            // Read once before the loop, so the subscription set is a snapshot. For example, three
            // offices returned here lead to three Subscribe calls, each with a different GUID key.
            var offices = Offices.GetAll();

            foreach (var item in offices)
            {
                // Guid.ToString() with no format argument gives the hyphenated 36-character form,
                // so each key is that exact text of OFF_Guid.
                _messageService.Subscribe(item.OFF_Guid.ToString(), Message.Server.Library.MessageType.RefreshData, IncomingRefreshData, _cacheDataSource);
            }
        }

        /// <summary>
        /// This is the only nullable member in this part and the only one with a public setter.
        /// Code outside the class can attach or remove it, so every use has to allow for null.
        /// </summary>
        public IClearRouteCache? ClearRouteCache { get; set; }

        /// <summary>
        /// This is a dedicated cache interface rather than an ICacheItemList pair. Like every list
        /// below, it is null until assigned inside the class, because default! only silences the
        /// nullable warning and does not create an object.
        /// </summary>
        public IRoutingAttributesCache RoutingAttributesCache { get; private set; } = default!;

        /// <summary>
        /// Every ICacheItemList here takes two type arguments: first the item type resolved through
        /// the using directives, then the Model.Cache type. The private setter means only
        /// CacheImplementation can replace the list object itself; callers work with its contents
        /// through ICacheItemList.
        /// </summary>
        public ICacheItemList<Account, Model.Cache.Account> Accounts { get; private set; } = default!;

        public ICacheItemList<Customer, Model.Cache.Customer> Customers { get; private set; } = default!;

        /// <summary>
        /// The property has the same name as its item type. Inside this class, C# resolves
        /// CustomerOpeningHours by context: as the type where a type is expected, and as this
        /// property in expressions.
        /// </summary>
        public ICacheItemList<CustomerOpeningHours, Model.Cache.CustomerOpeningHours> CustomerOpeningHours { get; private set; } = default!;

        public ICacheItemList<CustomerPriceListAccess, Model.Cache.CustomerPriceListAccess> CustomerPriceListAccesses { get; private set; } = default!;

        public ICacheItemList<CustomerProject, Model.Cache.CustomerProject> CustomerProjects { get; private set; } = default!;

        public ICacheItemList<CustomerReference, Model.Cache.CustomerReference> CustomerReferences { get; private set; } = default!;

        public ICacheItemList<ProjectNumber, Model.Cache.ProjectNumber> ProjectNumbers { get; private set; } = default!;

        public ICacheItemList<NotificationPreference, Model.Cache.NotificationPreference> NotificationPreferences { get; private set; } = default!;

        public ICacheItemList<ObjectSchedule, Model.Cache.ObjectSchedule> ObjectSchedules { get; private set; } = default!;

        public ICacheItemList<ObjectScheduleBreak, Model.Cache.ObjectScheduleBreak> ObjectScheduleBreaks { get; private set; } = default!;

        public ICacheItemList<Route, Model.Cache.Route> Routes { get; private set; } = default!;

        public ICacheItemList<Vehicle, Model.Cache.Vehicle> Vehicles { get; private set; } = default!;

        public ICacheItemList<Employee, Model.Cache.Employee> Employees { get; private set; } = default!;

        public ICacheItemList<Subcontractor, Model.Cache.Subcontractor> Subcontractors { get; private set; } = default!;

        /// <summary>
        /// The first type argument is the interface ISelectableHub instead of a type named after
        /// the entity, while the Model.Cache side stays Model.Cache.Hub. Code reading hubs
        /// therefore sees them through that interface.
        /// </summary>
        public ICacheItemList<ISelectableHub, Model.Cache.Hub> Hubs { get; private set; } = default!;

        public ICacheItemList<Container, Model.Cache.Container> Containers { get; private set; } = default!;

        public ICacheItemList<InvoiceNumberOrder, Model.Cache.InvoiceNumberOrder> InvoiceNumberOrders { get; private set; } = default!;

        public ICacheItemList<InvoicingMode, Model.Cache.InvoicingMode> InvoicingModes { get; private set; } = default!;

        public ICacheItemList<MasterResourceType, Model.Cache.MasterResourceType> MasterResourceTypes { get; private set; } = default!;

        public ICacheItemList<OCRNumberType, Model.Cache.OCRNumberType> OCRNumberTypes { get; private set; } = default!;

        public ICacheItemList<AddressChainTimeSetting, Model.Cache.AddressChainTimeSetting> AddressChainTimeSettings { get; private set; } = default!;

        public ICacheItemList<CommissionAccountingType, Model.Cache.CommissionAccountingType> CommissionAccountingTypes { get; private set; } = default!;

        public ICacheItemList<ActiveDevice, Model.Cache.ActiveDevice> ActiveDevices { get; private set; } = default!;

        public ICacheItemList<OrderSetting, Model.Cache.OrderSetting> OrderSettings { get; private set; } = default!;

        public ICacheItemList<FormControl, Model.Cache.FormControl> FormControls { get; private set; } = default!;

        public ICacheItemList<PodSetting, Model.Cache.PodSetting> PodSettings { get; private set; } = default!;

        public ICacheItemList<BillAdditionImport, Model.Cache.BillAdditionImport> BillAdditionImports { get; private set; } = default!;

        public ICacheItemList<PodColumnControl, Model.Cache.PodColumnControl> PodColumnControls { get; private set; } = default!;

        public ICacheItemList<Report, Model.Cache.Report> Reports { get; private set; } = default!;

        public ICacheItemList<PriceItemSetting, Model.Cache.PriceItemSetting> PriceItemSettings { get; private set; } = default!;

        public ICacheItemList<PriceItemColumnControl, Model.Cache.PriceItemColumnControl> PriceItemColumnControls { get; private set; } = default!;

        public ICacheItemList<PackageSetting, Model.Cache.PackageSetting> PackageSettings { get; private set; } = default!;

        public ICacheItemList<DangerousGoodsSetting, Model.Cache.DangerousGoodsSetting> DangerousGoodsSettings { get; private set; } = default!;

        public ICacheItemList<DangerousGoodsColumnControl, Model.Cache.DangerousGoodsColumnControl> DangerousGoodsColumnControls { get; private set; } = default!;

        public ICacheItemList<Region, Model.Cache.Region> Regions { get; private set; } = default!;

        /// <summary>
        /// The property name does not match its item type: PriceServiceType items live under
        /// ServiceTypes, not PriceServiceTypes.
        /// </summary>
        public ICacheItemList<PriceServiceType, Model.Cache.PriceServiceType> ServiceTypes { get; private set; } = default!;

        public ICacheItemList<ApplicationUser, Model.Cache.ApplicationUser> ApplicationUsers { get; private set; } = default!;

        public ICacheItemList<Trail, Model.Cache.Trail> Trails { get; private set; } = default!;

        public ICacheItemList<Payer, Model.Cache.Payer> Payers { get; private set; } = default!;

        public ICacheItemList<DeliveryOption, Model.Cache.DeliveryOption> DeliveryOptions { get; private set; } = default!;

        public ICacheItemList<QuerySet, Model.Cache.QuerySet> QuerySets { get; private set; } = default!;

        public ICacheItemList<Query, Model.Cache.Query> Queries { get; private set; } = default!;

        public ICacheItemList<AccountingProject, Model.Cache.AccountingProject> AccountingProjects { get; private set; } = default!;

        public ICacheItemList<DamageReason, Model.Cache.DamageReason> DamageReasons { get; private set; } = default!;

        public ICacheItemList<DamageTypeEvent, Model.Cache.DamageTypeEvent> DamageTypeEvents { get; private set; } = default!;

        public ICacheItemList<DamageEvent, Model.Cache.DamageEvent> DamageEvents { get; private set; } = default!;

        public ICacheItemList<DamageType, Model.Cache.DamageType> DamageTypes { get; private set; } = default!;

        public ICacheItemList<Holiday, Model.Cache.Holiday> Holidays { get; private set; } = default!;

        /// <summary>
        /// The property is cased GisProviders, while both of its type arguments are spelled
        /// GISProvider.
        /// </summary>
        public ICacheItemList<GISProvider, Model.Cache.GISProvider> GisProviders { get; private set; } = default!;

        public ICacheItemList<RouteGroup, Model.Cache.RouteGroup> RouteGroups { get; private set; } = default!;

        public ICacheItemList<PriceVehicleType, Model.Cache.PriceVehicleType> PriceVehicleTypes { get; private set; } = default!;

        public ICacheItemList<Country, Model.Cache.Country> Countries { get; private set; } = default!;

        public ICacheItemList<ServiceList, Model.Cache.ServiceList> ServiceLists { get; private set; } = default!;

        /// <summary>
        /// This is the full PriceLists list. The two CacheFilter properties that follow are
        /// declared over the same PriceList/Model.Cache.PriceList pair.
        /// </summary>
        public ICacheItemList<PriceList, Model.Cache.PriceList> PriceLists { get; private set; } = default!;

        /// <summary>
        /// This is typed as the concrete CacheFilter class rather than ICacheItemList, so callers
        /// depend on that class's members. It is null until assigned inside CacheImplementation,
        /// the same as the plain lists.
        /// </summary>
        public CacheFilter<PriceList, Model.Cache.PriceList> CustomerPriceLists { get; private set; } = default!;

        /// <summary>
        /// This is a second CacheFilter over the same PriceList pair. It is a separate property
        /// from CustomerPriceLists, so each one has to be assigned on its own.
        /// </summary>
        public CacheFilter<PriceList, Model.Cache.PriceList> ResourcePriceLists { get; private set; } = default!;

        public ICacheItemList<PodType, Model.Cache.PodType> PodTypes { get; private set; } = default!;

        /// <summary>
        /// SubPodTypes and MainPodTypes are CacheFilter properties over the same PodType pair as
        /// PodTypes. Like the price-list filters, each is a separate property assigned inside the
        /// class.
        /// </summary>
        public CacheFilter<PodType, Model.Cache.PodType> SubPodTypes { get; private set; } = default!;

        public CacheFilter<PodType, Model.Cache.PodType> MainPodTypes { get; private set; } = default!;

        public ICacheItemList<PriceCollectionCalculation, Model.Cache.PriceCollectionCalculation> PriceCollectionCalculations { get; private set; } = default!;

        public ICacheItemList<Currency, Model.Cache.Currency> Currencies { get; private set; } = default!;

        public ICacheItemList<PriceZone, Model.Cache.PriceZone> PriceZones { get; private set; } = default!;

        public ICacheItemList<DeliveryInvoiceStatus, Model.Cache.DeliveryInvoiceStatus> DeliveryInvoiceStatuses { get; private set; } = default!;

        public ICacheItemList<DeliveryCreateType, Model.Cache.DeliveryCreateType> DeliveryCreateTypes { get; private set; } = default!;

        public ICacheItemList<CapacityType, Model.Cache.CapacityType> CapacityTypes { get; private set; } = default!;

        public ICacheItemList<LooseItemType, Model.Cache.LooseItemType> LooseItemTypes { get; private set; } = default!;

        public ICacheItemList<BankAccount, Model.Cache.BankAccount> BankAccounts { get; private set; } = default!;

        public ICacheItemList<TaxRate, Model.Cache.TaxRate> TaxRates { get; private set; } = default!;

        public ICacheItemList<CorrectionCommentType, Model.Cache.CorrectionCommentType> CorrectionCommentTypes { get; private set; } = default!;

        public ICacheItemList<Product, Model.Cache.Product> Products { get; private set; } = default!;

        public ICacheItemList<GeoZone, Model.Cache.GeoZone> GeoZones { get; private set; } = default!;

        public ICacheItemList<FileStorageFileType, Model.Cache.FileStorageFileType> FileStorageFileTypes { get; private set; } = default!;

        public ICacheItemList<PriceCollection, Model.Cache.PriceCollection> PriceCollections { get; private set; } = default!;

        public ICacheItemList<OrderConsolidationType, Model.Cache.OrderConsolidationType> OrderConsolidationTypes { get; private set; } = default!;

        public ICacheItemList<PriceZoneGeoZone, Model.Cache.PriceZoneGeoZone> PriceZoneGeoZones { get; private set; } = default!;

        public ICacheItemList<PriceListServiceType, Model.Cache.PriceListServiceType> PriceListServiceTypes { get; private set; } = default!;

        public ICacheItemList<CustomerDeliveryOption, Model.Cache.CustomerDeliveryOption> CustomerDeliveryOptions { get; private set; } = default!;

        public ICacheItemList<DriverMessageStatus, Model.Cache.DriverMessageStatus> DriverMessageStatuses { get; private set; } = default!;

        public ICacheItemList<PriceAddServiceType, Model.Cache.PriceAddServiceType> PriceAddServiceTypes { get; private set; } = default!;

        public ICacheItemList<ShipmentSyncStatus, Model.Cache.ShipmentSyncStatus> ShipmentSyncStatuses { get; private set; } = default!;

        public ICacheItemList<ShipmentType, Model.Cache.ShipmentType> ShipmentTypes { get; private set; } = default!;

        public ICacheItemList<Status, Model.Cache.Status> Statuses { get; private set; } = default!;

        public ICacheItemList<VehicleType, Model.Cache.VehicleType> VehicleTypes { get; private set; } = default!;

        public ICacheItemList<ZoneDirectionCode, Model.Cache.ZoneDirectionCode> ZoneDirectionCodes { get; private set; } = default!;

        public ICacheItemList<GeoZoneCollection, Model.Cache.GeoZoneCollection> GeoZoneCollections { get; private set; } = default!;

        public ICacheItemList<PriceZoneCollection, Model.Cache.PriceZoneCollection> PriceZoneCollections { get; private set; } = default!;

        public ICacheItemList<PodTimeLimit, Model.Cache.PodTimeLimit> PodTimeLimits { get; private set; } = default!;

        public ICacheItemList<ReportObject, Model.Cache.ReportObject> ReportObjects { get; private set; } = default!;

        /// <summary>
        /// The property shares its name with its item type, and that name is also plural-looking.
        /// Inside this class, StateWindowSettings means the type in type positions and this
        /// property in expressions.
        /// </summary>
        public ICacheItemList<StateWindowSettings, Model.Cache.StateWindowSettings> StateWindowSettings { get; private set; } = default!;

        public ICacheItemList<StateWindowFilter, Model.Cache.StateWindowFilter> StateWindowFilters { get; private set; } = default!;

        public ICacheItemList<StateWindowColumn, Model.Cache.StateWindowColumn> StateWindowColumns { get; private set; } = default!;

        public ICacheItemList<AddressPositionAccuracy, Model.Cache.AddressPositionAccuracy> AddressPositionAccuracies { get; private set; } = default!;

        public ICacheItemList<DeliveryLifeCycle, Model.Cache.DeliveryLifeCycle> DeliveryLifeCycles { get; private set; } = default!;

        public ICacheItemList<DeliveryStatusInformation, Model.Cache.DeliveryStatusInformation> DeliveryStatusInformations { get; private set; } = default!;

        public ICacheItemList<ExternalDataTransfer, Model.Cache.ExternalDataTransfer> ExternalDataTransfers { get; private set; } = default!;

        public ICacheItemList<UserOfficeSetting, Model.Cache.UserOfficeSetting> UserOfficeSettings { get; private set; } = default!;

        /// <summary>
        /// EconomicUnit1s through EconomicUnit5s are five separate properties, each with its own
        /// numbered item type. Code that treats all five levels alike has to touch each of them.
        /// </summary>
        public ICacheItemList<EconomicUnit1, Model.Cache.EconomicUnit1> EconomicUnit1s { get; private set; } = default!;

        public ICacheItemList<EconomicUnit2, Model.Cache.EconomicUnit2> EconomicUnit2s { get; private set; } = default!;

        public ICacheItemList<EconomicUnit3, Model.Cache.EconomicUnit3> EconomicUnit3s { get; private set; } = default!;

        public ICacheItemList<EconomicUnit4, Model.Cache.EconomicUnit4> EconomicUnit4s { get; private set; } = default!;

        public ICacheItemList<EconomicUnit5, Model.Cache.EconomicUnit5> EconomicUnit5s { get; private set; } = default!;

        public ICacheItemList<Form, Model.Cache.Form> Forms { get; private set; } = default!;

        public ICacheItemList<Bank, Model.Cache.Bank> Banks { get; private set; } = default!;

        public ICacheItemList<CustomerCategory, Model.Cache.CustomerCategory> CustomerCategories { get; private set; } = default!;

        public ICacheItemList<InterCompanyCode, Model.Cache.InterCompanyCode> InterCompanyCodes { get; private set; } = default!;

        public ICacheItemList<MessageGroup, Model.Cache.MessageGroup> MessageGroups { get; private set; } = default!;

        public ICacheItemList<CustomerCostPool, Model.Cache.CustomerCostPool> CustomerCostPools { get; private set; } = default!;

        public ICacheItemList<CustomerStatisticalGroup, Model.Cache.CustomerStatisticalGroup> CustomerStatisticalGroups { get; private set; } = default!;

        public ICacheItemList<WeightCalculation, Model.Cache.WeightCalculation> WeightCalculations { get; private set; } = default!;

        public ICacheItemList<ServiceTimeGroup, Model.Cache.ServiceTimeGroup> ServiceTimeGroups { get; private set; } = default!;

        public ICacheItemList<PackageIdCalculation, Model.Cache.PackageIdCalculation> PackageIdCalculations { get; private set; } = default!;

        public ICacheItemList<PackageIdExtension, Model.Cache.PackageIdExtension> PackageIdExtensions { get; private set; } = default!;

        public ICacheItemList<FuelExtraGroup, Model.Cache.FuelExtraGroup> FuelExtraGroups { get; private set; } = default!;

        public ICacheItemList<CurrencyExtraGroup, Model.Cache.CurrencyExtraGroup> CurrencyExtraGroups { get; private set; } = default!;

        public ICacheItemList<RouteType, Model.Cache.RouteType> RouteTypes { get; private set; } = default!;

        public ICacheItemList<InvoiceAdminFeeGroup, Model.Cache.InvoiceAdminFeeGroup> InvoiceAdminFeeGroups { get; private set; } = default!;

        public ICacheItemList<InvoicePaymentCondition, Model.Cache.InvoicePaymentCondition> InvoicePaymentConditions { get; private set; } = default!;

        /// <summary>
        /// A new list follows the same pattern: a private setter initialised to default!, assigned
        /// inside CacheImplementation. Until that assignment runs, reading the new property returns
        /// null even though its type is not nullable.
        /// </summary>
        public ICacheItemList<InvoiceInterestRate, Model.Cache.InvoiceInterestRate> InvoiceInterestRates { get; private set; } = default!;
    }
}
