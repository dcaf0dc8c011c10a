/*
 * Holds one order-check configuration record and fills it from an ADO.NET DataRow.
 * LoadAsSearchResult reads only the key, owner id, name and the default/active flags; Load calls
 * it first and then reads every remaining column, so a row given to Load must carry both sets of
 * columns. OCS_Default and OCS_Active store nothing themselves and route to the inherited
 * IsDefault and IsActive, so the two names always agree. The constructor sets empty strings,
 * active = true and two empty column-setting lists; neither load method touches those lists.
 */
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Model
{
    /// <summary>
    /// A settings record with one property per column. Some columns are read with direct casts,
    /// which throw InvalidCastException on DBNull, and others go through Util helpers.
    /// </summary>
    public class OrderCheckSetting: ModelBase
    {
        /// <summary>
        /// Primary key, read in LoadAsSearchResult, so it is set by both load paths.
        /// </summary>
        public int OCS_Id { get; set; }
        /// <summary>
        /// Read in Load with a direct (int) cast, so unlike the other id columns below it must not
        /// be DBNull in the row.
        /// </summary>
        public int OCS_OCY_Id { get; set; }
        /// <summary>
        /// This id and the OSS, PST, REG and TRA ids are read through Util.CheckForNullInteger
        /// instead of a cast, so Load does not send a DBNull in these columns through an (int)
        /// cast.
        /// </summary>
        public int OCS_OCC_Id_DefaultSorting { get; set; }
        public int OCS_OSS_Id { get; set; }
        public int OCS_PST_Id { get; set; }
        public int OCS_REG_Id { get; set; }
        public int OCS_TRA_Id { get; set; }
        /// <summary>
        /// Name and description start as string.Empty, but Load reads both with a (string) cast, so
        /// a DBNull in either column throws rather than leaving the empty default.
        /// </summary>
        public string OCS_Name { get; set; }
        public string OCS_Descr { get; set; }
        public bool OCS_EditCustomerProject { get; set; }
        public bool OCS_EditProjectNumber { get; set; }
        public bool OCS_WarningMissingResource { get; set; }
        public bool OCS_WarningDuplicateFreightBill { get; set; }
        public bool OCS_FilterShipmentTypeOrderList { get; set; }
        public bool OCS_AllowCreateNewOrder { get; set; }
        public bool OCS_AutoCreatePackages { get; set; }
        public bool OCS_GenerateFreightBillNumber { get; set; }
        public bool OCS_SetTimeByOpeningHours { get; set; }
        public bool OCS_SetDateByNextOpeningHours { get; set; }
        /// <summary>
        /// Read with a direct (int) cast, so the column must hold an int; a smallint or bigint
        /// column would fail the unboxing cast even when its value fits.
        /// </summary>
        public int OCS_SetDateByNextOpeningHoursExtraDays { get; set; }
        public bool OCS_ApplyRules { get; set; }
        public bool OCS_EditCustomerReference { get; set; }
        /// <summary>
        /// These nullable flags keep three states: Util.CheckForNullableBool fills them, so a
        /// stored null can stay distinct from false instead of collapsing into it.
        /// </summary>
        public bool? OCS_ValidOrder { get; set; }
        public bool? OCS_ReadyForInvoicing { get; set; }
        public bool? OCS_NotToBeInvoiced { get; set; }
        public bool? OCS_NotToBeCredited { get; set; }
        public bool? OCS_IncludeInStatistics { get; set; }
        public bool? OCS_HideUntilScanned { get; set; }
        public bool? OCS_ResetOrderDateOnScan { get; set; }
        public bool? OCS_ConsolidateOnInScan { get; set; }
        public bool? OCS_DoNotExpectPOD { get; set; }
        public bool? OCS_NoEDIExportToTerminal { get; set; }
        /// <summary>
        /// The Keep flags are nullable like the group above and are filled through the same helper,
        /// one column each in Load.
        /// </summary>
        public bool? OCS_KeepValidOrder { get; set; }
        public bool? OCS_KeepReadyForInvoicing { get; set; }
        public bool? OCS_KeepNotToBeInvoiced { get; set; }
        public bool? OCS_KeepNotToBeCredited { get; set; }
        public bool? OCS_KeepIncludeInStatistics { get; set; }
        public bool? OCS_KeepHideUntilScanned { get; set; }
        public bool? OCS_KeepResetOrderDateOnScan { get; set; }
        public bool? OCS_KeepConsolidateOnInScan { get; set; }
        public bool? OCS_KeepDoNotExpectPOD { get; set; }
        public bool? OCS_KeepNoEDIExportToTerminal { get; set; }
        public bool? OCS_KeepFreightBill { get; set; }
        public bool? OCS_KeepSendersRef { get; set; }
        public bool? OCS_KeepReceiversRef { get; set; }
        public bool? OCS_KeepSendersInfo { get; set; }
        public bool? OCS_KeepReceiversInfo { get; set; }
        public bool? OCS_KeepGoodsType { get; set; }
        public bool? OCS_KeepRegion { get; set; }
        public bool? OCS_KeepTrail { get; set; }
        public bool? OCS_KeepLooseItems { get; set; }
        public bool? OCS_KeepExtraId1 { get; set; }
        public bool? OCS_KeepExtraId2 { get; set; }
        public bool? OCS_KeepExtraId3 { get; set; }
        public bool? OCS_KeepExtraId4 { get; set; }
        public bool? OCS_KeepExtraId5 { get; set; }
        /// <summary>
        /// These flags are plain bool but are read through Util.CheckForNullBool rather than the
        /// (bool) casts used for the earlier flags, so a DBNull in these columns does not reach a
        /// cast.
        /// </summary>
        public bool OCS_PropagateTimeChanges { get; set; }
        public bool OCS_QuestionWhenChangingTimes { get; set; }
        public bool OCS_CopyOrderDateToAddresses { get; set; }
        public bool OCS_CopySenderDateToOrderDate { get; set; }
        public bool OCS_CopyReceiverDateToOrderDate { get; set; }
        public bool OCS_ResourceShowSecondary { get; set; }
        public bool OCS_OverrideVehicleTypeWhenChangingVehicle { get; set; }
        public bool OCS_ResourceMandatory { get; set; }
        public bool OCS_LoadCustomerAsSender { get; set; }
        public bool OCS_LoadCustomerProjectAsSender { get; set; }
        public bool OCS_ForceNotToBeInvoicedIfZeroPrice { get; set; }
        public bool OCS_SuggestUncheckReadyForInvoicingIfPriceItemWithoutPrice { get; set; }
        public bool OCS_SuggestUncheckInvoiceOnPriceItemWithZeroPrice { get; set; }

        /// <summary>
        /// Stores no value of its own: get and set go straight to the inherited IsDefault, so code
        /// using either name sees the same value.
        /// </summary>
        public bool OCS_Default
        {
            get
            {
                return IsDefault;
            }
            set
            {
                IsDefault = value;
            }
        }
        /// <summary>
        /// Same pass-through as OCS_Default, backed by the inherited IsActive.
        /// </summary>
        public bool OCS_Active
        {
            get
            {
                return IsActive;
            }
            set
            {
                IsActive = value;
            }
        }

        /// <summary>
        /// Two separate lists of column settings; the constructor creates both empty so callers can
        /// add without a null check, and neither load method fills them.
        /// </summary>
        public List<OrderCheckColumnControlSetting> OrderCheckColumnControlSettingsIncluded { get; set; }
        public List<OrderCheckColumnControlSetting> OrderCheckColumnControlSettingsIncludedShipment { get; set; }

        /// <summary>
        /// Gives a fresh record usable defaults before any load: empty strings, active, zero ids
        /// and empty lists.
        /// </summary>
        public OrderCheckSetting()
        {
            OCS_Name = string.Empty;
            OCS_Descr = string.Empty;
            // Goes through the OCS_Active setter, so this sets the inherited IsActive to true.
            OCS_Active = true;
            // These ids are already 0 as int defaults; the explicit assignments make 0 the visible
            // "not set" value that Load's null-checking helper may also produce.
            OCS_REG_Id = 0;
            OCS_PST_Id = 0;
            OCS_TRA_Id = 0;

            // Created here and nowhere in the load methods, so after a load they still hold
            // whatever the constructor or a caller put in them.
            OrderCheckColumnControlSettingsIncluded = new List<OrderCheckColumnControlSetting>();
            OrderCheckColumnControlSettingsIncludedShipment = new List<OrderCheckColumnControlSetting>();
        }

        /// <summary>
        /// Reads only the identifying subset of columns, so it works on rows that lack the full
        /// settings columns that Load needs.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            // OFF_Id is not declared here and is set on the inherited member.
            OFF_Id = (int)dr["OFF_Id"];
            OCS_Id = (int)dr["OCS_Id"];
            OCS_Name = (string)dr["OCS_Name"];

            // Convert.ToBoolean accepts more than a boxed bool: a numeric column with value 1
            // gives true and 0 gives false, where a (bool) cast would throw. DBNull still throws.
            IsDefault = Convert.ToBoolean(dr["OCS_Default"]);
            // Unlike the default flag above, this needs a real boxed bool in the column; a numeric
            // 1 would throw InvalidCastException.
            OCS_Active = (bool)dr["OCS_Active"];
        }

        /// <summary>
        /// Fills every column of the record, starting with the search-result subset, so a full row
        /// must contain the columns of both methods.
        /// </summary>
        public void Load(DataRow dr)
        {
            // Runs first so that the key, name and default/active flags come from the same row
            // before the rest is read.
            LoadAsSearchResult(dr);

            OCS_OCY_Id = (int)dr["OCS_OCY_Id"];
            OCS_OCC_Id_DefaultSorting = Util.CheckForNullInteger(dr["OCS_OCC_Id_DefaultSorting"]);
            OCS_OSS_Id = Util.CheckForNullInteger(dr["OCS_OSS_Id"]);
            // Direct cast: a DBNull description throws here and replaces nothing, even though the
            // constructor started it as string.Empty.
            OCS_Descr = (string)dr["OCS_Descr"];
            OCS_EditCustomerProject = (bool)dr["OCS_EditCustomerProject"];
            OCS_EditProjectNumber = (bool)dr["OCS_EditProjectNumber"];
            OCS_WarningMissingResource = (bool)dr["OCS_WarningMissingResource"];
            OCS_WarningDuplicateFreightBill = (bool)dr["OCS_WarningDuplicateFreightBill"];
            OCS_FilterShipmentTypeOrderList = (bool)dr["OCS_FilterShipmentTypeOrderList"];
            OCS_AllowCreateNewOrder = (bool)dr["OCS_AllowCreateNewOrder"];
            OCS_AutoCreatePackages = (bool)dr["OCS_AutoCreatePackages"];
            OCS_GenerateFreightBillNumber = (bool)dr["OCS_GenerateFreightBillNumber"];
            OCS_SetTimeByOpeningHours = (bool)dr["OCS_SetTimeByOpeningHours"];
            OCS_SetDateByNextOpeningHours = (bool)dr["OCS_SetDateByNextOpeningHours"];
            // A null value here throws at the (int) cast, while the neighbouring PST, REG and TRA
            // ids use the null-checking helper.
            OCS_SetDateByNextOpeningHoursExtraDays = (int)dr["OCS_SetDateByNextOpeningHoursExtraDays"];
            OCS_PST_Id = Util.CheckForNullInteger(dr["OCS_PST_Id"]);
            OCS_REG_Id = Util.CheckForNullInteger(dr["OCS_REG_Id"]);
            OCS_TRA_Id = Util.CheckForNullInteger(dr["OCS_TRA_Id"]);
            // From here the non-nullable flags switch from direct casts to Util.CheckForNullBool,
            // so these columns need not hold a value.
            OCS_ApplyRules = Util.CheckForNullBool(dr["OCS_ApplyRules"]);
            OCS_EditCustomerReference = Util.CheckForNullBool(dr["OCS_EditCustomerReference"]);
            // Nullable flags read through Util.CheckForNullableBool keep their three-state column
            // values.
            OCS_ValidOrder = Util.CheckForNullableBool(dr["OCS_ValidOrder"]);
            OCS_ReadyForInvoicing = Util.CheckForNullableBool(dr["OCS_ReadyForInvoicing"]);
            OCS_NotToBeInvoiced = Util.CheckForNullableBool(dr["OCS_NotToBeInvoiced"]);
            OCS_NotToBeCredited = Util.CheckForNullableBool(dr["OCS_NotToBeCredited"]);
            OCS_IncludeInStatistics = Util.CheckForNullableBool(dr["OCS_IncludeInStatistics"]);
            OCS_HideUntilScanned = Util.CheckForNullableBool(dr["OCS_HideUntilScanned"]);
            OCS_ResetOrderDateOnScan = Util.CheckForNullableBool(dr["OCS_ResetOrderDateOnScan"]);
            OCS_ConsolidateOnInScan = Util.CheckForNullableBool(dr["OCS_ConsolidateOnInScan"]);
            OCS_DoNotExpectPOD = Util.CheckForNullableBool(dr["OCS_DoNotExpectPOD"]);
            OCS_NoEDIExportToTerminal = Util.CheckForNullableBool(dr["OCS_NoEDIExportToTerminal"]);
            // KeepReadyForInvoicing is read before KeepValidOrder, the reverse of the declaration
            // order; each line assigns its own property, so the order has no effect.
            OCS_KeepReadyForInvoicing = Util.CheckForNullableBool(dr["OCS_KeepReadyForInvoicing"]);
            OCS_KeepValidOrder = Util.CheckForNullableBool(dr["OCS_KeepValidOrder"]);
            OCS_KeepNotToBeInvoiced = Util.CheckForNullableBool(dr["OCS_KeepNotToBeInvoiced"]);
            OCS_KeepNotToBeCredited = Util.CheckForNullableBool(dr["OCS_KeepNotToBeCredited"]);
            OCS_KeepIncludeInStatistics = Util.CheckForNullableBool(dr["OCS_KeepIncludeInStatistics"]);
            OCS_KeepHideUntilScanned = Util.CheckForNullableBool(dr["OCS_KeepHideUntilScanned"]);
            OCS_KeepResetOrderDateOnScan = Util.CheckForNullableBool(dr["OCS_KeepResetOrderDateOnScan"]);
            OCS_KeepConsolidateOnInScan = Util.CheckForNullableBool(dr["OCS_KeepConsolidateOnInScan"]);
            OCS_KeepDoNotExpectPOD = Util.CheckForNullableBool(dr["OCS_KeepDoNotExpectPOD"]);
            OCS_KeepNoEDIExportToTerminal = Util.CheckForNullableBool(dr["OCS_KeepNoEDIExportToTerminal"]);
            OCS_KeepFreightBill = Util.CheckForNullableBool(dr["OCS_KeepFreightBill"]);
            OCS_KeepSendersRef = Util.CheckForNullableBool(dr["OCS_KeepSendersRef"]);
            OCS_KeepReceiversRef = Util.CheckForNullableBool(dr["OCS_KeepReceiversRef"]);
            OCS_KeepSendersInfo = Util.CheckForNullableBool(dr["OCS_KeepSendersInfo"]);
            OCS_KeepReceiversInfo = Util.CheckForNullableBool(dr["OCS_KeepReceiversInfo"]);
            OCS_KeepGoodsType = Util.CheckForNullableBool(dr["OCS_KeepGoodsType"]);
            OCS_KeepRegion = Util.CheckForNullableBool(dr["OCS_KeepRegion"]);
            OCS_KeepTrail = Util.CheckForNullableBool(dr["OCS_KeepTrail"]);
            OCS_KeepLooseItems = Util.CheckForNullableBool(dr["OCS_KeepLooseItems"]);
            OCS_KeepExtraId1 = Util.CheckForNullableBool(dr["OCS_KeepExtraId1"]);
            OCS_KeepExtraId2 = Util.CheckForNullableBool(dr["OCS_KeepExtraId2"]);
            OCS_KeepExtraId3 = Util.CheckForNullableBool(dr["OCS_KeepExtraId3"]);
            OCS_KeepExtraId4 = Util.CheckForNullableBool(dr["OCS_KeepExtraId4"]);
            OCS_KeepExtraId5 = Util.CheckForNullableBool(dr["OCS_KeepExtraId5"]);
            OCS_PropagateTimeChanges = Util.CheckForNullBool(dr["OCS_PropagateTimeChanges"]);
            OCS_QuestionWhenChangingTimes = Util.CheckForNullBool(dr["OCS_QuestionWhenChangingTimes"]);
            OCS_CopyOrderDateToAddresses = Util.CheckForNullBool(dr["OCS_CopyOrderDateToAddresses"]);
            OCS_CopySenderDateToOrderDate = Util.CheckForNullBool(dr["OCS_CopySenderDateToOrderDate"]);
            OCS_CopyReceiverDateToOrderDate = Util.CheckForNullBool(dr["OCS_CopyReceiverDateToOrderDate"]);
            OCS_ResourceShowSecondary = Util.CheckForNullBool(dr["OCS_ResourceShowSecondary"]);
            OCS_OverrideVehicleTypeWhenChangingVehicle = Util.CheckForNullBool(dr["OCS_OverrideVehicleTypeWhenChangingVehicle"]);
            OCS_ResourceMandatory = Util.CheckForNullBool(dr["OCS_ResourceMandatory"]);
            OCS_LoadCustomerAsSender = Util.CheckForNullBool(dr["OCS_LoadCustomerAsSender"]);
            OCS_LoadCustomerProjectAsSender = Util.CheckForNullBool(dr["OCS_LoadCustomerProjectAsSender"]);
            OCS_ForceNotToBeInvoicedIfZeroPrice = Util.CheckForNullBool(dr["OCS_ForceNotToBeInvoicedIfZeroPrice"]);
            OCS_SuggestUncheckReadyForInvoicingIfPriceItemWithoutPrice = Util.CheckForNullBool(dr["OCS_SuggestUncheckReadyForInvoicingIfPriceItemWithoutPrice"]);
            OCS_SuggestUncheckInvoiceOnPriceItemWithZeroPrice = Util.CheckForNullBool(dr["OCS_SuggestUncheckInvoiceOnPriceItemWithZeroPrice"]);
        }

    }
}
