/*
 * Holds the settings of one external data transfer as a flat set of properties and fills them from
 * an ADO.NET DataRow. The constructor sets defaults first. LoadAsSearchResult then overwrites only
 * the identity, the name, three foreign ids and the active flag for list views, while Load
 * overwrites every scalar column. Both loaders read columns by name, so a row without one of the
 * named columns makes the DataRow indexer throw. The active flag is kept in the inherited
 * IsActive, which EDT_Active reads and writes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.Json.Serialization;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
    /// <summary>
    /// OFF_Id, IsActive and IsDefault are inherited from ModelBase; the loaders write OFF_Id and
    /// IsDefault directly, and reach IsActive through EDT_Active.
    /// </summary>
    public class ExternalDataTransfer : ModelBase
    {
        public int EDT_Id { get; set; }
        /// <summary>
        /// Load fills these id properties through Util.CheckForNullInteger rather than a direct
        /// cast, so their columns may hold database nulls; the value stored for a null is decided
        /// by that helper.
        /// </summary>
        public int EDT_CUS_Id { get; set; }
        public int EDT_SCO_Id { get; set; }
        public int EDT_HUB_Id { get; set; }
        public int EDT_OAG_Id { get; set; }
        public int EDT_OAG_Id_Response { get; set; }
        public int EDT_USR_Id { get; set; }
        public int EDT_EDF_Id { get; set; }
        public int EDT_EDF_Id_Response { get; set; }
        public int EDT_ETP_Id { get; set; }
        public int EDT_ETP_Id_Response { get; set; }
        public int EDT_EDS_Id { get; set; }
        public int EDT_EDA_Id { get; set; }
        public int EDT_STS_Id_Response { get; set; }
        public int EDT_STS_Id_Revoke { get; set; }
        public int EDT_EDT_Id_SendOnlyImported { get; set; }
        /// <summary>
        /// Both poller counters are unboxed directly in Load, so their columns must be non-null and
        /// of exactly type int, or the cast throws InvalidCastException.
        /// </summary>
        public int EDT_PollerRetries { get; set; }
        public int EDT_PollerLatestErrorEmailCount { get; set; }
        /// <summary>
        /// This is the only nullable int here, so it can carry "no value" through to callers, who
        /// must check HasValue; Load fills it through Util.CheckForNullableInteger.
        /// </summary>
        public int? EDT_AllowUpdateOfTrashedOrderSec { get; set; }
        /// <summary>
        /// Decimal rather than int, so a fractional interval such as 0.5 minutes can be stored;
        /// Load reads it through Util.CheckForNullDecimal.
        /// </summary>
        public decimal EDT_PollerIntervalMinutes { get; set; }
        public string EDT_Name { get; set; }
        public string EDT_OrderServiceUsername { get; set; }
        public string EDT_OrderServicePassword { get; set; }
        public string EDT_OrderServiceIdentity { get; set; }
        /// <summary>
        /// Null when no key is set; otherwise Load stores the Guid in its default text form, 32
        /// lowercase hex digits in 8-4-4-4-12 groups with hyphens, 36 characters in all.
        /// </summary>
        public string EDT_ApiKey { get; set; }

        /// <summary>
        /// Both poll timestamps are nullable and filled through Util.CheckForNullableDate, so a row
        /// without a recorded poll or error email can load without throwing.
        /// </summary>
        public DateTime? EDT_LatestPollTime { get; set; }
        public DateTime? EDT_PollerLatestErrorEmailTime { get; set; }

        /// <summary>
        /// JsonIgnoreCondition.Never makes System.Text.Json always write and read this property,
        /// even if the serializer options ignore default values. A value of 0 therefore still
        /// appears in the output, instead of being dropped and replaced by the constructor's 30
        /// when the object is read back.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public int EDT_DuplicateUpdateDays { get; set; }

        /// <summary>
        /// Every bool flag below is unboxed directly in Load, so each column must be a non-null
        /// value that ADO.NET returns as bool; a database null throws InvalidCastException.
        /// </summary>
        public bool EDT_DuplicateExternalIdCheck { get; set; }
        public bool EDT_DuplicateExternalIdMerge { get; set; }
        public bool EDT_CreateNewOnUpdate { get; set; }
        public bool EDT_DuplicateFreightBillCheck { get; set; }
        public bool EDT_ResponseOnly { get; set; }
        public bool EDT_SendOnlyImported { get; set; }
        public bool EDT_SendOnlyValidOrder { get; set; }
        public bool EDT_DoNotSendSpawnedOrder { get; set; }
        public bool EDT_DoNotSendConsignedShipment { get; set; }
        public bool EDT_DoNotSendConsignments { get; set; }
        public bool EDT_SendNew { get; set; }
        public bool EDT_SendUpdate { get; set; }
        public bool EDT_SendUpdateResponse { get; set; }
        public bool EDT_SendRevoke { get; set; }
        public bool EDT_SendPod { get; set; }
        public bool EDT_SendPackagePod { get; set; }
        public bool EDT_SendFreightBillScan { get; set; }
        public bool EDT_SendPackageScan { get; set; }
        public bool EDT_SendStatus { get; set; }
        public bool EDT_SendDamage { get; set; }
        public bool EDT_SendNewAttachment { get; set; }
        public bool EDT_SendInternetConfirmation { get; set; }
        public bool EDT_SendPositionInTransit { get; set; }
        public bool EDT_SendPriceItem { get; set; }
        public bool EDT_SendResponse { get; set; }
        public bool EDT_SendResponseOncePerFile { get; set; }
        public bool EDT_SendExternalCreditData { get; set; }
        public bool EDT_SendMerged { get; set; }
        public bool EDT_SendPackage { get; set; }
        public bool EDT_ServiceData { get; set; }
        public bool EDT_Customer { get; set; }
        public bool EDT_CustomerReference { get; set; }
        public bool EDT_TimesAndStatusInfo { get; set; }
        public bool EDT_Info { get; set; }
        public bool EDT_OrderData { get; set; }
        public bool EDT_CustomsInformation { get; set; }
        public bool EDT_Pricing { get; set; }
        public bool EDT_CashOnDelivery { get; set; }
        public bool EDT_Shipment { get; set; }
        public bool EDT_NotificationRequest { get; set; }
        public bool EDT_Package { get; set; }
        public bool EDT_GoodsItem { get; set; }
        public bool EDT_ExtraGoodsData { get; set; }
        public bool EDT_ProofOfDelivery { get; set; }
        public bool EDT_FreightBillScan { get; set; }
        public bool EDT_PackageScan { get; set; }
        public bool EDT_CollectionFreight { get; set; }
        public bool EDT_Document { get; set; }
        public bool EDT_Resource { get; set; }
        public bool EDT_OrderAddress { get; set; }
        public bool EDT_Vehicle { get; set; }
        public bool EDT_Driver { get; set; }
        public bool EDT_Subcontractor { get; set; }
        public bool EDT_Damage { get; set; }
        public bool EDT_WorkingSession { get; set; }
        public bool EDT_DangerousGoods { get; set; }
        public bool EDT_Query { get; set; }
        public bool EDT_IncludeOrderDataInStatusUpdate { get; set; }
        public bool EDT_IncludeOrderDataInPod { get; set; }
        public bool EDT_IncludeOrderDataInFreightBillScan { get; set; }
        public bool EDT_IncludeOrderDataInPackageScan { get; set; }
        public bool EDT_IncludeOrderDataInDamage { get; set; }
        public bool EDT_RegisterArrivalScanOnPackageWeightCorrection { get; set; }
        public bool EDT_AllowUpdateForInvoicedOrder { get; set; }
        public bool EDT_ExportAllCustomers { get; set; }
        public bool EDT_DisableEDCforPickupDelivery { get; set; }
        /// <summary>
        /// Both batch counters start at 0 in the constructor and are read by direct int casts in
        /// Load.
        /// </summary>
        public int EDT_BatchCount { get; set; }
        public int EDT_BatchIntervalMinutesRunTime { get; set; }

        /// <summary>
        /// Kept in JSON for the same reason as EDT_DuplicateUpdateDays: a 0 is written rather than
        /// omitted, so it is not replaced by the constructor's 16 when deserialized.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public int EDT_BatchMaxAttachmentsSizeMB { get; set; }


        /// <summary>
        /// Both batch times are nullable; the constructor sets them to null and Load fills them
        /// through Util.CheckForNullableDate.
        /// </summary>
        public DateTime? EDT_BatchFixedRunTime { get; set; }
        public DateTime? EDT_BatchNextRunTime { get; set; }
        public bool EDT_PauseExport { get; set; }
        public bool EDT_OnlyImportMappedCustomers { get; set; }
        public bool EDT_OnlyExportMappedCustomers { get; set; }

        public bool EDT_UseRawDataFormatAsResponse { get; set; }
        public bool EDT_UseNewResponseFormat { get; set; }
        public bool EDT_PollerNoAutoDelayOnRetry { get; set; }
        public bool EDT_IsExternalCredit { get; set; }
        public bool EDT_NoUpdateIfReadyForInvoicing { get; set; }
        /// <summary>
        /// This property has no storage of its own: it forwards to the inherited IsActive, so
        /// setting either one changes the value seen through the other.
        /// </summary>
        public bool EDT_Active { get => IsActive; set => IsActive = value; }
        /// <summary>
        /// The constructor does not set this, so it stays null after construction and after
        /// LoadAsSearchResult; only Load assigns it.
        /// </summary>
        public string EDT_ExampleFile { get; set; }
        /// <summary>
        /// The constructor creates this as an empty list, so it starts non-null. Neither loader
        /// touches it, so filling it is left to other code.
        /// </summary>
        public List<ExternalDataCustomer> ExternalDataCustomers { get; set; }

        /// <summary>
        /// Gives a new transfer its defaults. The loaders overwrite only the columns they read, so
        /// every property they skip keeps the value set here, or the type default if none is set.
        /// </summary>
        public ExternalDataTransfer()
        {
            ExternalDataCustomers = new List<ExternalDataCustomer>();

            // The order-service credentials start as empty text, not null, while EDT_Name and
            // EDT_ExampleFile are left null.
            EDT_OrderServiceUsername = "";
            EDT_OrderServicePassword = "";
            EDT_OrderServiceIdentity = "";

            // Null is the "no key" state, the same value Load produces for a null or empty key
            // column.
            EDT_ApiKey = null;

            EDT_BatchCount = 0;
            EDT_BatchIntervalMinutesRunTime = 0;
            // This default and EDT_DuplicateUpdateDays are the two values whose properties carry
            // JsonIgnore Never, so they survive a JSON round trip even when set to 0.
            EDT_BatchMaxAttachmentsSizeMB = 16;
            EDT_BatchFixedRunTime = null;
            EDT_BatchNextRunTime = null;
            EDT_DuplicateUpdateDays = 30;
            EDT_PauseExport = false;
            EDT_OnlyImportMappedCustomers = false;
            EDT_OnlyExportMappedCustomers = false;
            EDT_PollerNoAutoDelayOnRetry = false;
            EDT_IsExternalCredit = false;
            EDT_NoUpdateIfReadyForInvoicing = false;
            // Writes the inherited IsActive, so a newly constructed transfer counts as active
            // until a loader reads the column.
            EDT_Active = true;

        }

        /// <summary>
        /// Fills only the fields a result list needs: OFF_Id, EDT_Id, EDT_Name, the customer, SCO
        /// and OAG ids and the active flag. It also clears the inherited IsDefault. Everything else
        /// keeps its constructor value, so an object loaded this way must not be saved back as a
        /// full record.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            // A direct unbox, so OFF_Id and EDT_Id must be non-null int columns; a null or a
            // different integer type such as long throws.
            OFF_Id = (int)dr["OFF_Id"];
            EDT_Id = (int)dr["EDT_Id"];
            // The string cast throws on a database null, so the name column must always hold text.
            EDT_Name = (string)dr["EDT_Name"];
            EDT_CUS_Id = Util.CheckForNullInteger(dr["EDT_CUS_Id"]);
            EDT_SCO_Id = Util.CheckForNullInteger(dr["EDT_SCO_Id"]);
            EDT_OAG_Id = Util.CheckForNullInteger(dr["EDT_OAG_Id"]);
            EDT_Active = (bool)dr["EDT_Active"];
            IsDefault = false;
        }

        /// <summary>
        /// Overwrites every scalar property from one row. Columns read through Util helpers may be
        /// null; all directly cast columns must be non-null and of the exact CLR type, or the
        /// method throws partway through and leaves the object partly updated.
        /// ExternalDataCustomers and IsDefault are left unchanged.
        /// </summary>
        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            EDT_Id = (int)dr["EDT_Id"];
            EDT_CUS_Id = Util.CheckForNullInteger(dr["EDT_CUS_Id"]);
            EDT_SCO_Id = Util.CheckForNullInteger(dr["EDT_SCO_Id"]);
            EDT_HUB_Id = Util.CheckForNullInteger(dr["EDT_HUB_Id"]);
            EDT_OAG_Id = Util.CheckForNullInteger(dr["EDT_OAG_Id"]);
            EDT_OAG_Id_Response = Util.CheckForNullInteger(dr["EDT_OAG_Id_Response"]);
            EDT_USR_Id = Util.CheckForNullInteger(dr["EDT_USR_Id"]);
            EDT_EDF_Id = Util.CheckForNullInteger(dr["EDT_EDF_Id"]);
            EDT_EDF_Id_Response = Util.CheckForNullInteger(dr["EDT_EDF_Id_Response"]);
            EDT_ETP_Id = Util.CheckForNullInteger(dr["EDT_ETP_Id"]);
            EDT_ETP_Id_Response = Util.CheckForNullInteger(dr["EDT_ETP_Id_Response"]);
            EDT_EDS_Id = Util.CheckForNullInteger(dr["EDT_EDS_Id"]);
            EDT_EDA_Id = Util.CheckForNullInteger(dr["EDT_EDA_Id"]);
            EDT_STS_Id_Response = Util.CheckForNullInteger(dr["EDT_STS_Id_Response"]);
            EDT_STS_Id_Revoke = Util.CheckForNullInteger(dr["EDT_STS_Id_Revoke"]);
            EDT_EDT_Id_SendOnlyImported = Util.CheckForNullInteger(dr["EDT_EDT_Id_SendOnlyImported"]);
            // Unlike the id columns above, these two counts go through a direct cast, so a null
            // here throws instead of being mapped by a helper.
            EDT_PollerRetries = (int)dr["EDT_PollerRetries"];
            EDT_PollerLatestErrorEmailCount = (int)dr["EDT_PollerLatestErrorEmailCount"];
            EDT_PollerIntervalMinutes = Util.CheckForNullDecimal(dr["EDT_PollerIntervalMinutes"]);
            EDT_Name = (string)dr["EDT_Name"];
            // The credential columns are cast straight to string, so a database null throws even
            // though the constructor defaults them to empty text.
            EDT_OrderServiceUsername = (string)dr["EDT_OrderServiceUsername"];
            EDT_OrderServicePassword = (string)dr["EDT_OrderServicePassword"];
            EDT_OrderServiceIdentity = (string)dr["EDT_OrderServiceIdentity"];
            // DBNull fails the first test and an empty text form fails the second. Only when both
            // pass is the value unboxed as Guid, so the column must be a type ADO.NET returns as
            // System.Guid, or the cast throws.
            if (dr["EDT_ApiKey"] != DBNull.Value && !string.IsNullOrEmpty(dr["EDT_ApiKey"].ToString()))
            {
                // For example, a stored Guid becomes a 36-character string such as hex groups of
                // 8, 4, 4, 4 and 12 digits joined by hyphens.
                EDT_ApiKey = ((Guid)dr["EDT_ApiKey"]).ToString();
            }
            else
            {
                EDT_ApiKey = null;
            }
            EDT_LatestPollTime = Util.CheckForNullableDate(dr["EDT_LatestPollTime"]);
            EDT_PollerLatestErrorEmailTime = Util.CheckForNullableDate(dr["EDT_PollerLatestErrorEmailTime"]);
            // Replaces the constructor default of 30 with the column value, which must be a
            // non-null int.
            EDT_DuplicateUpdateDays = (int)dr["EDT_DuplicateUpdateDays"];
            EDT_DuplicateExternalIdCheck = (bool)dr["EDT_DuplicateExternalIdCheck"];
            EDT_DuplicateExternalIdMerge = (bool)dr["EDT_DuplicateExternalIdMerge"];
            EDT_CreateNewOnUpdate = (bool)dr["EDT_CreateNewOnUpdate"];
            EDT_DuplicateFreightBillCheck = (bool)dr["EDT_DuplicateFreightBillCheck"];
            EDT_ResponseOnly = (bool)dr["EDT_ResponseOnly"];
            EDT_SendOnlyImported = (bool)dr["EDT_SendOnlyImported"];
            EDT_SendOnlyValidOrder = (bool)dr["EDT_SendOnlyValidOrder"];
            EDT_DoNotSendSpawnedOrder = (bool)dr["EDT_DoNotSendSpawnedOrder"];
            EDT_DoNotSendConsignedShipment = (bool)dr["EDT_DoNotSendConsignedShipment"];
            EDT_DoNotSendConsignments = (bool)dr["EDT_DoNotSendConsignments"];
            EDT_SendNew = (bool)dr["EDT_SendNew"];
            EDT_SendUpdate = (bool)dr["EDT_SendUpdate"];
            EDT_SendUpdateResponse = (bool)dr["EDT_SendUpdateResponse"];
            EDT_SendRevoke = (bool)dr["EDT_SendRevoke"];
            EDT_SendPod = (bool)dr["EDT_SendPod"];
            EDT_SendPackagePod = (bool)dr["EDT_SendPackagePod"];
            EDT_SendFreightBillScan = (bool)dr["EDT_SendFreightBillScan"];
            EDT_SendPackageScan = (bool)dr["EDT_SendPackageScan"];
            EDT_SendStatus = (bool)dr["EDT_SendStatus"];
            EDT_SendDamage = (bool)dr["EDT_SendDamage"];
            EDT_SendNewAttachment = (bool)dr["EDT_SendNewAttachment"];
            EDT_SendInternetConfirmation = (bool)dr["EDT_SendInternetConfirmation"];
            EDT_SendPositionInTransit = (bool)dr["EDT_SendPositionInTransit"];
            EDT_SendPriceItem = (bool)dr["EDT_SendPriceItem"];
            EDT_SendResponse = (bool)dr["EDT_SendResponse"];
            EDT_SendResponseOncePerFile = (bool)dr["EDT_SendResponseOncePerFile"];
            EDT_SendExternalCreditData = (bool)dr["EDT_SendExternalCreditData"];
            EDT_SendMerged = (bool)dr["EDT_SendMerged"];
            EDT_SendPackage = (bool)dr["EDT_SendPackage"];
            EDT_ServiceData = (bool)dr["EDT_ServiceData"];
            EDT_Customer = (bool)dr["EDT_Customer"];
            EDT_CustomerReference = (bool)dr["EDT_CustomerReference"];
            EDT_TimesAndStatusInfo = (bool)dr["EDT_TimesAndStatusInfo"];
            EDT_Info = (bool)dr["EDT_Info"];
            EDT_OrderData = (bool)dr["EDT_OrderData"];
            EDT_CustomsInformation = (bool)dr["EDT_CustomsInformation"];
            EDT_Pricing = (bool)dr["EDT_Pricing"];
            EDT_CashOnDelivery = (bool)dr["EDT_CashOnDelivery"];
            EDT_Shipment = (bool)dr["EDT_Shipment"];
            EDT_NotificationRequest = (bool)dr["EDT_NotificationRequest"];
            EDT_Package = (bool)dr["EDT_Package"];
            EDT_GoodsItem = (bool)dr["EDT_GoodsItem"];
            EDT_ExtraGoodsData = (bool)dr["EDT_ExtraGoodsData"];
            EDT_ProofOfDelivery = (bool)dr["EDT_ProofOfDelivery"];
            EDT_FreightBillScan = (bool)dr["EDT_FreightBillScan"];
            EDT_PackageScan = (bool)dr["EDT_PackageScan"];
            EDT_CollectionFreight = (bool)dr["EDT_CollectionFreight"];
            EDT_Document = (bool)dr["EDT_Document"];
            EDT_Resource = (bool)dr["EDT_Resource"];
            EDT_OrderAddress = (bool)dr["EDT_OrderAddress"];
            EDT_Vehicle = (bool)dr["EDT_Vehicle"];
            EDT_Driver = (bool)dr["EDT_Driver"];
            EDT_Subcontractor = (bool)dr["EDT_Subcontractor"];
            EDT_Damage = (bool)dr["EDT_Damage"];
            EDT_WorkingSession = (bool)dr["EDT_WorkingSession"];
            EDT_DangerousGoods = (bool)dr["EDT_DangerousGoods"];
            EDT_Query = (bool)dr["EDT_Query"];
            EDT_IncludeOrderDataInStatusUpdate = (bool)dr["EDT_IncludeOrderDataInStatusUpdate"];
            EDT_IncludeOrderDataInPod = (bool)dr["EDT_IncludeOrderDataInPod"];
            EDT_IncludeOrderDataInFreightBillScan = (bool)dr["EDT_IncludeOrderDataInFreightBillScan"];
            EDT_IncludeOrderDataInPackageScan = (bool)dr["EDT_IncludeOrderDataInPackageScan"];
            EDT_IncludeOrderDataInDamage = (bool)dr["EDT_IncludeOrderDataInDamage"];
            EDT_RegisterArrivalScanOnPackageWeightCorrection = (bool)dr["EDT_RegisterArrivalScanOnPackageWeightCorrection"];
            EDT_AllowUpdateForInvoicedOrder = (bool)dr["EDT_AllowUpdateForInvoicedOrder"];
            // The only column here that goes through CheckForNullableInteger, so a database null
            // can reach the nullable property.
            EDT_AllowUpdateOfTrashedOrderSec = Util.CheckForNullableInteger(dr["EDT_AllowUpdateOfTrashedOrderSec"]);
            EDT_ExportAllCustomers = (bool)dr["EDT_ExportAllCustomers"];
            EDT_DisableEDCforPickupDelivery = (bool)dr["EDT_DisableEDCforPickupDelivery"];
            EDT_BatchCount = (int)dr["EDT_BatchCount"];
            EDT_BatchIntervalMinutesRunTime = (int)dr["EDT_BatchIntervalMinutesRunTime"];
            // Replaces the constructor default of 16; the column must be a non-null int.
            EDT_BatchMaxAttachmentsSizeMB = (int)dr["EDT_BatchMaxAttachmentsSizeMB"];
            EDT_BatchFixedRunTime = Util.CheckForNullableDate(dr["EDT_BatchFixedRunTime"]);
            EDT_BatchNextRunTime = Util.CheckForNullableDate(dr["EDT_BatchNextRunTime"]);
            // The string cast throws on a database null, so the example-file column must hold
            // text, possibly empty.
            EDT_ExampleFile = (string)dr["EDT_ExampleFile"];
            EDT_PauseExport = (bool)dr["EDT_PauseExport"];
            EDT_OnlyImportMappedCustomers = (bool)dr["EDT_OnlyImportMappedCustomers"];
            EDT_OnlyExportMappedCustomers = (bool)dr["EDT_OnlyExportMappedCustomers"];
            EDT_UseRawDataFormatAsResponse = (bool)dr["EDT_UseRawDataFormatAsResponse"];
            EDT_UseNewResponseFormat = (bool)dr["EDT_UseNewResponseFormat"];
            EDT_PollerNoAutoDelayOnRetry = (bool)dr["EDT_PollerNoAutoDelayOnRetry"];
            EDT_IsExternalCredit = (bool)dr["EDT_IsExternalCredit"];
            EDT_NoUpdateIfReadyForInvoicing = (bool)dr["EDT_NoUpdateIfReadyForInvoicing"];
            // Writes the inherited IsActive through the forwarding property, the same path the
            // constructor uses.
            EDT_Active = (bool)dr["EDT_Active"];
        }
    }
}
