/*
 * Maps one order-settings database row onto a cache item. Each OSE_ column of a DataRow is copied
 * into the property of the same name, and the row's key, name, default flag and active flag go
 * into the inherited Id, Name, IsDefault and IsActive members. The DataRow constructor goes
 * through Load, and Load goes through LoadAsSearchResult, so every way of filling the object reads
 * the same columns in the same order. Columns read with a plain cast must exist and hold a
 * non-null value of that exact type. Columns passed to a Util helper leave null handling to that
 * helper.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache
{
    /// <summary>
    /// A flat settings record with no behaviour of its own. It only holds values and depends on
    /// CacheItemModelBase for identity (Id, OFF_Id), Name and the default and active flags. To add
    /// a setting, add the property and its assignment in LoadAsSearchResult, and make sure the
    /// query that builds the row returns the matching OSE_ column.
    /// </summary>
    public class OrderSetting : CacheItemModelBase
    {
        #region Properties :)
        /// <summary>
        /// Integer references to other records. Apart from OSE_FOS_Id, every one is loaded through
        /// Util.CheckForNullInteger, so its column may be null in the row even though the property
        /// is a plain int.
        /// </summary>
        public int OSE_FOS_Id { get; set; }
        public int OSE_PIS_Id { get; set; }
        public int OSE_PGS_Id { get; set; }
        public int OSE_POS_Id { get; set; }
        public int OSE_DGS_Id { get; set; }
        /// <summary>
        /// The FOC references come from five separate columns and are assigned separately. They are
        /// not a collection, so adding another one means adding a property, a column and an
        /// assignment.
        /// </summary>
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
        /// Non-nullable flags. Most are read with a plain (bool) cast, so a null or non-boolean
        /// value in the matching column throws when the row is loaded.
        /// </summary>
        public bool OSE_ApplyRules { get; set; }
        public bool OSE_CopyPreviousCustomerCodes { get; set; }
        public bool OSE_SaveAfterAllMajorStops { get; set; }
        public bool OSE_CopySenderReferenceDateToOrderDate { get; set; }
        public bool OSE_CopyOrderDateToAddresses { get; set; }
        public bool OSE_CopySenderDateToOrderDate { get; set; }
        public bool OSE_CopyReceiverDateToOrderDate { get; set; }
        public bool OSE_SetTimeByOpeningHours { get; set; }
        public bool OSE_SetDateByNextOpeningHours { get; set; }
        /// <summary>
        /// A plain integer count read with an (int) cast. The code puts no range on it, so zero or
        /// a negative value is stored as it stands.
        /// </summary>
        public int OSE_SetDateByNextOpeningHoursExtraDays { get; set; }
        public bool OSE_CurrentTimeEarliestAutoDispatchTime { get; set; }
        public bool OSE_SaveNewAddressesOnSave { get; set; }
        public bool OSE_SearchOnFreightBillNumber { get; set; }
        public bool OSE_SearchOnSenderReference { get; set; }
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
        public bool OSE_ResourceShowShipmentPercentage { get; set; }
        public bool OSE_ResourceShowCreditingUnitPercentage { get; set; }
        public bool OSE_ResourceShowCreditingUnitResource { get; set; }
        public bool OSE_ResourceMajorStopSecondary { get; set; }
        public bool OSE_ResourceMajorStopShipmentPercentage { get; set; }
        public bool OSE_ResourceMajorStopCreditingUnitPercentage { get; set; }
        public bool OSE_ResourceMajorStopCreditingUnitResource { get; set; }
        public bool OSE_DeleteResourceWhenCopyOrder { get; set; }
        public bool OSE_CopyResourceToCreditUnits { get; set; }
        public bool OSE_EditCustomerReference { get; set; }
        public bool OSE_EditCustomerProject { get; set; }
        public bool OSE_QuestionWhenChangingTimes { get; set; }
        public bool OSE_PropagateTimeChanges { get; set; }
        public bool OSE_LoadCustomerAsSender { get; set; }
        public bool OSE_LoadCustomerProjectAsSender { get; set; }
        public bool OSE_ApplyDefaultRegionToOrderPageFilter { get; set; }
        /// <summary>
        /// Tri-state flags. A bool? can hold "not set" as well as true or false, and each one is
        /// filled through Util.CheckForNullableBool instead of a cast. Code that reads these must
        /// handle null, not only true and false.
        /// </summary>
        public bool? OSE_ValidOrder { get; set; }
        public bool? OSE_ReadyForInvoicing { get; set; }
        public bool? OSE_NotToBeInvoiced { get; set; }
        public bool? OSE_NotToBeCredited { get; set; }
        public bool? OSE_IncludeInStatistics { get; set; }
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
        /// Unlike the nullable Keep flags above, these four Keep flags are plain bools read with
        /// direct casts. Their columns must be non-null.
        /// </summary>
        public bool OSE_KeepOrderDateWhenCopyOrder { get; set; }
        public bool OSE_KeepCustomerReference { get; set; }
        public bool OSE_KeepOrderDate { get; set; }
        public bool OSE_KeepSendersReferenceDate { get; set; }
        public bool OSE_OverrideVehicleTypeWhenChangingVehicle { get; set; }
        public bool OSE_ForceManualResourcePriceIfManualPrice { get; set; }
        public bool OSE_ShowPriceCustomerCurrency { get; set; }
        public bool OSE_WarningVehicleExceedsCapacity { get; set; }
        public bool OSE_WarningRouteExceedsCapacity { get; set; }
        public bool OSE_WarningMissingResource { get; set; }
        public bool OSE_WarningWhenAssignedIsMissingResource { get; set; }
        public bool OSE_WarningDuplicateFreightBill { get; set; }
        public bool OSE_ResourceMandatory { get; set; }
        public bool OSE_ExtraResourceMajorStop { get; set; }
        public bool OSE_TrailerMajorStop { get; set; }
        public bool OSE_LoadCustomerFromReferenceCustomer { get; set; }
        public bool OSE_PerformAutoDispathAfterCopyOrder { get; set; }
        /// <summary>
        /// Another plain integer read with an (int) cast. No bounds are checked here.
        /// </summary>
        public int OSE_ExtraResourceRowsToShow { get; set; }
        public bool OSE_ShowCustomerCodeAddressFrom { get; set; }
        public bool OSE_ShowCustomerCodeAddressTo { get; set; }
        public bool OSE_AskToSaveChangedPrice { get; set; }
        public bool OSE_AutoFreightBillNumber { get; set; }
        public bool OSE_ForceNotToBeInvoicedIfZeroPrice { get; set; }
        public bool OSE_SuggestUncheckReadyForInvoicingIfPriceItemWithoutPrice { get; set; }
        public bool OSE_SuggestUncheckInvoiceOnPriceItemWithZeroPrice { get; set; }
        public bool OSE_DataShowResult { get; set; }
        public bool OSE_DataShowContributionMargin { get; set; }
        public bool OSE_DataShowTax { get; set; }
        #endregion Properties

        #region Constructors
        /// <summary>
        /// Leaves every property at its type default: 0, false or null. Use it when the caller
        /// fills the properties itself instead of loading from a row.
        /// </summary>
        public OrderSetting() { }

        /// <summary>
        /// Fills the new instance straight from a row through Load. Any missing column or failing
        /// cast throws out of the constructor, so no instance is returned.
        /// </summary>
        public OrderSetting(DataRow dr)
        {
            Load(dr);
        }
        #endregion Constructors

        #region Methods

        /// <summary>
        /// Copies the row field by field in the order written. If an assignment throws (a column
        /// missing from the row, or a value of the wrong type or DBNull under a plain cast), the
        /// properties already assigned keep their new values and the rest keep their old ones. An
        /// instance that is being reloaded can therefore end up holding a mix of the two rows. The
        /// row must carry every column named below. A narrower search-result query would fail at
        /// the first column it lacks.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            // OFF_Id and Id are inherited members. They come first so the record's identity is set
            // before any of the settings columns are read.
            OFF_Id = (int)dr["OFF_Id"];
            Id = (int)dr["OSE_Id"];
            // The only reference column here that is cast directly instead of going through
            // CheckForNullInteger, so it must be non-null.
            OSE_FOS_Id = (int)dr["OSE_FOS_Id"];
            // The reference columns from here through OSE_ADS_Id_AddressList all go through
            // CheckForNullInteger, which keeps a null in any of them from reaching an (int) cast.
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
            // From here the flags are read in blocks. Plain casts are used for required bool
            // columns, and the Util helpers for the columns that may be null.
            OSE_ApplyRules = (bool)dr["OSE_ApplyRules"];
            OSE_CopyPreviousCustomerCodes = (bool)dr["OSE_CopyPreviousCustomerCodes"];
            OSE_SaveAfterAllMajorStops = (bool)dr["OSE_SaveAfterAllMajorStops"];
            OSE_CopySenderReferenceDateToOrderDate = (bool)dr["OSE_CopySenderReferenceDateToOrderDate"];
            OSE_CopyOrderDateToAddresses = (bool)dr["OSE_CopyOrderDateToAddresses"];
            OSE_CopySenderDateToOrderDate = (bool)dr["OSE_CopySenderDateToOrderDate"];
            OSE_CopyReceiverDateToOrderDate = (bool)dr["OSE_CopyReceiverDateToOrderDate"];
            OSE_SetTimeByOpeningHours = (bool)dr["OSE_SetTimeByOpeningHours"];
            OSE_SetDateByNextOpeningHours = (bool)dr["OSE_SetDateByNextOpeningHours"];
            // An (int) cast on the boxed value needs the column to hold exactly an Int32. A column
            // of another numeric type, for example a bigint read as Int64, throws
            // InvalidCastException even when the number would fit.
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
            // The only non-nullable bool here that is loaded through CheckForNullBool instead of a
            // cast. Keep the helper if this column can be null in the source row.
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
            // This block through OSE_KeepExtraId5 feeds the bool? properties through
            // CheckForNullableBool, in the same order as the declarations.
            OSE_ValidOrder = Util.CheckForNullableBool(dr["OSE_ValidOrder"]);
            OSE_ReadyForInvoicing = Util.CheckForNullableBool(dr["OSE_ReadyForInvoicing"]);
            OSE_NotToBeInvoiced = Util.CheckForNullableBool(dr["OSE_NotToBeInvoiced"]);
            OSE_NotToBeCredited = Util.CheckForNullableBool(dr["OSE_NotToBeCredited"]);
            OSE_IncludeInStatistics = Util.CheckForNullableBool(dr["OSE_IncludeInStatistics"]);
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
            // Back to plain casts for the four non-nullable Keep flags declared after the nullable
            // ones.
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
            // A direct (int) cast, so this column must be a non-null Int32.
            OSE_ExtraResourceRowsToShow = (int)dr["OSE_ExtraResourceRowsToShow"];
            // Name is inherited and read from OSE_Name with a string cast. A DBNull there throws
            // InvalidCastException, because DBNull does not convert to string.
            Name = (string)dr["OSE_Name"];
            OSE_ShowCustomerCodeAddressFrom = (bool)dr["OSE_ShowCustomerCodeAddressFrom"];
            OSE_ShowCustomerCodeAddressTo = (bool)dr["OSE_ShowCustomerCodeAddressTo"];
            OSE_AskToSaveChangedPrice = (bool)dr["OSE_AskToSaveChangedPrice"];
            OSE_AutoFreightBillNumber = (bool)dr["OSE_AutoFreightBillNumber"];
            OSE_ForceNotToBeInvoicedIfZeroPrice = (bool)dr["OSE_ForceNotToBeInvoicedIfZeroPrice"];
            OSE_SuggestUncheckReadyForInvoicingIfPriceItemWithoutPrice = (bool)dr["OSE_SuggestUncheckReadyForInvoicingIfPriceItemWithoutPrice"];
            OSE_SuggestUncheckInvoiceOnPriceItemWithZeroPrice = (bool)dr["OSE_SuggestUncheckInvoiceOnPriceItemWithZeroPrice"];
            OSE_DataShowResult = (bool)dr["OSE_DataShowResult"];
            OSE_DataShowContributionMargin = (bool)dr["OSE_DataShowContributionMargin"];
            OSE_DataShowTax = (bool)dr["OSE_DataShowTax"];
            // The inherited IsDefault and IsActive come from OSE_Default and OSE_Active. They are
            // assigned last, after all the OSE_ settings columns.
            IsDefault = (bool)dr["OSE_Default"];
            IsActive = (bool)dr["OSE_Active"];
        }

        /// <summary>
        /// Has the same effect as LoadAsSearchResult. Both names lead to the one mapping, so a
        /// change made there applies to both the constructor path and direct calls.
        /// </summary>
        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }
        #endregion Methods
    }
}
