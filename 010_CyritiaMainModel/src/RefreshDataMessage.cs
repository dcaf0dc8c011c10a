using Cyritia.Main.Utility;
using System;

namespace Cyritia.Main.Model;

/// <summary>
/// Change notice sent to clients so they reload one kind of master data. Serializable because it
/// travels between processes.
/// </summary>
[Serializable]
public class RefreshDataMessage : ModelBase
{
    #region Property(s)

    /// <summary>
    /// Id of the changed record of the kind named by DataType. The column prefix varies with the
    /// type, so the property has a generic name.
    /// </summary>
    public int XXX_Id { get; set; }
    public int ParentId { get; set; }
    public DataTypes DataType { get; set; }
    /// <summary>
    /// Delete means the record was removed, so clients drop it instead of reloading it.
    /// </summary>
    public bool Delete { get; set; }
    /// <summary>
    /// Shallow defaults to false in the constructor and only matters to receivers that read it.
    /// </summary>
    public bool Shallow { get; set; }

    /// <summary>
    /// The numbers are what both ends exchange, so an existing value must never be renumbered or
    /// reused. Gaps such as 16, 45, 71 to 73 and 93 have no name, and a message carrying one of
    /// them is not a defined member. When adding a member, give it a new number above 364 and leave
    /// every existing value unchanged. Names such as RuralDistrics and NotificationStatuss are kept
    /// as written, because renaming them breaks code that refers to the name and, if the value is
    /// serialized as text, it also breaks message matching.
    /// </summary>
    public enum DataTypes
    {
        /// <summary>
        /// None is the default(DataTypes) that a parameterless instance carries until DataType is
        /// set.
        /// </summary>
        None = 0,
        ServiceTypes = 1,
        Regions = 2,
        TaxRates = 3,
        BankAccounts = 4,
        PodTypes = 5,
        Currencies = 6,
        Countries = 7,
        PriceLists = 8,
        PriceZones = 9,
        GeoZones = 10,
        PriceVehicleTypes = 11,
        Statuses = 12,
        Hubs = 13,
        PriceZoneGeoZones = 14,
        OrderSettings = 15,
        PriceModes = 17,
        ResourceCreditingUnitTypes = 18,
        ResourceCreditingStatuses = 19,
        PriceTypes = 20,
        PriceExpenseTypes = 21,
        Customers = 22,
        Suppliers = 23,
        Offices = 24,
        PriceCountableUnits = 25,
        DeliveryLifeCycles = 26,
        PodTimeLimits = 27,
        WeightCalculations = 28,
        RoundingRuleSets = 29,
        LengthRuleSets = 30,
        GisProviders = 31,
        AccessRights = 32,
        OfficeReport = 33,
        Employee = 34,
        Vehicle = 35,
        Subcontractor = 36,
        AddressFormatElement = 37,
        Routes = 38,
        PricePriceTypes = 39,
        PackageSettings = 40,
        CustomerReferences = 41,
        Payers = 42,
        CustomerProjects = 43,
        ProjectNumbers = 44,
        Trails = 46,
        Products = 47,
        DeliveryOptions = 48,
        CapacityTypes = 49,
        LooseItemTypes = 50,
        OrderConsolidationTypes = 51,
        DeliveryCreateTypes = 52,
        ContainerTypes = 53,
        Containers = 54,
        PodSettings = 55,
        PodColumnControls = 56,
        CustomerOpeningHours = 57,
        NotificationPreferences = 58,
        NotificationTypes = 59,
        CustomerPriceListAccesses = 60,
        OrderReceptionRules = 61,
        PriceCollections = 62,
        PriceCollectionCalculations = 63,
        CorrectionCommentTypes = 64,
        ApplicationUsers = 65,
        DriverMessageStatuses = 66,
        ShipmentSyncStatuses = 67,
        FuelExtraGroups = 68,
        OrderAgreements = 69,
        PriceCollectionMembers = 70,
        PriceListServiceTypes = 74,
        VehicleTypes = 75,
        PriceServiceTimesServiceType = 76,
        DamageTypes = 77,
        ZoneDirectionCodes = 78,
        ResourcePricingSettings = 79,
        OfficeResourcePricings = 80,
        ResourcePriceServiceTypeFactors = 81,
        SubcontractorDeliveryOptions = 82,
        WebStyleSheets = 83,
        ShipmentChangeElement = 84,
        CustomerCostPools = 85,
        ConsignmentTypes = 86,
        CorrectionTypes = 87,
        PackageScanTypes = 88,
        AddressTypes = 89,
        AddressPositionAccuracies = 90,
        DeliveryInvoiceStatuses = 91,
        PriceAddServiceTypes = 92,
        PriceItemTypes = 94,
        ResourcePriceCopyModes = 95,
        PriceAccountingGroups = 96,
        MaterialSites = 97,
        ProductGroups = 98,
        ShipmentTypes = 99,
        FileStorageFileTypes = 100,
        AddressSettings = 101,
        MessageTypes = 102,
        Reports = 103,
        Accounts = 105,
        CustomerCategories = 106,
        CustomerStatisticalGroups = 107,
        WorkTypes = 108,
        Banks = 109,
        InvoicePeriodTypes = 110,
        SupplierBillPeriodTypes = 111,
        Holidays = 112,
        TerminalMessages = 113,

        AddressFormats = 114,
        AddressCountries = 115,
        StateWindowSettings = 116,
        StateWindowFilters = 117,
        ResourcePriceAccesses = 120,
        InternetOrderSettings = 121,
        SupplierBillIntervals = 122,
        InvoicePaymentConditions = 123,

        EconomicUnit1s = 124,
        EconomicUnit2s = 125,
        EconomicUnit3s = 126,
        EconomicUnit4s = 127,
        EconomicUnit5s = 128,
        PriceAccountingTypes = 129,
        AccountingSchemes = 130,
        AccountingProjects = 131,
        MobileDataSettingKeys = 132,
        DamageEvents = 133,
        DamageReasons = 134,
        PodEditorSettings = 135,
        PodEditorColumnControls = 136,
        VehicleTypeCapacities = 137,
        VehicleTypeDeliveryOptions = 138,
        VehicleDeliveryOptions = 139,
        VehicleCapacities = 140,
        DeliveryValidNexts = 141,
        DeliveryStatusInformations = 142,
        ExternalDataFormats = 143,
        ExternalFileExtensionTypes = 144,
        ExternalDataTransfers = 145,
        ExternalDataTransports = 146,
        VehicleInsulations = 147,
        VehicleTempMonitorings = 148,
        CostTypes = 149,
        ExternalDataTextFields = 150,
        RouteGroups = 151,
        DamageTypeEvents = 152,
        InternetOrderSearchColumnControlSettings = 153,
        InternetOrderElementActives = 154,
        InternetOrderSearchColumnControls = 155,
        InternetOrderElements = 156,
        DateIntervals = 157,
        ReportTypes = 158,
        ReportVersions = 159,
        AccountsReceivableGroups = 160,
        PriceServiceVehicleTypes = 161,
        PackageIdCalculations = 162,
        MessageGroups = 163,
        InvoiceTypes = 164,
        InvoiceInterestRates = 165,
        InvoiceTemplateSchemes = 166,
        InvoiceAdminFeeGroups = 167,
        InvoiceExportCollectionSettings = 168,
        InterCompanyCodes = 169,
        CustomerInvoiceIntervals = 170,
        ExternalDataMessageTypes = 171,
        PriceRoundingTypes = 172,
        PackageIdExtensions = 174,
        CheckDigitCalculations = 175,
        Forms = 176,
        TerminalPrintingPlaces = 178,
        SalaryAgreements = 179,
        AccountingRuleTargets = 180,
        FreeTextMessageGroups = 190,
        FreeTextMessageGroupResources = 191,
        SupplierReferences = 192,
        RouteTypes = 193,
        PriceItemSettings = 195,
        PriceItemColumnControlSettings = 196,
        PriceItemColumnControls = 197,
        UserOfficeSettings = 198,
        SupplierBillExportCollectionSettings = 199,
        OrderCheckColumnControls = 200,
        OrderCheckSettings = 201,
        OrderCheckSettingSearches = 202,
        CurrencyExtraGroups = 203,
        TripCostGroups = 204,
        RuralDistrics = 205,
        Tariffs = 206,
        PriceZoneCollections = 207,
        TripStatuses = 208,
        ZipCodeSearchOptions = 209,
        GeoZoneCollections = 210,
        TariffCollections = 211,
        ServiceLists = 212,
        RuralDistrictZipCodes = 213,
        /// <summary>
        /// Tells clients to reload the PriceZoneZipCode rows.
        /// </summary>
        PriceZoneZipCodes = 214,
        GeoZoneZipCodes = 215,
        TariffZoneCombinations = 216,
        AccountingRules = 218,
        OrderCheckColumnControlSettings = 219,
        PriceDistanceSummarisings = 220,
        PriceTimeSummarisings = 221,
        OrderCheckAutoConsolidationColumnControlSettings = 222,
        WorkingSessionBreaks = 223,
        InvoiceExports = 224,
        InvoiceAttachmentMethods = 225,
        /// <summary>
        /// Tells clients to reload query sets.
        /// </summary>
        QuerySets = 226,
        TimeFailureReasons = 228,
        ServiceTimeGroups = 229,
        ScheduleSettings = 232,
        ScheduleColumnControls = 233,
        ScheduleColumnControlSettings = 234,
        PriceServiceTimesTimeGroup = 236,
        ServiceTimeServiceType = 237,
        SupplierBillExports = 238,
        InvoiceReminderTypes = 239,
        CustomerDeliveryOptions = 240,
        PriceCollectionMemberCalculations = 242,
        DeliveryOptionPrices = 243,
        PriceAddServicePrices = 244,
        InvoiceNumberSeries = 245,
        PriceListServiceTypeProducts = 246,
        PriceWeightDimensions = 247,
        PriceCalculationPossibilities = 248,
        StateWindowColumns = 249,
        WorkingSession = 250,
        ChatGroups = 251,
        ChatGroupMembers = 252,
        DangerousGoodsColumnControls = 254,
        DangerousGoodsSettings = 255,
        MobileDeviceTypes = 256,
        MobileDataSettings = 257,
        BillAdditionTypes = 258,
        ResourceLoans = 259,
        PredefinedBillAdditions = 260,
        ExternalDataServicePoint = 261,
        ObjectScheduleBreaks = 262,
        Images = 263,
        TollAndEmissionVehicleType = 264,
        EmissionClass = 265,
        InvoicePeriods = 266,
        SupplierBillPeriods = 267,
        ExternalDataConverterFileTypes = 268,
        ConsignmentCostSplits = 269,
        PaymentImports = 270,
        PaymentImporters = 271,
        PaymentImportFormats = 272,
        DamageEventReasons = 273,
        SupplierBillSummaryExports = 274,
        PriceDiscount = 275,
        AutoDispatchCostCalculationMethods = 276,
        ObjectSchedules = 277,
        InvoiceNumberOrders = 278,
        InvoicingModes = 279,
        MasterResourceTypes = 281,
        OCRNumberTypes = 282,
        AddressChainTimeSettings = 283,
        CommissionAccountingTypes = 284,
        ActiveDevices = 285,
        FormControls = 288,
        CompactCustomers = 289,
        BillAdditionImports = 290,
        ResourcePriceLists = 291,
        ReportObjects = 298,
        BillAdditionImportFormats = 299,
        MaterialSitePriceCollectionCalculations = 300,
        SalesLedgerExportTransforms = 301,
        PackageColumnControlSettings = 302,
        PackageColumnControls = 303,
        InvoiceItems = 304,
        PaymentOccasions = 305,
        InvoiceExportMethods = 306,
        SupplierBillExportTypes = 307,
        EmployeeProgressiveTaxes = 310,
        NotificationStatuss = 311,
        Terminologies = 312,
        BinaryDataPrograms = 313,

        PodTypeSpawns = 314,
        PodTypeSpawnPackageCopyModes = 315,
        PodTypeSpawnTypes = 316,
        RoutingAttributes = 317,
        DispatchSettings = 318,
        CustomerImportSettings = 319,
        RouteOptimizerColumnControls = 320,
        RouteOptimizerSettings = 321,
        ColorTypes = 322,
        TrackAndTraceSettings = 323,
        FerryBookings = 324,
        FerryDepartures = 325,
        FerryBookingResources = 326,
        StateWindowWindows = 328,
        FerryBookingStatuses = 329,
        StateWindowPanes = 330,
        OrderServiceTypes = 331,
        OrderTabItems = 332,
        PodEditorColumnControlSettings = 333,
        TimeTypes = 334,
        GeoLocation = 335,
        ExternalDataFixedFormats = 336,
        ExternalDataFixedFormatTypes = 337,
        ResourcePositionSchedules = 338,
        CustomerExportSettings = 339,
        HomeDeliveryStatuss = 340,
        NotificationPreferenceSelections = 341,
        RouteOptimizerColumnControlSettings = 343,
        ExternalDataResponseTypes = 344,
        FileStorageTypes = 345,
        FileStorages = 346,
        SystemSettings = 347,
        NotificationReceivers = 348,
        NotificationTriggers = 349,
        ApiObjects = 350,
        /// <summary>
        /// Tells clients to reload the Query rows.
        /// </summary>
        Queries = 351,
        Fuels = 352,
        RouteDeliveryOptions = 353,
        PriceServiceTypeDeliveryOptions = 354,
        ExternalDataApiQueryTypes = 355,
        ConsignmentTypeAutoConsignmentColumnControlSettings = 356,
        DesignShipmentProperty = 357,
        DesignShipmentSetting = 358,
        PriceDimensions = 359,
        DispatchInputActions = 360,
        EmissionFactors = 361,
        PriceServiceAddServices = 362,
        SupplierBillAdditions = 363,
        RoadTollGroupings = 364,
    }

    #endregion Property(s)

    #region Constructor

    /// <summary>
    /// Parameterless constructor so a deserializer can create the object and then set its
    /// properties.
    /// </summary>
    public RefreshDataMessage()
    {
    }

    /// <summary>
    /// The parameter keeps the name OFF_Id and matches the property, so this. is needed to reach
    /// the property. A caller that passes the id by name must also use OFF_Id.
    /// </summary>
    public RefreshDataMessage(int OFF_Id, int XXX_Id, int parentId, DataTypes dataType, bool delete, bool shallow = false)
    {
        this.OFF_Id = OFF_Id;
        this.XXX_Id = XXX_Id;
        ParentId = parentId;
        DataType = dataType;
        Delete = delete;
        Shallow = shallow;
    }

    #endregion Constructor
}
