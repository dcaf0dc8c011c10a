/*
 * Holds one order-entry settings record: a flat set of integer ids, plain and nullable flags, name
 * and description text, and three child lists. The constructor gives a new record empty text, an
 * active state and seventeen flags set to true. Load overwrites every scalar property declared in
 * the class from a DataRow whose columns are looked up by string name. It calls LoadAsSearchResult
 * first, so the five values a search list needs share one mapping with the full load. The child
 * lists are created empty, and neither load method fills them.
 */
using System.Collections.Generic;
using System.Data;
using System.Text.Json.Serialization;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Settings.OrderSettings
{
    /// <summary>
    /// Builds on ModelBase, from which it takes OFF_Id, IsDefault and IsActive; most properties are
    /// read from a column with the same name, so renaming a property or a column means changing the
    /// matching string key in Load as well.
    /// </summary>
    public class OrderEntrySetting : ModelBase
    {
        /// <summary>
        /// Record id, read by LoadAsSearchResult with a direct int cast, so a search row without a
        /// non-null integer OSE_Id throws rather than yielding 0.
        /// </summary>
        public int OSE_Id { get; set; }
        /// <summary>
        /// Read in Load with a direct cast, unlike the ids below it; a DBNull in this column makes
        /// Load throw an InvalidCastException right after LoadAsSearchResult has already
        /// overwritten its five fields.
        /// </summary>
        public int OSE_FOS_Id { get; set; }
        /// <summary>
        /// This id and the sixteen after it, through OSE_ADS_Id_AddressList, go through
        /// Util.CheckForNullInteger in Load instead of a cast.
        /// </summary>
        public int OSE_PIS_Id { get; set; }
        public int OSE_PGS_Id { get; set; }
        public int OSE_POS_Id { get; set; }
        public int OSE_DGS_Id { get; set; }
        public int OSE_FOC_Id_SelectPayerFrom { get; set; }
        public int OSE_FOC_Id_SelectPayerTo { get; set; }
        public int OSE_FOC_Id_SelectPayerOther { get; set; }
        public int OSE_FOC_Id_SelectPayerAutomatic { get; set; }
        public int OSE_FOC_Id_CopyDelivery { get; set; }
        public int OSE_PST_Id { get; set; }
        public int OSE_REG_Id { get; set; }
        public int OSE_TRA_Id { get; set; }
        public int OSE_ADS_Id_From { get; set; }
        public int OSE_ADS_Id_To { get; set; }
        public int OSE_ADS_Id_Consignor { get; set; }
        public int OSE_ADS_Id_Consignee { get; set; }
        public int OSE_ADS_Id_AddressList { get; set; }
        /// <summary>
        /// From here to OSE_ApplyDefaultRegionToOrderPageFilter the plain flags are read with
        /// direct casts, so each of their columns must hold a non-null boolean;
        /// OSE_ResourceShowDirectDispatch is the one exception.
        /// </summary>
        public bool OSE_ApplyRules { get; set; }
        public bool OSE_CopyPreviousCustomerCodes { get; set; }
        public bool OSE_SaveAfterAllMajorStops { get; set; }
        /// <summary>
        /// JsonIgnoreCondition.Never makes System.Text.Json always write and read this property,
        /// whatever ignore condition the serializer options set globally. Every property with this
        /// attribute is one the constructor sets to true, so under an option such as
        /// WhenWritingDefault a false value would otherwise be left out of the JSON, and
        /// deserializing would leave the constructor's true in place.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool OSE_CopySenderReferenceDateToOrderDate { get; set; }
        public bool OSE_CopyOrderDateToAddresses { get; set; }
        public bool OSE_CopySenderDateToOrderDate { get; set; }
        public bool OSE_CopyReceiverDateToOrderDate { get; set; }
        public bool OSE_SetTimeByOpeningHours { get; set; }
        public bool OSE_SetDateByNextOpeningHours { get; set; }
        /// <summary>
        /// Integer count paired with OSE_SetDateByNextOpeningHours; Load casts it directly, so its
        /// column needs a non-null int, and no range check is made, so zero or negative values pass
        /// through as stored.
        /// </summary>
        public int OSE_SetDateByNextOpeningHoursExtraDays { get; set; }
        /// <summary>
        /// Carries the same Never condition as OSE_CopySenderReferenceDateToOrderDate for the same
        /// reason: the constructor defaults it to true.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool OSE_CurrentTimeEarliestAutoDispatchTime { get; set; }
        public bool OSE_SaveNewAddressesOnSave { get; set; }
        public bool OSE_SearchOnFreightBillNumber { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool OSE_SearchOnSenderReference { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool OSE_SearchOnReceiverReference { get; set; }
        public bool OSE_SearchOnLoadSingleResult { get; set; }
        public bool OSE_ValidateOnCalculatedWeight { get; set; }
        public bool OSE_AddressSearch { get; set; }
        public bool OSE_AddressHistorySearch { get; set; }
        public bool OSE_AddressSkipCustomerCode { get; set; }
        public bool OSE_CalculateResourcePrices { get; set; }
        public bool OSE_ResourceShowSecondary { get; set; }
        public bool OSE_ResourceShowTrailer { get; set; }
        public bool OSE_ResourceShowDirectDispatch { get; set; }
        /// <summary>
        /// This and the other five ResourceShow and ResourceMajorStop flags that carry the
        /// attribute all default to true in the constructor, which is why each is kept in JSON even
        /// when false.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool OSE_ResourceShowShipmentPercentage { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool OSE_ResourceShowCreditingUnitPercentage { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool OSE_ResourceShowCreditingUnitResource { get; set; }
        public bool OSE_ResourceMajorStopSecondary { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool OSE_ResourceMajorStopShipmentPercentage { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool OSE_ResourceMajorStopCreditingUnitPercentage { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool OSE_ResourceMajorStopCreditingUnitResource { get; set; }
        public bool OSE_DeleteResourceWhenCopyOrder { get; set; }
        public bool OSE_CopyResourceToCreditUnits { get; set; }
        /// <summary>
        /// Defaults to true, as do OSE_EditCustomerProject and OSE_LoadCustomerAsSender, hence the
        /// Never condition on each.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool OSE_EditCustomerReference { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool OSE_EditCustomerProject { get; set; }
        public bool OSE_QuestionWhenChangingTimes { get; set; }
        public bool OSE_PropagateTimeChanges { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool OSE_LoadCustomerAsSender { get; set; }
        public bool OSE_LoadCustomerProjectAsSender { get; set; }
        public bool OSE_ApplyDefaultRegionToOrderPageFilter { get; set; }
        /// <summary>
        /// This block of thirty-four bool? settings, through OSE_KeepExtraId5, can hold null as a
        /// third state besides true and false; C# will not take a bool? directly as an if
        /// condition, so readers must test HasValue or compare with true.
        /// </summary>
        public bool? OSE_ValidOrder { get; set; }
        public bool? OSE_ReadyForInvoicing { get; set; }
        public bool? OSE_NotToBeInvoiced { get; set; }
        public bool? OSE_IncludeInStatistics { get; set; }
        public bool? OSE_NotToBeCredited { get; set; }
        public bool? OSE_HideUntilScanned { get; set; }
        public bool? OSE_ResetOrderDateOnScan { get; set; }
        public bool? OSE_ConsolidateOnInScan { get; set; }
        public bool? OSE_DoNotExpectPOD { get; set; }
        public bool? OSE_NoEDIExportToTerminal { get; set; }
        public bool? OSE_KeepReadyForInvoicing { get; set; }
        public bool? OSE_KeepValidOrder { get; set; }
        public bool? OSE_KeepNotToBeInvoiced { get; set; }
        public bool? OSE_KeepNotToBeCredited { get; set; }
        public bool? OSE_KeepIncludeInStatistics { get; set; }
        public bool? OSE_KeepHideUntilScanned { get; set; }
        public bool? OSE_KeepResetOrderDateOnScan { get; set; }
        public bool? OSE_KeepConsolidateOnInScan { get; set; }
        public bool? OSE_KeepDoNotExpectPOD { get; set; }
        public bool? OSE_KeepNoEDIExportToTerminal { get; set; }
        public bool? OSE_KeepFreigtBill { get; set; }
        public bool? OSE_KeepSendersRef { get; set; }
        public bool? OSE_KeepReceiversRef { get; set; }
        public bool? OSE_KeepSendersInfo { get; set; }
        public bool? OSE_KeepReceiversInfo { get; set; }
        public bool? OSE_KeepGoodsType { get; set; }
        public bool? OSE_KeepRegion { get; set; }
        public bool? OSE_KeepTrail { get; set; }
        public bool? OSE_KeepLooseItems { get; set; }
        public bool? OSE_KeepExtraId1 { get; set; }
        public bool? OSE_KeepExtraId2 { get; set; }
        public bool? OSE_KeepExtraId3 { get; set; }
        public bool? OSE_KeepExtraId4 { get; set; }
        public bool? OSE_KeepExtraId5 { get; set; }
        /// <summary>
        /// Back to plain flags read by direct cast; this one and OSE_KeepCustomerReference default
        /// to true in the constructor and so carry the Never condition.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool OSE_KeepOrderDateWhenCopyOrder { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool OSE_KeepCustomerReference { get; set; }
        /// <summary>
        /// Unlike OSE_KeepOrderDateWhenCopyOrder, this flag and OSE_KeepSendersReferenceDate
        /// default to false and have no Never condition.
        /// </summary>
        public bool OSE_KeepOrderDate { get; set; }
        public bool OSE_KeepSendersReferenceDate { get; set; }
        public bool OSE_OverrideVehicleTypeWhenChangingVehicle { get; set; }
        public bool OSE_ForceManualResourcePriceIfManualPrice { get; set; }
        public bool OSE_ShowPriceCustomerCurrency { get; set; }
        public bool OSE_WarningVehicleExceedsCapacity { get; set; }
        public bool OSE_WarningRouteExceedsCapacity { get; set; }
        public bool OSE_WarningMissingResource { get; set; }
        public bool OSE_WarningWhenAssignedIsMissingResource { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool OSE_WarningDuplicateFreightBill { get; set; }
        public bool OSE_ResourceMandatory { get; set; }
        public bool OSE_ExtraResourceMajorStop { get; set; }
        public bool OSE_TrailerMajorStop { get; set; }
        public bool OSE_LoadCustomerFromReferenceCustomer { get; set; }
        public bool OSE_PerformAutoDispathAfterCopyOrder { get; set; }
        public int OSE_ExtraResourceRowsToShow { get; set; }
        /// <summary>
        /// Set to an empty string by the constructor and replaced by LoadAsSearchResult; the direct
        /// string cast there throws if the column holds DBNull, so loading never puts null here.
        /// </summary>
        public string OSE_Name { get; set; }
        /// <summary>
        /// Filled only by Load, not by LoadAsSearchResult, so an object loaded as a search result
        /// keeps the constructor's empty description.
        /// </summary>
        public string OSE_Descr { get; set; }
        public bool OSE_ShowCustomerCodeAddressFrom { get; set; }
        public bool OSE_ShowCustomerCodeAddressTo { get; set; }
        public bool OSE_ShowCustomerCodeAddressList { get; set; }
        /// <summary>
        /// Last of the seventeen true-by-default flags that carry the Never condition.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool OSE_AskToSaveChangedPrice { get; set; }
        public bool OSE_AutoFreightBillNumber { get; set; }
        public bool OSE_ForceNotToBeInvoicedIfZeroPrice { get; set; }
        public bool OSE_SuggestUncheckReadyForInvoicingIfPriceItemWithoutPrice { get; set; }
        public bool OSE_SuggestUncheckInvoiceOnPriceItemWithZeroPrice { get; set; }
        public bool OSE_DataShowResult { get; set; }
        public bool OSE_DataShowContributionMargin { get; set; }
        public bool OSE_DataShowTax { get; set; }
        /// <summary>
        /// The three child lists start empty in the constructor and are never filled or cleared by
        /// Load or LoadAsSearchResult, so calling Load on an existing instance leaves whatever they
        /// already hold.
        /// </summary>
        public List<FormUserControl> FormControls { get; set; }
        public List<OrderEntrySettingsOrderTab> OrderTabs { get; set; }
        public List<OrderEntrySettingsOrderTabItem> ExcludedOrderTabItems { get; set; }
        /// <summary>
        /// Sets defaults for an object built without a row: empty text instead of null, IsActive
        /// true, seventeen flags true and empty child lists, while all other flags, ids and counts
        /// keep their type defaults of false, null or 0. Load overwrites every scalar set here, so
        /// these defaults matter for new records and for JSON deserialization, where
        /// System.Text.Json runs this constructor and properties absent from the JSON keep these
        /// values.
        /// </summary>
        public OrderEntrySetting()
        {
            OSE_Name = string.Empty;
            OSE_Descr = string.Empty;
            // IsActive comes from ModelBase; LoadAsSearchResult replaces it with the OSE_Active
            // column.
            IsActive = true;
            OSE_KeepCustomerReference = true;
            OSE_WarningDuplicateFreightBill = true;
            OSE_EditCustomerReference = true;
            OSE_EditCustomerProject = true;
            OSE_SearchOnSenderReference = true;
            OSE_SearchOnReceiverReference = true;
            OSE_KeepOrderDateWhenCopyOrder = true;
            OSE_CopySenderReferenceDateToOrderDate = true;
            OSE_AskToSaveChangedPrice = true;
            OSE_ResourceShowShipmentPercentage = true;
            OSE_ResourceShowCreditingUnitPercentage = true;
            OSE_ResourceShowCreditingUnitResource = true;
            OSE_ResourceMajorStopShipmentPercentage = true;
            OSE_ResourceMajorStopCreditingUnitPercentage = true;
            OSE_ResourceMajorStopCreditingUnitResource = true;
            OSE_CurrentTimeEarliestAutoDispatchTime = true;
            OSE_LoadCustomerAsSender = true;
            // Creating the lists here lets callers add to them without a null check, as long as
            // nothing later assigns null to the properties.
            FormControls = new List<FormUserControl>();
            OrderTabs = new List<OrderEntrySettingsOrderTab>();
            ExcludedOrderTabItems = new List<OrderEntrySettingsOrderTabItem>();
        }
        /// <summary>
        /// Reads just the id values, name, default and active state for lists where the full record
        /// is not needed. Two columns differ from their property names: OSE_Default goes to
        /// IsDefault and OSE_Active to IsActive. Each value is a direct cast, so a missing column
        /// throws ArgumentException from the DataRow indexer and a DBNull or wrongly typed value
        /// throws InvalidCastException, leaving earlier fields already assigned.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            // OFF_Id is read first, so a row lacking it fails before any field changes.
            OFF_Id = (int)dr["OFF_Id"];
            OSE_Id = (int)dr["OSE_Id"];
            OSE_Name = (string)dr["OSE_Name"];
            IsDefault = (bool)dr["OSE_Default"];
            IsActive = (bool)dr["OSE_Active"];
        }
        /// <summary>
        /// Fills every scalar property from a full row: it calls LoadAsSearchResult first, then
        /// reads the remaining columns in the order the properties are declared. The row must
        /// contain every column named here; there is no try/catch, so the first missing or badly
        /// typed column aborts the load and leaves the object partly updated, with earlier fields
        /// new and later ones as they were.
        /// </summary>
        public void Load(DataRow dr)
        {
            // Must stay first: it sets OSE_Id, OSE_Name and the inherited fields, none of which
            // the rest of Load reads again.
            LoadAsSearchResult(dr);
            OSE_FOS_Id = (int)dr["OSE_FOS_Id"];
            // Example: a DBNull in OSE_PIS_Id is passed to the helper instead of being cast,
            // whereas the same value in OSE_FOS_Id just above throws.
            OSE_PIS_Id = Util.CheckForNullInteger(dr["OSE_PIS_Id"]);
            OSE_PGS_Id = Util.CheckForNullInteger(dr["OSE_PGS_Id"]);
            OSE_POS_Id = Util.CheckForNullInteger(dr["OSE_POS_Id"]);
            OSE_DGS_Id = Util.CheckForNullInteger(dr["OSE_DGS_Id"]);
            OSE_FOC_Id_SelectPayerFrom = Util.CheckForNullInteger(dr["OSE_FOC_Id_SelectPayerFrom"]);
            OSE_FOC_Id_SelectPayerTo = Util.CheckForNullInteger(dr["OSE_FOC_Id_SelectPayerTo"]);
            OSE_FOC_Id_SelectPayerOther = Util.CheckForNullInteger(dr["OSE_FOC_Id_SelectPayerOther"]);
            OSE_FOC_Id_SelectPayerAutomatic = Util.CheckForNullInteger(dr["OSE_FOC_Id_SelectPayerAutomatic"]);
            OSE_FOC_Id_CopyDelivery = Util.CheckForNullInteger(dr["OSE_FOC_Id_CopyDelivery"]);
            OSE_PST_Id = Util.CheckForNullInteger(dr["OSE_PST_Id"]);
            OSE_REG_Id = Util.CheckForNullInteger(dr["OSE_REG_Id"]);
            OSE_TRA_Id = Util.CheckForNullInteger(dr["OSE_TRA_Id"]);
            OSE_ADS_Id_From = Util.CheckForNullInteger(dr["OSE_ADS_Id_From"]);
            OSE_ADS_Id_To = Util.CheckForNullInteger(dr["OSE_ADS_Id_To"]);
            OSE_ADS_Id_Consignor = Util.CheckForNullInteger(dr["OSE_ADS_Id_Consignor"]);
            OSE_ADS_Id_Consignee = Util.CheckForNullInteger(dr["OSE_ADS_Id_Consignee"]);
            OSE_ADS_Id_AddressList = Util.CheckForNullInteger(dr["OSE_ADS_Id_AddressList"]);
            // Direct casts from here require each of these columns to hold a non-null boolean; a
            // DBNull in any of them throws.
            OSE_ApplyRules = (bool)dr["OSE_ApplyRules"];
            OSE_CopyPreviousCustomerCodes = (bool)dr["OSE_CopyPreviousCustomerCodes"];
            OSE_SaveAfterAllMajorStops = (bool)dr["OSE_SaveAfterAllMajorStops"];
            OSE_CopySenderReferenceDateToOrderDate = (bool)dr["OSE_CopySenderReferenceDateToOrderDate"];
            OSE_CopyOrderDateToAddresses = (bool)dr["OSE_CopyOrderDateToAddresses"];
            OSE_CopySenderDateToOrderDate = (bool)dr["OSE_CopySenderDateToOrderDate"];
            OSE_CopyReceiverDateToOrderDate = (bool)dr["OSE_CopyReceiverDateToOrderDate"];
            OSE_SetTimeByOpeningHours = (bool)dr["OSE_SetTimeByOpeningHours"];
            OSE_SetDateByNextOpeningHours = (bool)dr["OSE_SetDateByNextOpeningHours"];
            OSE_SetDateByNextOpeningHoursExtraDays = (int)dr["OSE_SetDateByNextOpeningHoursExtraDays"];
            OSE_CurrentTimeEarliestAutoDispatchTime = (bool)dr["OSE_CurrentTimeEarliestAutoDispatchTime"];
            OSE_SaveNewAddressesOnSave = (bool)dr["OSE_SaveNewAddressesOnSave"];
            OSE_SearchOnFreightBillNumber = (bool)dr["OSE_SearchOnFreightBillNumber"];
            OSE_SearchOnSenderReference = (bool)dr["OSE_SearchOnSenderReference"];
            OSE_SearchOnReceiverReference = (bool)dr["OSE_SearchOnReceiverReference"];
            OSE_SearchOnLoadSingleResult = (bool)dr["OSE_SearchOnLoadSingleResult"];
            OSE_ValidateOnCalculatedWeight = (bool)dr["OSE_ValidateOnCalculatedWeight"];
            OSE_AddressSearch = (bool)dr["OSE_AddressSearch"];
            OSE_AddressHistorySearch = (bool)dr["OSE_AddressHistorySearch"];
            OSE_AddressSkipCustomerCode = (bool)dr["OSE_AddressSkipCustomerCode"];
            OSE_CalculateResourcePrices = (bool)dr["OSE_CalculateResourcePrices"];
            OSE_ResourceShowSecondary = (bool)dr["OSE_ResourceShowSecondary"];
            OSE_ResourceShowTrailer = (bool)dr["OSE_ResourceShowTrailer"];
            // The only plain flag here read through a helper, Util.CheckForNullBool, so a DBNull
            // in this column goes to that helper instead of the cast its neighbours use.
            OSE_ResourceShowDirectDispatch = Util.CheckForNullBool(dr["OSE_ResourceShowDirectDispatch"]);
            OSE_ResourceShowShipmentPercentage = (bool)dr["OSE_ResourceShowShipmentPercentage"];
            OSE_ResourceShowCreditingUnitPercentage = (bool)dr["OSE_ResourceShowCreditingUnitPercentage"];
            OSE_ResourceShowCreditingUnitResource = (bool)dr["OSE_ResourceShowCreditingUnitResource"];
            OSE_ResourceMajorStopSecondary = (bool)dr["OSE_ResourceMajorStopSecondary"];
            OSE_ResourceMajorStopShipmentPercentage = (bool)dr["OSE_ResourceMajorStopShipmentPercentage"];
            OSE_ResourceMajorStopCreditingUnitPercentage = (bool)dr["OSE_ResourceMajorStopCreditingUnitPercentage"];
            OSE_ResourceMajorStopCreditingUnitResource = (bool)dr["OSE_ResourceMajorStopCreditingUnitResource"];
            OSE_DeleteResourceWhenCopyOrder = (bool)dr["OSE_DeleteResourceWhenCopyOrder"];
            OSE_CopyResourceToCreditUnits = (bool)dr["OSE_CopyResourceToCreditUnits"];
            OSE_EditCustomerReference = (bool)dr["OSE_EditCustomerReference"];
            OSE_EditCustomerProject = (bool)dr["OSE_EditCustomerProject"];
            OSE_QuestionWhenChangingTimes = (bool)dr["OSE_QuestionWhenChangingTimes"];
            OSE_PropagateTimeChanges = (bool)dr["OSE_PropagateTimeChanges"];
            OSE_LoadCustomerAsSender = (bool)dr["OSE_LoadCustomerAsSender"];
            OSE_LoadCustomerProjectAsSender = (bool)dr["OSE_LoadCustomerProjectAsSender"];
            OSE_ApplyDefaultRegionToOrderPageFilter = (bool)dr["OSE_ApplyDefaultRegionToOrderPageFilter"];
            // The nullable settings use Util.CheckForNullableBool rather than a cast, since
            // unboxing DBNull.Value to bool? with a direct cast throws InvalidCastException.
            OSE_ValidOrder = Util.CheckForNullableBool(dr["OSE_ValidOrder"]);
            OSE_ReadyForInvoicing = Util.CheckForNullableBool(dr["OSE_ReadyForInvoicing"]);
            OSE_NotToBeInvoiced = Util.CheckForNullableBool(dr["OSE_NotToBeInvoiced"]);
            OSE_IncludeInStatistics = Util.CheckForNullableBool(dr["OSE_IncludeInStatistics"]);
            OSE_NotToBeCredited = Util.CheckForNullableBool(dr["OSE_NotToBeCredited"]);
            OSE_HideUntilScanned = Util.CheckForNullableBool(dr["OSE_HideUntilScanned"]);
            OSE_ResetOrderDateOnScan = Util.CheckForNullableBool(dr["OSE_ResetOrderDateOnScan"]);
            OSE_ConsolidateOnInScan = Util.CheckForNullableBool(dr["OSE_ConsolidateOnInScan"]);
            OSE_DoNotExpectPOD = Util.CheckForNullableBool(dr["OSE_DoNotExpectPOD"]);
            OSE_NoEDIExportToTerminal = Util.CheckForNullableBool(dr["OSE_NoEDIExportToTerminal"]);
            OSE_KeepReadyForInvoicing = Util.CheckForNullableBool(dr["OSE_KeepReadyForInvoicing"]);
            OSE_KeepValidOrder = Util.CheckForNullableBool(dr["OSE_KeepValidOrder"]);
            OSE_KeepNotToBeInvoiced = Util.CheckForNullableBool(dr["OSE_KeepNotToBeInvoiced"]);
            OSE_KeepNotToBeCredited = Util.CheckForNullableBool(dr["OSE_KeepNotToBeCredited"]);
            OSE_KeepIncludeInStatistics = Util.CheckForNullableBool(dr["OSE_KeepIncludeInStatistics"]);
            OSE_KeepHideUntilScanned = Util.CheckForNullableBool(dr["OSE_KeepHideUntilScanned"]);
            OSE_KeepResetOrderDateOnScan = Util.CheckForNullableBool(dr["OSE_KeepResetOrderDateOnScan"]);
            OSE_KeepConsolidateOnInScan = Util.CheckForNullableBool(dr["OSE_KeepConsolidateOnInScan"]);
            OSE_KeepDoNotExpectPOD = Util.CheckForNullableBool(dr["OSE_KeepDoNotExpectPOD"]);
            OSE_KeepNoEDIExportToTerminal = Util.CheckForNullableBool(dr["OSE_KeepNoEDIExportToTerminal"]);
            OSE_KeepFreigtBill = Util.CheckForNullableBool(dr["OSE_KeepFreigtBill"]);
            OSE_KeepSendersRef = Util.CheckForNullableBool(dr["OSE_KeepSendersRef"]);
            OSE_KeepReceiversRef = Util.CheckForNullableBool(dr["OSE_KeepReceiversRef"]);
            OSE_KeepSendersInfo = Util.CheckForNullableBool(dr["OSE_KeepSendersInfo"]);
            OSE_KeepReceiversInfo = Util.CheckForNullableBool(dr["OSE_KeepReceiversInfo"]);
            OSE_KeepGoodsType = Util.CheckForNullableBool(dr["OSE_KeepGoodsType"]);
            OSE_KeepRegion = Util.CheckForNullableBool(dr["OSE_KeepRegion"]);
            OSE_KeepTrail = Util.CheckForNullableBool(dr["OSE_KeepTrail"]);
            OSE_KeepLooseItems = Util.CheckForNullableBool(dr["OSE_KeepLooseItems"]);
            OSE_KeepExtraId1 = Util.CheckForNullableBool(dr["OSE_KeepExtraId1"]);
            OSE_KeepExtraId2 = Util.CheckForNullableBool(dr["OSE_KeepExtraId2"]);
            OSE_KeepExtraId3 = Util.CheckForNullableBool(dr["OSE_KeepExtraId3"]);
            OSE_KeepExtraId4 = Util.CheckForNullableBool(dr["OSE_KeepExtraId4"]);
            OSE_KeepExtraId5 = Util.CheckForNullableBool(dr["OSE_KeepExtraId5"]);
            // Direct casts resume for the remaining plain flags; this is where the constructor's
            // true defaults for OSE_KeepOrderDateWhenCopyOrder and OSE_KeepCustomerReference are
            // replaced by stored values.
            OSE_KeepOrderDateWhenCopyOrder = (bool)dr["OSE_KeepOrderDateWhenCopyOrder"];
            OSE_KeepCustomerReference = (bool)dr["OSE_KeepCustomerReference"];
            OSE_KeepOrderDate = (bool)dr["OSE_KeepOrderDate"];
            OSE_KeepSendersReferenceDate = (bool)dr["OSE_KeepSendersReferenceDate"];
            OSE_OverrideVehicleTypeWhenChangingVehicle = (bool)dr["OSE_OverrideVehicleTypeWhenChangingVehicle"];
            OSE_ForceManualResourcePriceIfManualPrice = (bool)dr["OSE_ForceManualResourcePriceIfManualPrice"];
            OSE_ShowPriceCustomerCurrency = (bool)dr["OSE_ShowPriceCustomerCurrency"];
            OSE_WarningVehicleExceedsCapacity = (bool)dr["OSE_WarningVehicleExceedsCapacity"];
            OSE_WarningRouteExceedsCapacity = (bool)dr["OSE_WarningRouteExceedsCapacity"];
            OSE_WarningMissingResource = (bool)dr["OSE_WarningMissingResource"];
            OSE_WarningWhenAssignedIsMissingResource = (bool)dr["OSE_WarningWhenAssignedIsMissingResource"];
            OSE_WarningDuplicateFreightBill = (bool)dr["OSE_WarningDuplicateFreightBill"];
            OSE_ResourceMandatory = (bool)dr["OSE_ResourceMandatory"];
            OSE_ExtraResourceMajorStop = (bool)dr["OSE_ExtraResourceMajorStop"];
            OSE_TrailerMajorStop = (bool)dr["OSE_TrailerMajorStop"];
            OSE_LoadCustomerFromReferenceCustomer = (bool)dr["OSE_LoadCustomerFromReferenceCustomer"];
            OSE_PerformAutoDispathAfterCopyOrder = (bool)dr["OSE_PerformAutoDispathAfterCopyOrder"];
            // Read as int with no limit, so a stored negative or very large value is kept as it
            // is.
            OSE_ExtraResourceRowsToShow = (int)dr["OSE_ExtraResourceRowsToShow"];
            // OSE_Descr is filled only here, so it is the one text field that differs between a
            // search-result load and a full load.
            OSE_Descr = (string)dr["OSE_Descr"];
            OSE_ShowCustomerCodeAddressFrom = (bool)dr["OSE_ShowCustomerCodeAddressFrom"];
            OSE_ShowCustomerCodeAddressTo = (bool)dr["OSE_ShowCustomerCodeAddressTo"];
            OSE_ShowCustomerCodeAddressList = (bool)dr["OSE_ShowCustomerCodeAddressList"];
            OSE_AskToSaveChangedPrice = (bool)dr["OSE_AskToSaveChangedPrice"];
            OSE_AutoFreightBillNumber = (bool)dr["OSE_AutoFreightBillNumber"];
            OSE_ForceNotToBeInvoicedIfZeroPrice = (bool)dr["OSE_ForceNotToBeInvoicedIfZeroPrice"];
            OSE_SuggestUncheckReadyForInvoicingIfPriceItemWithoutPrice = (bool)dr["OSE_SuggestUncheckReadyForInvoicingIfPriceItemWithoutPrice"];
            OSE_SuggestUncheckInvoiceOnPriceItemWithZeroPrice = (bool)dr["OSE_SuggestUncheckInvoiceOnPriceItemWithZeroPrice"];
            OSE_DataShowResult = (bool)dr["OSE_DataShowResult"];
            OSE_DataShowContributionMargin = (bool)dr["OSE_DataShowContributionMargin"];
            OSE_DataShowTax = (bool)dr["OSE_DataShowTax"];
        }
    }
}
