/*
 * Holds the settings of one external data transfer and fills them from a single data row of EDT_
 * columns plus OFF_Id. The row constructor calls Load, which only forwards to LoadAsSearchResult,
 * so a search result and a full load set the same properties. Reference ids, the poller interval,
 * the trashed-order seconds and the timestamps pass through Util helpers. Counters, texts and the
 * long run of flags are cast directly, so their columns must be non-null and of the matching type.
 * Every column read must exist in the row's table, because DataRow's string indexer throws
 * ArgumentException for an unknown name.
 */
using System;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache {
    public class ExternalDataTransfer : CacheItemModelBase {
        /// <summary>
        /// The fifteen reference ids, from EDT_CUS_Id through EDT_EDT_Id_SendOnlyImported, are
        /// plain ints filled via Util.CheckForNullInteger. A null column must still map to an int,
        /// and callers can't tell it apart from the int that helper yields for it.
        /// </summary>
        public int EDT_CUS_Id {
            get;
            set;
        }

        public int EDT_SCO_Id {
            get;
            set;
        }

        public int EDT_HUB_Id {
            get;
            set;
        }

        public int EDT_OAG_Id {
            get;
            set;
        }

        /// <summary>
        /// Each _Response variant is read from its own column, so it need not match its request
        /// counterpart.
        /// </summary>
        public int EDT_OAG_Id_Response {
            get;
            set;
        }

        public int EDT_USR_Id {
            get;
            set;
        }

        public int EDT_EDF_Id {
            get;
            set;
        }

        public int EDT_EDF_Id_Response {
            get;
            set;
        }

        public int EDT_ETP_Id {
            get;
            set;
        }

        public int EDT_ETP_Id_Response {
            get;
            set;
        }

        public int EDT_EDS_Id {
            get;
            set;
        }

        public int EDT_EDA_Id {
            get;
            set;
        }

        public int EDT_STS_Id_Response {
            get;
            set;
        }

        public int EDT_STS_Id_Revoke {
            get;
            set;
        }

        public int EDT_EDT_Id_SendOnlyImported {
            get;
            set;
        }

        /// <summary>
        /// EDT_PollerRetries and EDT_PollerLatestErrorEmailCount are unboxed straight to int. Their
        /// columns must be non-null Int32 values; a smallint or bigint column would fail the
        /// unboxing.
        /// </summary>
        public int EDT_PollerRetries {
            get;
            set;
        }

        public int EDT_PollerLatestErrorEmailCount {
            get;
            set;
        }

        /// <summary>
        /// The only int? in this class. It is filled late in the load, next to
        /// EDT_AllowUpdateForInvoicedOrder, via Util.CheckForNullableInteger rather than a direct
        /// cast.
        /// </summary>
        public int? EDT_AllowUpdateOfTrashedOrderSec {
            get;
            set;
        }

        /// <summary>
        /// A plain decimal fed by Util.CheckForNullDecimal, so it always holds a number and can
        /// keep fractional minutes such as 0.5.
        /// </summary>
        public decimal EDT_PollerIntervalMinutes {
            get;
            set;
        }

        /// <summary>
        /// The three order-service strings are cast directly, so each column must hold non-null
        /// text. Unlike Name, a DBNull here throws InvalidCastException instead of becoming empty.
        /// </summary>
        public string EDT_OrderServiceUsername {
            get;
            set;
        }

        public string EDT_OrderServicePassword {
            get;
            set;
        }
        public string EDT_OrderServiceIdentity {
            get;
            set;
        }

        /// <summary>
        /// Holds the API key as text, or null when the row has none.
        /// </summary>
        public string EDT_ApiKey {
            get;
            set;
        }

        /// <summary>
        /// EDT_LatestPollTime and EDT_PollerLatestErrorEmailTime are DateTime? values read via
        /// Util.CheckForNullableDate, so either can carry no time.
        /// </summary>
        public DateTime? EDT_LatestPollTime {
            get;
            set;
        }

        public DateTime? EDT_PollerLatestErrorEmailTime {
            get;
            set;
        }

        /// <summary>
        /// Cast directly to int, so this column must be non-null.
        /// </summary>
        public int EDT_DuplicateUpdateDays {
            get;
            set;
        }

        /// <summary>
        /// From here through EDT_NoUpdateIfReadyForInvoicing, each flag is a plain bool unboxed
        /// from its own column. A single DBNull or non-bit value among them aborts the load with
        /// InvalidCastException.
        /// </summary>
        public bool EDT_DuplicateExternalIdCheck {
            get;
            set;
        }

        public bool EDT_DuplicateExternalIdMerge {
            get;
            set;
        }

        public bool EDT_DuplicateFreightBillCheck {
            get;
            set;
        }

        public bool EDT_CreateNewOnUpdate {
            get;
            set;
        }

        public bool EDT_NoImport {
            get;
            set;
        }

        public bool EDT_ResponseOnly {
            get;
            set;
        }

        /// <summary>
        /// This flag and the EDT_EDT_Id_SendOnlyImported id come from separate columns, and nothing
        /// in this load ties one to the other.
        /// </summary>
        public bool EDT_SendOnlyImported {
            get;
            set;
        }

        public bool EDT_SendOnlyValidOrder {
            get;
            set;
        }

        public bool EDT_DoNotSendSpawnedOrder {
            get;
            set;
        }

        public bool EDT_DoNotSendConsignedShipment {
            get;
            set;
        }

        public bool EDT_DoNotSendConsignments {
            get;
            set;
        }

        public bool EDT_SendNew {
            get;
            set;
        }

        public bool EDT_SendUpdate {
            get;
            set;
        }

        public bool EDT_SendUpdateResponse {
            get;
            set;
        }

        public bool EDT_SendRevoke {
            get;
            set;
        }

        public bool EDT_SendPod {
            get;
            set;
        }

        public bool EDT_SendPackagePod {
            get;
            set;
        }

        public bool EDT_SendFreightBillScan {
            get;
            set;
        }

        public bool EDT_SendPackageScan {
            get;
            set;
        }

        public bool EDT_SendStatus {
            get;
            set;
        }

        public bool EDT_SendDamage {
            get;
            set;
        }

        public bool EDT_SendNewAttachment {
            get;
            set;
        }

        public bool EDT_SendInternetConfirmation {
            get;
            set;
        }

        public bool EDT_SendPositionInTransit {
            get;
            set;
        }

        public bool EDT_SendPriceItem {
            get;
            set;
        }

        public bool EDT_SendResponse {
            get;
            set;
        }

        public bool EDT_SendResponseOncePerFile {
            get;
            set;
        }

        public bool EDT_SendExternalCreditData {
            get;
            set;
        }

        public bool EDT_SendMerged {
            get;
            set;
        }

        public bool EDT_SendPackage {
            get;
            set;
        }

        public bool EDT_ServiceData {
            get;
            set;
        }

        public bool EDT_Customer {
            get;
            set;
        }

        public bool EDT_CustomerReference {
            get;
            set;
        }

        public bool EDT_TimesAndStatusInfo {
            get;
            set;
        }

        public bool EDT_Info {
            get;
            set;
        }

        public bool EDT_OrderData {
            get;
            set;
        }

        public bool EDT_CustomsInformation {
            get;
            set;
        }

        public bool EDT_Pricing {
            get;
            set;
        }

        public bool EDT_CashOnDelivery {
            get;
            set;
        }

        public bool EDT_Shipment {
            get;
            set;
        }

        public bool EDT_NotificationRequest {
            get;
            set;
        }

        public bool EDT_Package {
            get;
            set;
        }

        public bool EDT_GoodsItem {
            get;
            set;
        }

        public bool EDT_ExtraGoodsData {
            get;
            set;
        }

        public bool EDT_ProofOfDelivery {
            get;
            set;
        }

        public bool EDT_FreightBillScan {
            get;
            set;
        }

        public bool EDT_PackageScan {
            get;
            set;
        }

        public bool EDT_CollectionFreight {
            get;
            set;
        }

        public bool EDT_Document {
            get;
            set;
        }

        public bool EDT_Resource {
            get;
            set;
        }

        public bool EDT_OrderAddress {
            get;
            set;
        }

        public bool EDT_Vehicle {
            get;
            set;
        }

        public bool EDT_Driver {
            get;
            set;
        }

        public bool EDT_Subcontractor {
            get;
            set;
        }

        public bool EDT_Damage {
            get;
            set;
        }

        public bool EDT_WorkingSession {
            get;
            set;
        }

        public bool EDT_DangerousGoods {
            get;
            set;
        }

        public bool EDT_Query {
            get;
            set;
        }

        public bool EDT_IncludeOrderDataInStatusUpdate {
            get;
            set;
        }

        public bool EDT_IncludeOrderDataInPod {
            get;
            set;
        }

        public bool EDT_IncludeOrderDataInFreightBillScan {
            get;
            set;
        }

        public bool EDT_IncludeOrderDataInPackageScan {
            get;
            set;
        }

        public bool EDT_IncludeOrderDataInDamage {
            get;
            set;
        }

        public bool EDT_RegisterArrivalScanOnPackageWeightCorrection {
            get;
            set;
        }

        public bool EDT_ExportAllCustomers {
            get;
            set;
        }

        public bool EDT_DisableEDCforPickupDelivery {
            get;
            set;
        }

        public bool EDT_AllowUpdateForInvoicedOrder {
            get;
            set;
        }

        public bool EDT_PauseExport {
            get;
            set;
        }

        public bool EDT_OnlyImportMappedCustomers {
            get;
            set;
        }

        public bool EDT_OnlyExportMappedCustomers {
            get;
            set;
        }

        public bool EDT_UseRawDataFormatAsResponse {
            get;
            set;
        }

        public bool EDT_UseNewResponseFormat {
            get;
            set;
        }

        public bool EDT_PollerNoAutoDelayOnRetry {
            get;
            set;
        }

        public bool EDT_IsExternalCredit {
            get;
            set;
        }

        public bool EDT_NoUpdateIfReadyForInvoicing {
            get;
            set;
        }

        /// <summary>
        /// The three batch integers are cast directly and must be non-null.
        /// </summary>
        public int EDT_BatchCount {
            get;
            set;
        }

        public int EDT_BatchIntervalMinutesRunTime {
            get;
            set;
        }

        public int EDT_BatchMaxAttachmentsSizeMB {
            get;
            set;
        }

        /// <summary>
        /// EDT_BatchNextRunTime and EDT_BatchFixedRunTime are DateTime? values loaded via
        /// Util.CheckForNullableDate, so either can be empty on its own.
        /// </summary>
        public DateTime? EDT_BatchNextRunTime {
            get; set;
        }

        public DateTime? EDT_BatchFixedRunTime {
            get; set;
        }

        /// <summary>
        /// Sets nothing itself; each property keeps its default until assigned.
        /// </summary>
        public ExternalDataTransfer() { }

        public ExternalDataTransfer(DataRow dr) {
            Load(dr);
        }

        /// <summary>
        /// Reads the columns one after another and stops at the first failing cast or unknown
        /// column. Because the properties read before that point are already assigned, a failed
        /// load leaves a half-filled object behind rather than none.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr) {
            // OFF_Id is taken from the row, so the table must carry an OFF_Id column alongside the
            // EDT_ ones.
            OFF_Id = (int)dr["OFF_Id"];
            Id = (int)dr["EDT_Id"];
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
            // Direct int casts: a DBNull or non-Int32 value throws, and the rest of the row goes
            // unread.
            EDT_PollerRetries = (int)dr["EDT_PollerRetries"];
            EDT_PollerLatestErrorEmailCount = (int)dr["EDT_PollerLatestErrorEmailCount"];
            // Uses CheckForNullDecimal, not the CheckForNullableDecimal seen in other cache items,
            // because the target property is a plain decimal.
            EDT_PollerIntervalMinutes = Util.CheckForNullDecimal(dr["EDT_PollerIntervalMinutes"]);
            // Uses ToString instead of a cast. A DBNull name becomes an empty string rather than
            // throwing, and a non-string value becomes its text form.
            Name = dr["EDT_Name"].ToString();
            EDT_OrderServiceUsername = (string)dr["EDT_OrderServiceUsername"];
            EDT_OrderServicePassword = (string)dr["EDT_OrderServicePassword"];
            EDT_OrderServiceIdentity = (string)dr["EDT_OrderServiceIdentity"];
            // Two tests guard the Guid cast: DBNull, and a value whose text is empty. A stored
            // Guid always has non-empty text, so it passes both and is written in the default form
            // of 32 hex digits grouped 8-4-4-4-12 with hyphens, 36 characters in all. Any other
            // non-empty value, such as a string, makes the cast throw InvalidCastException.
            if (dr["EDT_ApiKey"] != DBNull.Value && !string.IsNullOrEmpty(dr["EDT_ApiKey"].ToString())) {
                EDT_ApiKey = ((Guid)dr["EDT_ApiKey"]).ToString();
            }
            else {
                // Null, not an empty string, marks a missing key.
                EDT_ApiKey = null;
            }
            EDT_LatestPollTime = Util.CheckForNullableDate(dr["EDT_LatestPollTime"]);
            EDT_PollerLatestErrorEmailTime = Util.CheckForNullableDate(dr["EDT_PollerLatestErrorEmailTime"]);
            EDT_DuplicateUpdateDays = (int)dr["EDT_DuplicateUpdateDays"];
            EDT_DuplicateExternalIdCheck = (bool)dr["EDT_DuplicateExternalIdCheck"];
            EDT_DuplicateExternalIdMerge = (bool)dr["EDT_DuplicateExternalIdMerge"];
            EDT_DuplicateFreightBillCheck = (bool)dr["EDT_DuplicateFreightBillCheck"];
            EDT_CreateNewOnUpdate = (bool)dr["EDT_CreateNewOnUpdate"];
            EDT_NoImport = (bool)dr["EDT_NoImport"];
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
            EDT_ExportAllCustomers = (bool)dr["EDT_ExportAllCustomers"];
            EDT_DisableEDCforPickupDelivery = (bool)dr["EDT_DisableEDCforPickupDelivery"];
            EDT_AllowUpdateForInvoicedOrder = (bool)dr["EDT_AllowUpdateForInvoicedOrder"];
            // Read between the flags, but through Util.CheckForNullableInteger into an int? rather
            // than by a bool or int cast.
            EDT_AllowUpdateOfTrashedOrderSec = Util.CheckForNullableInteger(dr["EDT_AllowUpdateOfTrashedOrderSec"]);
            EDT_PauseExport = (bool)dr["EDT_PauseExport"];
            EDT_OnlyImportMappedCustomers = (bool)dr["EDT_OnlyImportMappedCustomers"];
            EDT_OnlyExportMappedCustomers = (bool)dr["EDT_OnlyExportMappedCustomers"];
            EDT_UseRawDataFormatAsResponse = (bool)dr["EDT_UseRawDataFormatAsResponse"];
            EDT_UseNewResponseFormat = (bool)dr["EDT_UseNewResponseFormat"];
            EDT_PollerNoAutoDelayOnRetry = (bool)dr["EDT_PollerNoAutoDelayOnRetry"];
            EDT_IsExternalCredit = (bool)dr["EDT_IsExternalCredit"];
            EDT_NoUpdateIfReadyForInvoicing = (bool)dr["EDT_NoUpdateIfReadyForInvoicing"];
            // As with the poller counters, these casts require non-null Int32 columns.
            EDT_BatchCount = (int)dr["EDT_BatchCount"];
            EDT_BatchIntervalMinutesRunTime = (int)dr["EDT_BatchIntervalMinutesRunTime"];
            EDT_BatchMaxAttachmentsSizeMB = (int)dr["EDT_BatchMaxAttachmentsSizeMB"];
            EDT_BatchNextRunTime = Util.CheckForNullableDate(dr["EDT_BatchNextRunTime"]);
            EDT_BatchFixedRunTime = Util.CheckForNullableDate(dr["EDT_BatchFixedRunTime"]);
            // IsActive is set last, so if any earlier cast throws it keeps its previous value.
            IsActive = (bool)dr["EDT_Active"];
        }

        /// <summary>
        /// Only forwards to LoadAsSearchResult, so a full load reads no more columns than a search
        /// result.
        /// </summary>
        public void Load(DataRow dr) {
            LoadAsSearchResult(dr);
        }
    }
}
