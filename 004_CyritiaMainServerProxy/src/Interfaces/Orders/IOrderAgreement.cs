/*
 * Declares the contract for a server-proxy data service. It covers transaction control, customer,
 * address, country and agreement lookups, external data polling and logging, and shipment and
 * external-credit sync actions. Most lookups return an untyped DataSet, while sync actions and
 * credit data come back as model types. The ShipmentSyncAction alias makes that name bind to the
 * type in Cyritia.Main.Model ahead of any same-named type in the imported namespaces.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using ShipmentSyncAction = Cyritia.Main.Model.ShipmentSyncAction;

namespace Cyritia.Main.ServerProxy.Interfaces.Orders
{
    /// <summary>
    /// Every data method takes OFF_Id as its first parameter, and only the three transaction
    /// methods do not. The interface itself does not enforce any call order.
    /// </summary>
    public interface IOrderAgreement
    {
        /// <summary>
        /// Begin and Commit report success as a bool, while Rollback returns nothing, so callers
        /// can only check the outcome of the first two.
        /// </summary>
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        DataSet GetAgreement(int OFF_Id, int OAG_Id);
        DataSet GetAgreementByCode(int OFF_Id, string OAG_Code);
        DataSet GetAgreementByPriceList(int OFF_Id, int PLI_Id);
        DataSet GetCustomer(int OFF_Id, string CUS_Guid, string CUS_CustomerCode, string CUS_CustomerNumber);
        DataSet GetOrCreateCustomerReference(int OFF_Id, int CRE_CUS_Id, string CRE_Name, string CRE_Phone, string CRE_MobilePhone, string CRE_EmailAddress, string CRE_Password, bool CRE_InetUser);
        /// <summary>
        /// The date bounds, exportClusterMember and DEL_Id_Test are nullable, so callers may pass
        /// null. How null is treated is left to the implementation.
        /// </summary>
        List<ShipmentSyncAction> GetWaitingSyncActions(int OFF_Id, string username, string password, int EMT_Id, int DEL_Id_WebService, DateTime? orderDateFrom, DateTime? orderDateTo, Boolean onlyUnhandled, int? exportClusterMember, int? DEL_Id_Test);
        DataSet GetWaitingExternalCreditSyncActions(int OFF_Id);
        DataSet GetFilesToReimport(int OFF_Id, int EDT_Id);
        Boolean UpdatePoller(int OFF_Id, int EDT_Id, int EDT_PollerLatestErrorEmailCount, DateTime? EDT_PollerLatestErrorEmailTime, DateTime? EDT_LatestPollTime);
        int GetRetryCount(int OFF_Id, int EDT_Id, string FileName);
        /// <summary>
        /// This takes 29 positional arguments, many of them ints, strings and Booleans of the same
        /// type. The compiler cannot catch two of them swapped, so check the argument order against
        /// this signature whenever it changes.
        /// </summary>
        int SaveExternalDataLog(int OFF_Id, int EDL_EDT_Id, int EDL_DEL_Id, int EDL_CUS_Id, int EDL_FSF_Id, int EDL_FSF_Id_StandardXml, int EDL_SYA_Id, int EDL_EDR_Id, int EDL_RetryCount, int EDL_OrderCount, int EDL_DownloadUploadTimeSec, int EDL_StorageTime, string EDL_MessageType, string EDL_TransportName, string EDL_Filename, string EDL_MessageId, string EDL_InternalOrderId, string EDL_InternalOrderSubId, string EDL_ExternalOrderId, string EDL_ExternalOrderSubId, string EDL_FreightBillNumber, string EDL_PackageId, string EDL_CustomerCode, string EDL_Message, Boolean EDL_Import, Boolean EDL_Errors, Boolean EDL_Warnings, Boolean EDL_ResponseSent, DateTime? EDL_Time);
        Boolean SaveExternalDataResponse(int OFF_Id, int EDT_Id, int ERE_ERT_Id, int ERE_EMT_Id, int ERE_DEL_Id, int ERE_CUS_Id, int ERE_MessageId, string ERE_ExternalId, string ERE_ExternalSubId, string ERE_FreightBill, string ERE_PackageId, string ERE_ErrorMessage, string ERE_WarningMessage, string ERE_GuidReceiver);
        int SaveErrorMoveDeleteFile(int OFF_Id, int EDE_Id, int EDE_EDT_Id, string EDE_Filename, Boolean IsHandled);
        Boolean SetLogExternalCredit(int OFF_Id, int ECD_Id, int EDL_Id);
        Boolean SetFileReimported(int OFF_Id, int EDR_Id, Boolean EDR_Failed);
        DataSet GetLatestPollTime(int OFF_Id, int EDT_Id);
        DataSet GetTransportPollers(int OFF_Id);
        DataSet GetTransferCustomers(int OFF_Id, int EDT_Id);
        DataSet GetTransferErrorFilesOnMoveDelete(int OFF_Id, int EDT_Id);
        /// <summary>
        /// This returns a single ShipmentSyncAction, unlike GetWaitingSyncActions, which returns a
        /// list. NewResponseFormat is passed through as a flag.
        /// </summary>
        ShipmentSyncAction GetSyncAction(int OFF_Id, int SYA_Id, int SHI_Id, int EMT_Id, string SHI_ExternalId, Boolean NewResponseFormat);
        List<ExternalCreditData> GetExternalCreditSupplierBillData(int OFF_Id, int SBI_Id);
        DataSet SetExternalCreditSyncActionHandled(int OFF_Id, int ECY_Id);
        DataSet SetSyncActionHandled(int OFF_Id, int SYA_Id);
        /// <summary>
        /// logTime is nullable, so callers may omit the time.
        /// </summary>
        DataSet MarkAsNotSent(int OFF_Id, int SYA_Id, DateTime? logTime);
        Boolean SetSyncStatus(int OFF_Id, int SYA_Id, int SSS_Id);
        DataSet GetAddress(int OFF_Id, string CUS_CustomerCode);
        DataSet GetAddressById(int OFF_Id, int CUS_Id);
        DataSet GetMessageCounters(int OFF_Id, int SYA_Id);
        Boolean SetExternalId(int OFF_Id, int SHI_Id, string SHI_ExternalId);
        int GetCountryByName(int OFF_Id, string COU_Name);
        int GetCountryByCode(int OFF_Id, string COU_Code);
        string GetCountryNameByCode(int OFF_Id, string COU_Code);
        DataSet GetGenericTextSettings(int OFF_Id, int EDF_Id);
        int GetResourceActiveWorkingSession(int OFF_Id, int EMP_Id, int VHC_Id);
    }
}
