/*
 * Holds one internet-order settings record as flat properties and fills them from an ADO.NET
 * DataRow whose column names match the property names exactly. LoadAsSearchResult reads only the
 * identifying columns: OFF_Id, IOS_Id, the default flag, the name and the description. Load calls
 * it first and then reads every remaining column, so a row passed to Load must carry the full
 * column set. Most flags are unboxed directly with casts, while the nullable numbers and the
 * single tri-state flag go through Util helpers. The three child lists are not filled by either
 * load method.
 */
using System.Data;
using System.Text.Json.Serialization;
using NodaTime;
using Cyritia.Main.Utility;
using static Cyritia.Main.Utility.Util;

namespace Cyritia.Main.Model;

/// <summary>
/// Instances start with every bool false, every nullable number null and the lists empty;
/// IOS_ValidateInternetOrders is the exception and starts true. An object filled only by
/// LoadAsSearchResult keeps these defaults for everything beyond the identifying columns, so
/// callers must not read the feature flags from it.
/// </summary>
public class InternetOrderSetting : ModelBase
{
    /// <summary>
    /// Read with a direct (int) unbox, so the IOS_Id column must hold a non-null Int32; a DBNull or
    /// an Int64 column value would throw InvalidCastException.
    /// </summary>
    public int IOS_Id { get; set; }
    /// <summary>
    /// Starts at 0 until Load runs, and Load sets it through CheckForNullInteger rather than a
    /// direct cast.
    /// </summary>
    public int IOS_WSS_Id { get; set; } = 0;
    /// <summary>
    /// The nullable ints here and below are read through CheckForNullableInteger, so the int? type
    /// can keep "not set" apart from an explicit 0; code that uses them needs a fallback for null.
    /// </summary>
    public int? IOS_StartupPageRefreshInterval { get; set; }
    public int? IOS_DaysAvailableForSearch { get; set; }
    /// <summary>
    /// Non-nullable like IOS_WSS_Id and read through CheckForNullInteger, so a missing image shows
    /// up here as a plain int rather than as null.
    /// </summary>
    public int IOS_IMG_Id_VehicleIcon { get; set; }
    public int? IOS_SearchResultLimit { get; set; }
    /// <summary>
    /// The three size limits are decimal? and are read through CheckForNullableDecimal, so a null
    /// limit is kept distinct from a limit of 0.
    /// </summary>
    public decimal? IOS_MaxDepth { get; set; }
    public decimal? IOS_MaxWidth { get; set; }
    public decimal? IOS_MaxHeight { get; set; }
    /// <summary>
    /// The "" initializer only covers objects that were never loaded; LoadAsSearchResult overwrites
    /// it with a direct (string) cast that needs a non-null column value.
    /// </summary>
    public string IOS_Name { get; set; } = "";
    /// <summary>
    /// Load reads this with ToString(), so a DBNull description becomes String.Empty instead of
    /// throwing, which matches this initializer.
    /// </summary>
    public string IOS_Descr { get; set; } = string.Empty;
    public string IOS_WelcomeText { get; set; } = string.Empty;
    /// <summary>
    /// Unlike the description, Load reads this and IOS_WelcomeText with (string) casts, so both
    /// columns must be non-null or Load throws InvalidCastException.
    /// </summary>
    public string IOS_EmailAddressOnCreation { get; set; } = string.Empty;
    public bool IOS_OfficeNotificationOnCreation { get; set; }
    public bool IOS_ShowInvoicePaymentStatus { get; set; }
    public bool IOS_ShowTerminalAddresses { get; set; }
    public bool IOS_ShowResource { get; set; }
    public bool IOS_ShowSecondaryResource { get; set; }
    public bool IOS_ShowNotification { get; set; }
    public bool IOS_ShowPrices { get; set; }
    public bool IOS_ShowPriceRows { get; set; }
    public bool IOS_ShowPriceIncludingTax { get; set; }
    public bool IOS_ShowPriceIncludingFuelExtra { get; set; }
    public bool IOS_ShowPriceIncludingCurrencyExtra { get; set; }
    public bool IOS_ShowCalculatedEmissionEstimate { get; set; }
    public bool IOS_ShowEmissionForecast { get; set; }
    public bool IOS_AddAttachments { get; set; }
    public bool IOS_DisablePackageTypeEditing { get; set; }
    public bool IOS_ShowAttachments { get; set; }
    public bool IOS_ShowFreightBill { get; set; }
    public bool IOS_ShowPackageLabel { get; set; }
    public bool IOS_EnableDownloadReports { get; set; }
    /// <summary>
    /// The only nullable flag in the class. It is read through CheckForNullableBool, so readers
    /// must handle three states (true, false, null) and not treat null as false by accident.
    /// </summary>
    public bool? IOS_ShowTimes { get; set; }
    public bool IOS_ConvertToUpperCase { get; set; }
    public bool IOS_ShowRouteSuggestions { get; set; }
    public bool IOS_ShowShipmentAddresses { get; set; }
    public bool IOS_ShowPackageDimensionsInCm { get; set; }
    public bool IOS_ShowMapInPreview { get; set; }
    public bool IOS_ShowTTInformation { get; set; }
    public bool IOS_ShowBlankLandingPage { get; set; }
    public bool IOS_CustomerAsSenderOnCreation { get; set; }
    public bool IOS_MainPriceCheckOnCreation { get; set; }
    public bool IOS_GeneratePackageId { get; set; }
    public bool IOS_GenerateFreightBillNumber { get; set; }
    public bool IOS_CreatePackages { get; set; }
    public bool IOS_CreatePackageRow { get; set; }
    public bool IOS_RequirePriceItem { get; set; }
    public bool IOS_CreateCustomerGenerateNumber { get; set; }
    public bool IOS_CreateCustomerCopyNumberToCode { get; set; }
    public bool IOS_AllowOrder { get; set; }
    public bool IOS_AllowAssignResource { get; set; }
    public bool IOS_AllowCalculatePrice { get; set; }
    public bool IOS_AllowMultiOrder { get; set; }
    public bool IOS_AllowSearch { get; set; }
    public bool IOS_AllowAddresses { get; set; }
    public bool IOS_AllowChangeOrder { get; set; }
    public bool IOS_AllowInvoices { get; set; }
    public bool IOS_AllowPOD { get; set; }
    public bool IOS_AllowMap { get; set; }
    public bool IOS_AllowSettings { get; set; }
    public bool IOS_AllowUsers { get; set; }
    public bool IOS_AllowArrivingDeparting { get; set; }
    public bool IOS_ResourceAllowOrder { get; set; }
    public bool IOS_ResourceAllowAssignOnOrderCreate { get; set; }
    public bool IOS_ResourceAllowAssignPriceItem { get; set; }
    public bool IOS_ResourceAllowChangeOrder { get; set; }
    public bool IOS_ResourceAllowCreateCustomer { get; set; }
    public bool IOS_ResourceAllowChangeCustomer { get; set; }
    public bool IOS_ResourceAllowPOD { get; set; }
    public bool IOS_ResourceAllowStatistics { get; set; }
    public bool IOS_ResourceAllowBills { get; set; }
    public bool IOS_ResourceAllowChangeStatus { get; set; }
    public bool IOS_ResourceAllowShipmentCheck { get; set; }
    public bool IOS_ResourceShowDeliveredBeforeToday { get; set; }
    public bool IOS_ResourceAllowShipmentDoNotCredit { get; set; }
    public bool IOS_ResourceAllowChangeMessage { get; set; }
    public bool IOS_ResourceAllowMap { get; set; }
    public bool IOS_ResourceAllowSearch { get; set; }
    public bool IOS_ResourceAllowVehicle { get; set; }
    public bool IOS_ResourceAllowEmployee { get; set; }
    public bool IOS_ResourceAllowSearchAll { get; set; }
    public bool IOS_ResourceAllowShowLog { get; set; }
    public bool IOS_ResourceAllowShowUnconfirmed { get; set; }
    public bool IOS_ResourceShowUnassignedShipments { get; set; }
    public bool IOS_ResourceShowOrderInfo { get; set; }
    public bool IOS_ResourceShowCustomerInfo { get; set; }
    public bool IOS_AllowSupplierOrderPage { get; set; }
    public bool IOS_TTShowMap { get; set; }
    public bool IOS_TTShowScanningPosition { get; set; }
    public bool IOS_TTShowPackages { get; set; }
    public bool IOS_TTShowWeight { get; set; }
    public bool IOS_TTShowVolume { get; set; }
    public bool IOS_TTShowETA { get; set; }
    public bool IOS_TTShowAutomaticETA { get; set; }
    public bool IOS_TTShowResource { get; set; }
    public bool IOS_TTShowTrackingLog { get; set; }
    public bool IOS_TTShowLogoInsteadOfSender { get; set; }
    public bool IOS_TTShowPodSignature { get; set; }
    public bool IOS_TTEnableCollapseMode { get; set; }
    public bool IOS_TTHideReceiver { get; set; }
    public bool IOS_TTShowNumberOfStops { get; set; }
    public bool IOS_TTAllowSignPod { get; set; }
    public bool IOS_TTShowTime { get; set; }
    public bool IOS_TTShowLatestStatus { get; set; }
    public bool IOS_TTShowFreightBill { get; set; }
    public bool IOS_TTShowDamages { get; set; }
    public bool IOS_TTShowAddressesAfterDelivered { get; set; }
    public bool IOS_TTShowAddresses { get; set; }
    public bool IOS_TTShowAttachments { get; set; }
    /// <summary>
    /// Neither TT message string has an initializer, so both stay null on an object that was never
    /// loaded; after Load they are never null, because Load reads them with ToString(), which turns
    /// DBNull into String.Empty.
    /// </summary>
    public string IOS_TTMessage { get; set; }
    public string IOS_TTCustomInfoMessage { get; set; }
    public bool IOS_TTDeliveryIdSearch { get; set; }
    public bool IOS_TTFreightBillSearch { get; set; }
    public bool IOS_TTPackageIdSearch { get; set; }
    public bool IOS_TTSenderReferenceSearch { get; set; }
    public bool IOS_TTReceiverReferenceSearch { get; set; }
    public bool IOS_TTGuidSearch { get; set; }
    public bool IOS_TTExtraIdsSearch { get; set; }
    public bool IOS_TTIncludeUnknown { get; set; }
    public bool IOS_TTShowCombinationOrder { get; set; }
    public bool IOS_PopupFreightBill { get; set; }
    public bool IOS_PopupPackageLabel { get; set; }
    public bool IOS_ManualOrderDate { get; set; }
    public bool IOS_SendConfirmationOnOrderCreate { get; set; }
    public bool IOS_SkipOrderPreview { get; set; }
    public bool IOS_CopyCustomerToReferenceCustomer { get; set; }
    public bool IOS_CopyOrderDateToAddresses { get; set; }
    public bool IOS_EditCustomerProject { get; set; }
    public bool IOS_PriceQueryShowPriceList { get; set; }
    public bool IOS_PriceQueryShowServiceType { get; set; }
    public bool IOS_PriceQueryShowVehicleType { get; set; }
    public bool IOS_PriceQueryShowPackages { get; set; }
    public bool IOS_PriceQueryShowPackageType { get; set; }
    public bool IOS_PriceQueryShowWeight { get; set; }
    public bool IOS_PriceQueryShowVolume { get; set; }
    public bool IOS_PriceQueryShowArea { get; set; }
    public bool IOS_PriceQueryShowLoadMeter { get; set; }
    public bool IOS_PriceQueryShowExtraDimension1 { get; set; }
    public bool IOS_PriceQueryShowExtraDimension2 { get; set; }
    public bool IOS_PriceQueryShowExtraDimension3 { get; set; }
    public bool IOS_PriceQueryShowExtraDimension4 { get; set; }
    public bool IOS_PriceQueryShowExtraDimension5 { get; set; }
    public bool IOS_PriceQueryShowLength { get; set; }
    public bool IOS_PriceQueryShowWidth { get; set; }
    public bool IOS_PriceQueryShowHeight { get; set; }
    public bool IOS_PriceQueryShowDistance { get; set; }
    public bool IOS_PriceQueryShowDeliveryOptions { get; set; }
    public bool IOS_PriceQueryShowZipCode { get; set; }
    public bool IOS_PriceQueryShowCity { get; set; }
    public bool IOS_PriceQueryShowCountry { get; set; }
    /// <summary>
    /// The attribute keeps this property in the JSON even when the serializer options skip default
    /// values. Without it, a false value (the default for bool) could be left out when writing, and
    /// on reading the missing property the initializer would bring it back as true. For example,
    /// false would be written, then dropped, then read back as true.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.Never)] public bool IOS_ValidateInternetOrders { get; set; } = true;
    public bool IOS_EnableOrderChangeNotApproved { get; set; }
    public bool IOS_EnableOrderChangeApproved { get; set; }
    public bool IOS_EnableOrderChangeAssigned { get; set; }
    public bool IOS_EnableOrderChangePastAssigned { get; set; }
    public bool IOS_EnableOrderChangeReadyForInvoicing { get; set; }
    public bool IOS_EnableOrderRegisterBeforeDate { get; set; }
    public bool IOS_CopySenderDateToOrderDate { get; set; }
    public bool IOS_LockServiceDates { get; set; }
    public bool IOS_EnableQuerySets { get; set; }
    public bool IOS_EnablePreventOrder { get; set; }
    public bool IOS_EnableWebTemplates { get; set; }
    public bool IOS_AllowManualChangeOfAutomaticDimensions { get; set; }
    public bool IOS_DisallowSaveOrderWithoutPriceOnInternet { get; set; }

    /// <summary>
    /// The three child collections are created empty so they are never null on a new instance, but
    /// Load and LoadAsSearchResult never fill them. Whoever loads a setting has to populate them
    /// separately, or they stay empty.
    /// </summary>
    public List<InternetOrderSearchColumnControlSetting>
        InternetOrderSearchColumnControlSettingsIncluded { get; set; } = new();

    public List<InternetOrderElementActive> InternetOrderElementActivesIncluded { get; set; } = new();
    public List<InternetExtraMenu> InternetExtraMenus { get; set; } = new();

    /// <summary>
    /// Fills only the columns needed to list or pick a setting, so it works against a lighter query
    /// than Load. It also runs as the first step of Load, so any column added here becomes required
    /// for both queries.
    /// </summary>
    public void LoadAsSearchResult(DataRow dr)
    {
        // OFF_Id and IsDefault are not declared in this class, yet both are set from the row here.
        // OFF_Id, like IOS_Id, needs an exact non-null Int32, because unboxing does not widen or
        // narrow the value.
        OFF_Id = (int)dr["OFF_Id"];
        IOS_Id = (int)dr["IOS_Id"];
        // Convert.ToBoolean is used here instead of an unbox, so the default flag may come back as
        // a bool or as any numeric or convertible type, such as a bit or an int column. A value of
        // 1 gives true and 0 gives false; a DBNull value still throws.
        IsDefault = Convert.ToBoolean(dr["IOS_Default"]);
        // A direct (string) cast, so a NULL name throws here and stops both load methods before
        // any later column is read.
        IOS_Name = (string)dr["IOS_Name"];
        // ToString() lets a NULL description pass through as an empty string, so only the name
        // among the text columns in this method is strictly required.
        IOS_Descr = dr["IOS_Descr"].ToString();
    }

    /// <summary>
    /// Loads the full settings record: first the identifying fields through LoadAsSearchResult,
    /// then every other column by name. Each DataRow lookup throws ArgumentException if the column
    /// is missing, so the source query must return every column named here. A throw partway through
    /// leaves the object with only the fields assigned up to that point.
    /// </summary>
    public void Load(DataRow dr)
    {
        // Must come first so the identity, default flag, name and description are set; the lines
        // below only add the remaining fields and never reassign these.
        LoadAsSearchResult(dr);
        // The two non-nullable ints go through CheckForNullInteger, while the nullable ones below
        // go through CheckForNullableInteger. When adding a numeric column, choose the helper that
        // matches the property's nullability.
        IOS_WSS_Id = CheckForNullInteger(dr["IOS_WSS_Id"]);
        IOS_StartupPageRefreshInterval = CheckForNullableInteger(dr["IOS_StartupPageRefreshInterval"]);
        IOS_DaysAvailableForSearch = CheckForNullableInteger(dr["IOS_DaysAvailableForSearch"]);
        IOS_IMG_Id_VehicleIcon = CheckForNullInteger(dr["IOS_IMG_Id_VehicleIcon"]);
        IOS_SearchResultLimit = CheckForNullableInteger(dr["IOS_SearchResultLimit"]);
        // The dimension limits use the decimal helper, so the column may hold a decimal or a null
        // value, matching the decimal? properties.
        IOS_MaxDepth = CheckForNullableDecimal(dr["IOS_MaxDepth"]);
        IOS_MaxWidth = CheckForNullableDecimal(dr["IOS_MaxWidth"]);
        IOS_MaxHeight = CheckForNullableDecimal(dr["IOS_MaxHeight"]);
        // These two text columns use strict casts, unlike IOS_Descr and the TT message strings, so
        // a NULL in either throws InvalidCastException here.
        IOS_WelcomeText = (string)dr["IOS_WelcomeText"];
        IOS_EmailAddressOnCreation = (string)dr["IOS_EmailAddressOnCreation"];
        // From here on, each plain (bool) unbox needs a non-null bit column. A DBNull or an
        // integer-typed column throws, which is stricter than the Convert.ToBoolean used for the
        // default flag.
        IOS_OfficeNotificationOnCreation = (bool)dr["IOS_OfficeNotificationOnCreation"];
        IOS_ShowInvoicePaymentStatus = (bool)dr["IOS_ShowInvoicePaymentStatus"];
        IOS_ShowTerminalAddresses = (bool)dr["IOS_ShowTerminalAddresses"];
        IOS_ShowResource = (bool)dr["IOS_ShowResource"];
        IOS_ShowSecondaryResource = (bool)dr["IOS_ShowSecondaryResource"];
        IOS_ShowNotification = (bool)dr["IOS_ShowNotification"];
        IOS_ShowPrices = (bool)dr["IOS_ShowPrices"];
        IOS_ShowPriceRows = (bool)dr["IOS_ShowPriceRows"];
        IOS_ShowPriceIncludingTax = (bool)dr["IOS_ShowPriceIncludingTax"];
        IOS_ShowPriceIncludingFuelExtra = (bool)dr["IOS_ShowPriceIncludingFuelExtra"];
        IOS_ShowPriceIncludingCurrencyExtra = (bool)dr["IOS_ShowPriceIncludingCurrencyExtra"];
        IOS_ShowCalculatedEmissionEstimate = (bool)dr["IOS_ShowCalculatedEmissionEstimate"];
        IOS_ShowEmissionForecast = (bool)dr["IOS_ShowEmissionForecast"];
        IOS_AddAttachments = (bool)dr["IOS_AddAttachments"];
        IOS_DisablePackageTypeEditing = (bool)dr["IOS_DisablePackageTypeEditing"];
        IOS_ShowAttachments = (bool)dr["IOS_ShowAttachments"];
        IOS_ShowFreightBill = (bool)dr["IOS_ShowFreightBill"];
        IOS_ShowPackageLabel = (bool)dr["IOS_ShowPackageLabel"];
        IOS_EnableDownloadReports = (bool)dr["IOS_EnableDownloadReports"];
        // The one flag read through a helper, because the property is bool? and a null value here
        // must survive as null, not as false.
        IOS_ShowTimes = CheckForNullableBool(dr["IOS_ShowTimes"]);
        IOS_ConvertToUpperCase = (bool)dr["IOS_ConvertToUpperCase"];
        IOS_ShowRouteSuggestions = (bool)dr["IOS_ShowRouteSuggestions"];
        IOS_ShowShipmentAddresses = (bool)dr["IOS_ShowShipmentAddresses"];
        IOS_ShowPackageDimensionsInCm = (bool)dr["IOS_ShowPackageDimensionsInCm"];
        IOS_ShowMapInPreview = (bool)dr["IOS_ShowMapInPreview"];
        IOS_ShowTTInformation = (bool)dr["IOS_ShowTTInformation"];
        IOS_ShowBlankLandingPage = (bool)dr["IOS_ShowBlankLandingPage"];
        IOS_CustomerAsSenderOnCreation = (bool)dr["IOS_CustomerAsSenderOnCreation"];
        IOS_MainPriceCheckOnCreation = (bool)dr["IOS_MainPriceCheckOnCreation"];
        IOS_GeneratePackageId = (bool)dr["IOS_GeneratePackageId"];
        IOS_GenerateFreightBillNumber = (bool)dr["IOS_GenerateFreightBillNumber"];
        IOS_CreatePackages = (bool)dr["IOS_CreatePackages"];
        IOS_CreatePackageRow = (bool)dr["IOS_CreatePackageRow"];
        IOS_RequirePriceItem = (bool)dr["IOS_RequirePriceItem"];
        IOS_CreateCustomerGenerateNumber = (bool)dr["IOS_CreateCustomerGenerateNumber"];
        IOS_CreateCustomerCopyNumberToCode = (bool)dr["IOS_CreateCustomerCopyNumberToCode"];
        IOS_AllowOrder = (bool)dr["IOS_AllowOrder"];
        IOS_AllowAssignResource = (bool)dr["IOS_AllowAssignResource"];
        IOS_AllowCalculatePrice = (bool)dr["IOS_AllowCalculatePrice"];
        IOS_AllowMultiOrder = (bool)dr["IOS_AllowMultiOrder"];
        IOS_AllowSearch = (bool)dr["IOS_AllowSearch"];
        IOS_AllowAddresses = (bool)dr["IOS_AllowAddresses"];
        IOS_AllowChangeOrder = (bool)dr["IOS_AllowChangeOrder"];
        IOS_AllowInvoices = (bool)dr["IOS_AllowInvoices"];
        IOS_AllowPOD = (bool)dr["IOS_AllowPOD"];
        IOS_AllowMap = (bool)dr["IOS_AllowMap"];
        IOS_AllowSettings = (bool)dr["IOS_AllowSettings"];
        IOS_AllowUsers = (bool)dr["IOS_AllowUsers"];
        IOS_AllowArrivingDeparting = (bool)dr["IOS_AllowArrivingDeparting"];
        IOS_ResourceAllowOrder = (bool)dr["IOS_ResourceAllowOrder"];
        IOS_ResourceAllowAssignOnOrderCreate = (bool)dr["IOS_ResourceAllowAssignOnOrderCreate"];
        IOS_ResourceAllowAssignPriceItem = (bool)dr["IOS_ResourceAllowAssignPriceItem"];
        IOS_ResourceAllowChangeOrder = (bool)dr["IOS_ResourceAllowChangeOrder"];
        IOS_ResourceAllowCreateCustomer = (bool)dr["IOS_ResourceAllowCreateCustomer"];
        IOS_ResourceAllowChangeCustomer = (bool)dr["IOS_ResourceAllowChangeCustomer"];
        IOS_ResourceAllowPOD = (bool)dr["IOS_ResourceAllowPOD"];
        IOS_ResourceAllowStatistics = (bool)dr["IOS_ResourceAllowStatistics"];
        IOS_ResourceAllowBills = (bool)dr["IOS_ResourceAllowBills"];
        IOS_ResourceAllowChangeStatus = (bool)dr["IOS_ResourceAllowChangeStatus"];
        IOS_ResourceAllowShipmentCheck = (bool)dr["IOS_ResourceAllowShipmentCheck"];
        IOS_ResourceShowDeliveredBeforeToday = (bool)dr["IOS_ResourceShowDeliveredBeforeToday"];
        IOS_ResourceAllowShipmentDoNotCredit = (bool)dr["IOS_ResourceAllowShipmentDoNotCredit"];
        IOS_ResourceAllowChangeMessage = (bool)dr["IOS_ResourceAllowChangeMessage"];
        IOS_TTShowMap = (bool)dr["IOS_TTShowMap"];
        IOS_TTShowScanningPosition = (bool)dr["IOS_TTShowScanningPosition"];
        IOS_TTShowPackages = (bool)dr["IOS_TTShowPackages"];
        IOS_TTShowWeight = (bool)dr["IOS_TTShowWeight"];
        IOS_TTShowVolume = (bool)dr["IOS_TTShowVolume"];
        IOS_TTShowETA = (bool)dr["IOS_TTShowETA"];
        IOS_TTShowAutomaticETA = (bool)dr["IOS_TTShowAutomaticETA"];
        IOS_TTShowResource = (bool)dr["IOS_TTShowResource"];
        IOS_TTShowTrackingLog = (bool)dr["IOS_TTShowTrackingLog"];
        IOS_TTShowLogoInsteadOfSender = (bool)dr["IOS_TTShowLogoInsteadOfSender"];
        IOS_TTShowPodSignature = (bool)dr["IOS_TTShowPodSignature"];
        IOS_TTEnableCollapseMode = (bool)dr["IOS_TTEnableCollapseMode"];
        IOS_TTHideReceiver = (bool)dr["IOS_TTHideReceiver"];
        IOS_TTShowNumberOfStops = (bool)dr["IOS_TTShowNumberOfStops"];
        IOS_TTAllowSignPod = (bool)dr["IOS_TTAllowSignPod"];
        IOS_TTShowTime = (bool)dr["IOS_TTShowTime"];
        IOS_TTShowLatestStatus = (bool)dr["IOS_TTShowLatestStatus"];
        IOS_TTShowFreightBill = (bool)dr["IOS_TTShowFreightBill"];
        IOS_TTShowDamages = (bool)dr["IOS_TTShowDamages"];
        IOS_TTShowAddressesAfterDelivered = (bool)dr["IOS_TTShowAddressesAfterDelivered"];
        IOS_TTShowAddresses = (bool)dr["IOS_TTShowAddresses"];
        IOS_TTShowAttachments = (bool)dr["IOS_TTShowAttachments"];
        // ToString() turns a DBNull message into String.Empty, so after Load these two strings are
        // never null even though the properties have no initializer.
        IOS_TTMessage = dr["IOS_TTMessage"].ToString();
        IOS_TTCustomInfoMessage = dr["IOS_TTCustomInfoMessage"].ToString();
        IOS_TTDeliveryIdSearch = (bool)dr["IOS_TTDeliveryIdSearch"];
        IOS_TTFreightBillSearch = (bool)dr["IOS_TTFreightBillSearch"];
        IOS_TTPackageIdSearch = (bool)dr["IOS_TTPackageIdSearch"];
        IOS_TTSenderReferenceSearch = (bool)dr["IOS_TTSenderReferenceSearch"];
        IOS_TTReceiverReferenceSearch = (bool)dr["IOS_TTReceiverReferenceSearch"];
        IOS_TTGuidSearch = (bool)dr["IOS_TTGuidSearch"];
        IOS_TTExtraIdsSearch = (bool)dr["IOS_TTExtraIdsSearch"];
        IOS_TTIncludeUnknown = (bool)dr["IOS_TTIncludeUnknown"];
        IOS_TTShowCombinationOrder = (bool)dr["IOS_TTShowCombinationOrder"];
        // The assignments do not follow the order of the property declarations; each one reads its
        // own column on its own, so the order of these lines has no effect on the result.
        IOS_ResourceAllowMap = (bool)dr["IOS_ResourceAllowMap"];
        IOS_ResourceAllowSearch = (bool)dr["IOS_ResourceAllowSearch"];
        IOS_ResourceAllowVehicle = (bool)dr["IOS_ResourceAllowVehicle"];
        IOS_ResourceAllowEmployee = (bool)dr["IOS_ResourceAllowEmployee"];
        IOS_ResourceAllowSearchAll = (bool)dr["IOS_ResourceAllowSearchAll"];
        IOS_ResourceAllowShowLog = (bool)dr["IOS_ResourceAllowShowLog"];
        IOS_ResourceAllowShowUnconfirmed = (bool)dr["IOS_ResourceAllowShowUnconfirmed"];
        IOS_ResourceShowUnassignedShipments = (bool)dr["IOS_ResourceShowUnassignedShipments"];
        IOS_ResourceShowOrderInfo = (bool)dr["IOS_ResourceShowOrderInfo"];
        IOS_ResourceShowCustomerInfo = (bool)dr["IOS_ResourceShowCustomerInfo"];
        IOS_AllowSupplierOrderPage = (bool)dr["IOS_AllowSupplierOrderPage"];
        IOS_PopupFreightBill = (bool)dr["IOS_PopupFreightBill"];
        IOS_PopupPackageLabel = (bool)dr["IOS_PopupPackageLabel"];
        IOS_ManualOrderDate = (bool)dr["IOS_ManualOrderDate"];
        IOS_SendConfirmationOnOrderCreate = (bool)dr["IOS_SendConfirmationOnOrderCreate"];
        IOS_SkipOrderPreview = (bool)dr["IOS_SkipOrderPreview"];
        IOS_CopyCustomerToReferenceCustomer = (bool)dr["IOS_CopyCustomerToReferenceCustomer"];
        IOS_CopyOrderDateToAddresses = (bool)dr["IOS_CopyOrderDateToAddresses"];
        IOS_EditCustomerProject = (bool)dr["IOS_EditCustomerProject"];
        IOS_PriceQueryShowPriceList = (bool)dr["IOS_PriceQueryShowPriceList"];
        IOS_PriceQueryShowServiceType = (bool)dr["IOS_PriceQueryShowServiceType"];
        IOS_PriceQueryShowVehicleType = (bool)dr["IOS_PriceQueryShowVehicleType"];
        IOS_PriceQueryShowPackages = (bool)dr["IOS_PriceQueryShowPackages"];
        IOS_PriceQueryShowPackageType = (bool)dr["IOS_PriceQueryShowPackageType"];
        IOS_PriceQueryShowWeight = (bool)dr["IOS_PriceQueryShowWeight"];
        IOS_PriceQueryShowVolume = (bool)dr["IOS_PriceQueryShowVolume"];
        IOS_PriceQueryShowArea = (bool)dr["IOS_PriceQueryShowArea"];
        IOS_PriceQueryShowLoadMeter = (bool)dr["IOS_PriceQueryShowLoadMeter"];
        IOS_PriceQueryShowExtraDimension1 = (bool)dr["IOS_PriceQueryShowExtraDimension1"];
        IOS_PriceQueryShowExtraDimension2 = (bool)dr["IOS_PriceQueryShowExtraDimension2"];
        IOS_PriceQueryShowExtraDimension3 = (bool)dr["IOS_PriceQueryShowExtraDimension3"];
        IOS_PriceQueryShowExtraDimension4 = (bool)dr["IOS_PriceQueryShowExtraDimension4"];
        IOS_PriceQueryShowExtraDimension5 = (bool)dr["IOS_PriceQueryShowExtraDimension5"];
        IOS_PriceQueryShowLength = (bool)dr["IOS_PriceQueryShowLength"];
        IOS_PriceQueryShowWidth = (bool)dr["IOS_PriceQueryShowWidth"];
        IOS_PriceQueryShowHeight = (bool)dr["IOS_PriceQueryShowHeight"];
        IOS_PriceQueryShowDistance = (bool)dr["IOS_PriceQueryShowDistance"];
        IOS_PriceQueryShowDeliveryOptions = (bool)dr["IOS_PriceQueryShowDeliveryOptions"];
        IOS_PriceQueryShowZipCode = (bool)dr["IOS_PriceQueryShowZipCode"];
        IOS_PriceQueryShowCity = (bool)dr["IOS_PriceQueryShowCity"];
        IOS_PriceQueryShowCountry = (bool)dr["IOS_PriceQueryShowCountry"];
        // Load overwrites the true initializer with the column value, so the default of true only
        // holds for objects that were never loaded or were filled by LoadAsSearchResult alone.
        IOS_ValidateInternetOrders = (bool)dr["IOS_ValidateInternetOrders"];
        IOS_EnableOrderChangeNotApproved = (bool)dr["IOS_EnableOrderChangeNotApproved"];
        IOS_EnableOrderChangeApproved = (bool)dr["IOS_EnableOrderChangeApproved"];
        IOS_EnableOrderChangeAssigned = (bool)dr["IOS_EnableOrderChangeAssigned"];
        IOS_EnableOrderChangePastAssigned = (bool)dr["IOS_EnableOrderChangePastAssigned"];
        IOS_EnableOrderChangeReadyForInvoicing = (bool)dr["IOS_EnableOrderChangeReadyForInvoicing"];
        IOS_EnableOrderRegisterBeforeDate = (bool)dr["IOS_EnableOrderRegisterBeforeDate"];
        IOS_CopySenderDateToOrderDate = (bool)dr["IOS_CopySenderDateToOrderDate"];
        IOS_LockServiceDates = (bool)dr["IOS_LockServiceDates"];
        IOS_EnableQuerySets = (bool)dr["IOS_EnableQuerySets"];
        IOS_EnablePreventOrder = (bool)dr["IOS_EnablePreventOrder"];
        IOS_EnableWebTemplates = (bool)dr["IOS_EnableWebTemplates"];
        IOS_AllowManualChangeOfAutomaticDimensions = (bool)dr["IOS_AllowManualChangeOfAutomaticDimensions"];
        // The last column read; the three child lists are left as constructed, so a full Load
        // still returns them empty.
        IOS_DisallowSaveOrderWithoutPriceOnInternet = (bool)dr["IOS_DisallowSaveOrderWithoutPriceOnInternet"];
    }
}
