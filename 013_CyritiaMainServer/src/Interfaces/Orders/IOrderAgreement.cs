/*
 * Declares agreement and customer lookups, sync action queues for shipments and external credits,
 * poller state, logging of transfers, responses and error files, reimport tracking, country
 * lookups and transform templates. Each member takes OFF_Id first. Results mix DataSets, typed
 * lists and scalar ids, and EDT_Id links many of the poller and log calls.
 */
using Cyritia.Main.Model;
using System;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Interfaces.Orders
{
    public interface IOrderAgreement
    {
        System.Data.DataSet GetAgreement(int OFF_Id, int OAG_Id);
        System.Data.DataSet GetAgreementByCode(int OFF_Id, string OAG_Code);
        System.Data.DataSet GetAgreementByPriceList(int OFF_Id, int PLI_Id);
        System.Data.DataSet GetCustomer(int OFF_Id, string CUS_Guid, string CUS_CustomerCode, string CUS_CustomerNumber);
        /// <summary>
        /// Takes all reference fields including a password and an InetUser flag, and returns a
        /// DataSet.
        /// </summary>
        System.Data.DataSet GetOrCreateCustomerReference(int OFF_Id, int CRE_CUS_Id, string CRE_Name, string CRE_Phone, string CRE_MobilePhone,
            string CRE_EmailAddress, string CRE_Password, bool CRE_InetUser);
        /// <summary>
        /// Takes credentials plus many filters; the dates, exportClusterMember, DEL_Id_Test and
        /// EDT_Id are nullable and can be left null, while EDT_Id_Excluded is a plain int.
        /// </summary>
        List<ShipmentSyncAction> GetWaitingSyncActions(int OFF_Id, string username, string password,
            int EMT_Id, int DEL_Id_WebService, DateTime? orderDateFrom, DateTime? orderDateTo, bool onlyUnhandled,
            int? exportClusterMember, int? DEL_Id_Test, int? EDT_Id, int EDT_Id_Excluded);
        /// <summary>
        /// EDT_Id is nullable here, unlike most EDT_Id arguments in this interface.
        /// </summary>
        System.Data.DataSet GetWaitingExternalCreditSyncActions(int OFF_Id, int? EDT_Id);
        System.Data.DataSet GetFilesToReimport(int OFF_Id, int EDT_Id);
        /// <summary>
        /// Writes the poller's error-email count and times; both times are nullable, so either can
        /// be left unset.
        /// </summary>
        bool UpdatePoller(int OFF_Id, int EDT_Id, int EDT_PollerLatestErrorEmailCount, DateTime? EDT_PollerLatestErrorEmailTime, DateTime? EDT_LatestPollTime);
        /// <summary>
        /// Returns an int count for one EDT_Id and file name, a value of the same type as
        /// EDL_RetryCount below.
        /// </summary>
        int GetRetryCount(int OFF_Id, int EDT_Id, string FileName);
        /// <summary>
        /// Writes one log row in a long fixed positional order of ids, counters, text fields, four
        /// flags and a nullable time, and returns an int.
        /// </summary>
        int SaveExternalDataLog(int OFF_Id, int EDL_EDT_Id, int EDL_DEL_Id, int EDL_CUS_Id, int EDL_FSF_Id, int EDL_FSF_Id_StandardXml, int EDL_SYA_Id, int EDL_EDR_Id,
            int EDL_SSS_Id, int EDL_RetryCount, int EDL_OrderCount, int EDL_DownloadUploadTimeSec, int EDL_StorageTime, string EDL_MessageType,
            string EDL_TransportName, string EDL_Filename, string EDL_MessageId, string EDL_InternalOrderId,
            string EDL_InternalOrderSubId, string EDL_ExternalOrderId, string EDL_ExternalOrderSubId, string EDL_FreightBillNumber,
            string EDL_PackageId, string EDL_CustomerCode, string EDL_Message, bool EDL_Import, bool EDL_Errors, bool EDL_Warnings, bool EDL_ResponseSent,
            DateTime? EDL_Time);
        /// <summary>
        /// Records a response for one message with error and warning text side by side.
        /// </summary>
        bool SaveExternalDataResponse(int OFF_Id, int EDT_Id, int ERE_ERT_Id, int ERE_EMT_Id, int ERE_DEL_Id, int ERE_CUS_Id, int ERE_MessageId,
            string ERE_ExternalId, string ERE_ExternalSubId, string ERE_FreightBill, string ERE_PackageId, string ERE_ErrorMessage,
            string ERE_WarningMessage, string ERE_GuidReceiver);
        /// <summary>
        /// IsHandled is passed with the file name, and an int is returned.
        /// </summary>
        int SaveErrorMoveDeleteFile(int OFF_Id, int EDE_Id, int EDE_EDT_Id, string EDE_Filename, bool IsHandled);
        bool SetLogExternalCredit(int OFF_Id, int ECD_Id, int EDL_Id);
        bool SetFileReimported(int OFF_Id, int EDR_Id, bool EDR_Failed);
        System.Data.DataSet GetLatestPollTime(int OFF_Id, int EDT_Id);
        System.Data.DataSet GetTransportPollers(int OFF_Id);
        System.Data.DataSet GetTransferCustomers(int OFF_Id, int EDT_Id);
        System.Data.DataSet GetTransferErrorFilesOnMoveDelete(int OFF_Id, int EDT_Id);
        /// <summary>
        /// Takes SYA_Id, SHI_Id and SHI_ExternalId together with a NewResponseFormat flag.
        /// </summary>
        ShipmentSyncAction GetSyncAction(int OFF_Id, Int32 SYA_Id, int SHI_Id, int EMT_Id, string SHI_ExternalId, bool NewResponseFormat);
        List<Cyritia.Main.Model.Order.ExternalCreditData> GetExternalCreditSupplierBillData(int OFF_Id, int SBI_Id);
        /// <summary>
        /// Marks a queued external credit action by ECY_Id, where SetSyncActionHandled does so by
        /// SYA_Id; both return DataSets.
        /// </summary>
        System.Data.DataSet SetExternalCreditSyncActionHandled(int OFF_Id, Int32 ECY_Id);
        System.Data.DataSet SetSyncActionHandled(int OFF_Id, Int32 SYA_Id);
        /// <summary>
        /// logTime is nullable, so the call can be made without a time.
        /// </summary>
        System.Data.DataSet MarkAsNotSent(int OFF_Id, Int32 SYA_Id, DateTime? logTime);
        bool SetSyncStatus(int OFF_Id, int SYA_Id, int SSS_Id);
        System.Data.DataSet GetAddress(int OFF_Id, string CUS_CustomerCode);
        System.Data.DataSet GetAddressById(int OFF_Id, int CUS_Id);
        System.Data.DataSet GetMessageCounters(int OFF_Id, int SYA_Id);
        bool SetExternalId(int OFF_Id, int SHI_Id, string SHI_ExternalId);
        /// <summary>
        /// Three country lookups: by name and by code to an int id, and by code to a name string.
        /// </summary>
        int GetCountryByName(int OFF_Id, string COU_Name);
        int GetCountryByCode(int OFF_Id, string COU_Code);
        string GetCountryNameByCode(int OFF_Id, string COU_Code);
        System.Data.DataSet GetGenericTextSettings(int OFF_Id, int EDF_Id);
        int GetResourceActiveWorkingSession(int OFF_Id, int EMP_Id, int VHC_Id);
        List<int> GetOrdersByFreightBill(int OFF_Id, int EDT_Id, string DEL_FreightBill);
        /// <summary>
        /// Templates and the poll message come back as strings, keyed by EDF_Id or ETP_Id.
        /// </summary>
        string GetExternalDataFormatTransformTemplate(int OFF_Id, int EDF_Id);
        string GetExternalDataTransportTransformTemplate(int OFF_Id, Int32 ETP_Id);
        string GetExternalDataTransportPollMessage(int OFF_Id, int ETP_Id);
    }
}
