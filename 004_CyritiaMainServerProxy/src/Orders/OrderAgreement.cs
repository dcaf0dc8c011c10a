/*
 * Forwards each order-agreement operation to one shared caller. Every method packs its arguments
 * into a matching parameter object and hands it to the injected caller's generic RestCall along
 * with a fixed route string, then returns that call's result unchanged. Methods read no state
 * except the caller reference, so they can be called in any order. Routes are always
 * "/OrdersOrderAgreement/" plus the method name and a trailing slash, and parameter types are
 * always "OrderAgreement" plus the method name plus "Parameter". There is no validation, retry or
 * exception handling here, so any failure raised by RestCall reaches the caller as is.
 */
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Api.Model.Parameters.Orders;
using System.Data;
using System.Collections.Generic;
using System;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using ShipmentSyncAction = Cyritia.Main.Model.ShipmentSyncAction;
namespace Cyritia.Main.ServerProxy.Orders
{
    /// <summary>
    /// Every public method takes OFF_Id as its first argument and copies it into its parameter
    /// object, so each request carries that value next to its own keys.
    /// </summary>
    public class OrderAgreement : IOrderAgreement
    {
        /// <summary>
        /// The class's only state, set once by the constructor and shared by every method, so all
        /// calls go through the same caller instance.
        /// </summary>
        private readonly ICallerBase _callerBase;
        /// <summary>
        /// The caller is stored without a check; a null value is not rejected here and would
        /// surface as a NullReferenceException on the first method call.
        /// </summary>
        public OrderAgreement(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }
        /// <summary>
        /// Copies both ids by name. For example, GetAgreement(5, 12) builds a parameter with OFF_Id
        /// 5 and OAG_Id 12 for the route "/OrdersOrderAgreement/GetAgreement/", and the DataSet
        /// comes back exactly as RestCall yields it.
        /// </summary>
        public DataSet GetAgreement(int OFF_Id, int OAG_Id)
        {
            // The generic argument is the type RestCall must produce; it matches the method's
            // return type, so the value is returned without a cast or conversion.
            return _callerBase.RestCall<DataSet>("/OrdersOrderAgreement/GetAgreement/", new OrderAgreementGetAgreementParameter() 
            {
                OFF_Id = OFF_Id,
                OAG_Id = OAG_Id
            });
        }
        /// <summary>
        /// Same path as GetAgreement but keyed by a code string; a null or empty code is forwarded
        /// unchanged rather than checked.
        /// </summary>
        public DataSet GetAgreementByCode(int OFF_Id, string OAG_Code)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderAgreement/GetAgreementByCode/", new OrderAgreementGetAgreementByCodeParameter() 
            {
                OFF_Id = OFF_Id,
                OAG_Code = OAG_Code
            });
        }
        /// <summary>
        /// Keyed by price list id instead of agreement id; apart from the key and route it follows
        /// the same path as GetAgreement.
        /// </summary>
        public DataSet GetAgreementByPriceList(int OFF_Id, int PLI_Id)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderAgreement/GetAgreementByPriceList/", new OrderAgreementGetAgreementByPriceListParameter() 
            {
                OFF_Id = OFF_Id,
                PLI_Id = PLI_Id
            });
        }
        /// <summary>
        /// Three alternative customer keys travel together. None is required here, and any left
        /// null is sent as null, so which key decides the match is not settled in this method.
        /// </summary>
        public DataSet GetCustomer(int OFF_Id, string CUS_Guid, string CUS_CustomerCode, string CUS_CustomerNumber)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderAgreement/GetCustomer/", new OrderAgreementGetCustomerParameter() 
            {
                OFF_Id = OFF_Id,
                CUS_Guid = CUS_Guid,
                CUS_CustomerCode = CUS_CustomerCode,
                CUS_CustomerNumber = CUS_CustomerNumber
            });
        }
        /// <summary>
        /// No lookup happens on this side: one call carries every reference field, including the
        /// password and the CRE_InetUser flag, so the choice between getting and creating is not
        /// made in this method.
        /// </summary>
        public DataSet GetOrCreateCustomerReference(int OFF_Id, int CRE_CUS_Id, string CRE_Name, string CRE_Phone, string CRE_MobilePhone, string CRE_EmailAddress, string CRE_Password, bool CRE_InetUser)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderAgreement/GetOrCreateCustomerReference/", new OrderAgreementGetOrCreateCustomerReferenceParameter() 
            {
                OFF_Id = OFF_Id,
                CRE_CUS_Id = CRE_CUS_Id,
                CRE_Name = CRE_Name,
                CRE_Phone = CRE_Phone,
                CRE_MobilePhone = CRE_MobilePhone,
                CRE_EmailAddress = CRE_EmailAddress,
                CRE_Password = CRE_Password,
                CRE_InetUser = CRE_InetUser
            });
        }
        /// <summary>
        /// The widest query in the class. The nullable dates and ids are forwarded as null when
        /// absent, while EMT_Id, DEL_Id_WebService and EDT_Id_Excluded are plain ints and always
        /// send a number, 0 included. The result is a typed list of the aliased ShipmentSyncAction
        /// rather than a DataSet.
        /// </summary>
        public List<ShipmentSyncAction> GetWaitingSyncActions(int OFF_Id, string username, string password, int EMT_Id, int DEL_Id_WebService, DateTime? orderDateFrom, DateTime? orderDateTo, bool onlyUnhandled, int? exportClusterMember, int? DEL_Id_Test, int? EDT_Id, int EDT_Id_Excluded)
        {
            // Property names here keep their own casing (username, orderDateFrom,
            // exportClusterMember) next to the prefixed ones, and the initializer must match the
            // parameter class exactly, so a rename on either side breaks compilation.
            return _callerBase.RestCall<List<ShipmentSyncAction>>("/OrdersOrderAgreement/GetWaitingSyncActions/", new OrderAgreementGetWaitingSyncActionsParameter() 
            {
                OFF_Id = OFF_Id,
                username = username,
                password = password,
                EMT_Id = EMT_Id,
                DEL_Id_WebService = DEL_Id_WebService,
                orderDateFrom = orderDateFrom,
                orderDateTo = orderDateTo,
                onlyUnhandled = onlyUnhandled,
                exportClusterMember = exportClusterMember,
                DEL_Id_Test = DEL_Id_Test,
                EDT_Id = EDT_Id,
                EDT_Id_Excluded = EDT_Id_Excluded
            });
        }
        /// <summary>
        /// EDT_Id is nullable here, unlike in GetFilesToReimport where it is a plain int; a null is
        /// passed straight into the parameter.
        /// </summary>
        public DataSet GetWaitingExternalCreditSyncActions(int OFF_Id, int? EDT_Id)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderAgreement/GetWaitingExternalCreditSyncActions/", new OrderAgreementGetWaitingExternalCreditSyncActionsParameter() 
            {
                OFF_Id = OFF_Id,
                EDT_Id = EDT_Id
            });
        }
        /// <summary>
        /// EDT_Id cannot be null here, so a caller with no value must pick a number itself before
        /// calling.
        /// </summary>
        public DataSet GetFilesToReimport(int OFF_Id, int EDT_Id)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderAgreement/GetFilesToReimport/", new OrderAgreementGetFilesToReimportParameter() 
            {
                OFF_Id = OFF_Id,
                EDT_Id = EDT_Id
            });
        }
        /// <summary>
        /// The counter and both times are sent as given; a null time is forwarded as null, and the
        /// method never substitutes the current time.
        /// </summary>
        public bool UpdatePoller(int OFF_Id, int EDT_Id, int EDT_PollerLatestErrorEmailCount, DateTime? EDT_PollerLatestErrorEmailTime, DateTime? EDT_LatestPollTime)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderAgreement/UpdatePoller/", new OrderAgreementUpdatePollerParameter() 
            {
                OFF_Id = OFF_Id,
                EDT_Id = EDT_Id,
                EDT_PollerLatestErrorEmailCount = EDT_PollerLatestErrorEmailCount,
                EDT_PollerLatestErrorEmailTime = EDT_PollerLatestErrorEmailTime,
                EDT_LatestPollTime = EDT_LatestPollTime
            });
        }
        /// <summary>
        /// Keyed by EDT_Id together with FileName; the int from RestCall is returned with no
        /// default applied here.
        /// </summary>
        public int GetRetryCount(int OFF_Id, int EDT_Id, string FileName)
        {
            return _callerBase.RestCall<int>("/OrdersOrderAgreement/GetRetryCount/", new OrderAgreementGetRetryCountParameter() 
            {
                OFF_Id = OFF_Id,
                EDT_Id = EDT_Id,
                FileName = FileName
            });
        }
        /// <summary>
        /// Thirty positional arguments map one to one onto same-named properties: 13 ints, 12
        /// strings, 4 bools and a nullable time. Many neighbouring arguments share a type, so a
        /// call that swaps two ints or two strings still compiles; named arguments at call sites
        /// keep the order explicit.
        /// </summary>
        public int SaveExternalDataLog(int OFF_Id, int EDL_EDT_Id, int EDL_DEL_Id, int EDL_CUS_Id, int EDL_FSF_Id, int EDL_FSF_Id_StandardXml, int EDL_SYA_Id, int EDL_EDR_Id, int EDL_SSS_Id, int EDL_RetryCount, int EDL_OrderCount, int EDL_DownloadUploadTimeSec, int EDL_StorageTime, string EDL_MessageType, string EDL_TransportName, string EDL_Filename, string EDL_MessageId, string EDL_InternalOrderId, string EDL_InternalOrderSubId, string EDL_ExternalOrderId, string EDL_ExternalOrderSubId, string EDL_FreightBillNumber, string EDL_PackageId, string EDL_CustomerCode, string EDL_Message, bool EDL_Import, bool EDL_Errors, bool EDL_Warnings, bool EDL_ResponseSent, DateTime? EDL_Time)
        {
            return _callerBase.RestCall<int>("/OrdersOrderAgreement/SaveExternalDataLog/", new OrderAgreementSaveExternalDataLogParameter() 
            {
                OFF_Id = OFF_Id,
                EDL_EDT_Id = EDL_EDT_Id,
                EDL_DEL_Id = EDL_DEL_Id,
                EDL_CUS_Id = EDL_CUS_Id,
                EDL_FSF_Id = EDL_FSF_Id,
                EDL_FSF_Id_StandardXml = EDL_FSF_Id_StandardXml,
                EDL_SYA_Id = EDL_SYA_Id,
                EDL_EDR_Id = EDL_EDR_Id,
                EDL_SSS_Id = EDL_SSS_Id,
                EDL_RetryCount = EDL_RetryCount,
                EDL_OrderCount = EDL_OrderCount,
                EDL_DownloadUploadTimeSec = EDL_DownloadUploadTimeSec,
                EDL_StorageTime = EDL_StorageTime,
                EDL_MessageType = EDL_MessageType,
                EDL_TransportName = EDL_TransportName,
                EDL_Filename = EDL_Filename,
                EDL_MessageId = EDL_MessageId,
                EDL_InternalOrderId = EDL_InternalOrderId,
                EDL_InternalOrderSubId = EDL_InternalOrderSubId,
                EDL_ExternalOrderId = EDL_ExternalOrderId,
                EDL_ExternalOrderSubId = EDL_ExternalOrderSubId,
                EDL_FreightBillNumber = EDL_FreightBillNumber,
                EDL_PackageId = EDL_PackageId,
                EDL_CustomerCode = EDL_CustomerCode,
                EDL_Message = EDL_Message,
                EDL_Import = EDL_Import,
                EDL_Errors = EDL_Errors,
                EDL_Warnings = EDL_Warnings,
                EDL_ResponseSent = EDL_ResponseSent,
                EDL_Time = EDL_Time
            });
        }
        /// <summary>
        /// Fourteen arguments are copied unchanged. ERE_MessageId is an int here, while
        /// EDL_MessageId in SaveExternalDataLog is a string, so a value moved between the two needs
        /// conversion by the caller.
        /// </summary>
        public bool SaveExternalDataResponse(int OFF_Id, int EDT_Id, int ERE_ERT_Id, int ERE_EMT_Id, int ERE_DEL_Id, int ERE_CUS_Id, int ERE_MessageId, string ERE_ExternalId, string ERE_ExternalSubId, string ERE_FreightBill, string ERE_PackageId, string ERE_ErrorMessage, string ERE_WarningMessage, string ERE_GuidReceiver)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderAgreement/SaveExternalDataResponse/", new OrderAgreementSaveExternalDataResponseParameter() 
            {
                OFF_Id = OFF_Id,
                EDT_Id = EDT_Id,
                ERE_ERT_Id = ERE_ERT_Id,
                ERE_EMT_Id = ERE_EMT_Id,
                ERE_DEL_Id = ERE_DEL_Id,
                ERE_CUS_Id = ERE_CUS_Id,
                ERE_MessageId = ERE_MessageId,
                ERE_ExternalId = ERE_ExternalId,
                ERE_ExternalSubId = ERE_ExternalSubId,
                ERE_FreightBill = ERE_FreightBill,
                ERE_PackageId = ERE_PackageId,
                ERE_ErrorMessage = ERE_ErrorMessage,
                ERE_WarningMessage = ERE_WarningMessage,
                ERE_GuidReceiver = ERE_GuidReceiver
            });
        }
        /// <summary>
        /// EDE_Id and IsHandled go out together with the file name, and the int that RestCall
        /// yields is returned without interpretation.
        /// </summary>
        public int SaveErrorMoveDeleteFile(int OFF_Id, int EDE_Id, int EDE_EDT_Id, string EDE_Filename, bool IsHandled)
        {
            return _callerBase.RestCall<int>("/OrdersOrderAgreement/SaveErrorMoveDeleteFile/", new OrderAgreementSaveErrorMoveDeleteFileParameter() 
            {
                OFF_Id = OFF_Id,
                EDE_Id = EDE_Id,
                EDE_EDT_Id = EDE_EDT_Id,
                EDE_Filename = EDE_Filename,
                IsHandled = IsHandled
            });
        }
        /// <summary>
        /// Sends ECD_Id and EDL_Id in one call; the bool result is passed back without being
        /// checked.
        /// </summary>
        public bool SetLogExternalCredit(int OFF_Id, int ECD_Id, int EDL_Id)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderAgreement/SetLogExternalCredit/", new OrderAgreementSetLogExternalCreditParameter() 
            {
                OFF_Id = OFF_Id,
                ECD_Id = ECD_Id,
                EDL_Id = EDL_Id
            });
        }
        /// <summary>
        /// EDR_Failed travels with the id, so a success and a failure are both reported through
        /// this one route.
        /// </summary>
        public bool SetFileReimported(int OFF_Id, int EDR_Id, bool EDR_Failed)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderAgreement/SetFileReimported/", new OrderAgreementSetFileReimportedParameter() 
            {
                OFF_Id = OFF_Id,
                EDR_Id = EDR_Id,
                EDR_Failed = EDR_Failed
            });
        }
        /// <summary>
        /// Returns a DataSet rather than a DateTime, so callers read the poll time out of the set
        /// themselves.
        /// </summary>
        public DataSet GetLatestPollTime(int OFF_Id, int EDT_Id)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderAgreement/GetLatestPollTime/", new OrderAgreementGetLatestPollTimeParameter() 
            {
                OFF_Id = OFF_Id,
                EDT_Id = EDT_Id
            });
        }
        /// <summary>
        /// Only OFF_Id is sent; this parameter object carries no other filter.
        /// </summary>
        public DataSet GetTransportPollers(int OFF_Id)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderAgreement/GetTransportPollers/", new OrderAgreementGetTransportPollersParameter() 
            {
                OFF_Id = OFF_Id
            });
        }
        /// <summary>
        /// Scoped by EDT_Id like the other EDT_Id-keyed reads; the DataSet is not cached here, so
        /// each call repeats the request.
        /// </summary>
        public DataSet GetTransferCustomers(int OFF_Id, int EDT_Id)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderAgreement/GetTransferCustomers/", new OrderAgreementGetTransferCustomersParameter() 
            {
                OFF_Id = OFF_Id,
                EDT_Id = EDT_Id
            });
        }
        /// <summary>
        /// Same shape as GetTransferCustomers, with only the route and parameter type differing.
        /// </summary>
        public DataSet GetTransferErrorFilesOnMoveDelete(int OFF_Id, int EDT_Id)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderAgreement/GetTransferErrorFilesOnMoveDelete/", new OrderAgreementGetTransferErrorFilesOnMoveDeleteParameter() 
            {
                OFF_Id = OFF_Id,
                EDT_Id = EDT_Id
            });
        }
        /// <summary>
        /// SYA_Id, SHI_Id, SHI_ExternalId and the NewResponseFormat flag are all sent together, so
        /// any precedence among the ids is not decided in this method.
        /// </summary>
        public ShipmentSyncAction GetSyncAction(int OFF_Id, int SYA_Id, int SHI_Id, int EMT_Id, string SHI_ExternalId, bool NewResponseFormat)
        {
            return _callerBase.RestCall<ShipmentSyncAction>("/OrdersOrderAgreement/GetSyncAction/", new OrderAgreementGetSyncActionParameter() 
            {
                OFF_Id = OFF_Id,
                SYA_Id = SYA_Id,
                SHI_Id = SHI_Id,
                EMT_Id = EMT_Id,
                SHI_ExternalId = SHI_ExternalId,
                NewResponseFormat = NewResponseFormat
            });
        }
        /// <summary>
        /// Returns a typed list of ExternalCreditData keyed by SBI_Id rather than a DataSet.
        /// </summary>
        public List<ExternalCreditData> GetExternalCreditSupplierBillData(int OFF_Id, int SBI_Id)
        {
            return _callerBase.RestCall<List<ExternalCreditData>>("/OrdersOrderAgreement/GetExternalCreditSupplierBillData/", new OrderAgreementGetExternalCreditSupplierBillDataParameter() 
            {
                OFF_Id = OFF_Id,
                SBI_Id = SBI_Id
            });
        }
        /// <summary>
        /// Although it sets state, this returns a DataSet, as SetSyncActionHandled and
        /// MarkAsNotSent do, while SetSyncStatus returns a bool; each route keeps its own result
        /// type.
        /// </summary>
        public DataSet SetExternalCreditSyncActionHandled(int OFF_Id, int ECY_Id)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderAgreement/SetExternalCreditSyncActionHandled/", new OrderAgreementSetExternalCreditSyncActionHandledParameter() 
            {
                OFF_Id = OFF_Id,
                ECY_Id = ECY_Id
            });
        }
        /// <summary>
        /// Takes only the SYA_Id; the returned DataSet is passed back without being inspected.
        /// </summary>
        public DataSet SetSyncActionHandled(int OFF_Id, int SYA_Id)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderAgreement/SetSyncActionHandled/", new OrderAgreementSetSyncActionHandledParameter() 
            {
                OFF_Id = OFF_Id,
                SYA_Id = SYA_Id
            });
        }
        /// <summary>
        /// logTime is nullable and forwarded as null when absent; no time is filled in here.
        /// </summary>
        public DataSet MarkAsNotSent(int OFF_Id, int SYA_Id, DateTime? logTime)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderAgreement/MarkAsNotSent/", new OrderAgreementMarkAsNotSentParameter() 
            {
                OFF_Id = OFF_Id,
                SYA_Id = SYA_Id,
                logTime = logTime
            });
        }
        /// <summary>
        /// Sends the action id and the status id; the bool from RestCall is returned unchanged.
        /// </summary>
        public bool SetSyncStatus(int OFF_Id, int SYA_Id, int SSS_Id)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderAgreement/SetSyncStatus/", new OrderAgreementSetSyncStatusParameter() 
            {
                OFF_Id = OFF_Id,
                SYA_Id = SYA_Id,
                SSS_Id = SSS_Id
            });
        }
        /// <summary>
        /// Looks up by customer code string, whereas GetAddressById takes the numeric CUS_Id; both
        /// return a DataSet.
        /// </summary>
        public DataSet GetAddress(int OFF_Id, string CUS_CustomerCode)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderAgreement/GetAddress/", new OrderAgreementGetAddressParameter() 
            {
                OFF_Id = OFF_Id,
                CUS_CustomerCode = CUS_CustomerCode
            });
        }
        /// <summary>
        /// The numeric counterpart of GetAddress, using the same pattern with a different key.
        /// </summary>
        public DataSet GetAddressById(int OFF_Id, int CUS_Id)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderAgreement/GetAddressById/", new OrderAgreementGetAddressByIdParameter() 
            {
                OFF_Id = OFF_Id,
                CUS_Id = CUS_Id
            });
        }
        /// <summary>
        /// Keyed by SYA_Id; the counters arrive inside a DataSet and are not read here.
        /// </summary>
        public DataSet GetMessageCounters(int OFF_Id, int SYA_Id)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderAgreement/GetMessageCounters/", new OrderAgreementGetMessageCountersParameter() 
            {
                OFF_Id = OFF_Id,
                SYA_Id = SYA_Id
            });
        }
        /// <summary>
        /// SHI_ExternalId is sent as given, so null or empty strings are not filtered out before
        /// the call.
        /// </summary>
        public bool SetExternalId(int OFF_Id, int SHI_Id, string SHI_ExternalId)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderAgreement/SetExternalId/", new OrderAgreementSetExternalIdParameter() 
            {
                OFF_Id = OFF_Id,
                SHI_Id = SHI_Id,
                SHI_ExternalId = SHI_ExternalId
            });
        }
        /// <summary>
        /// Returns an int id for a name; whatever value RestCall gives for an unmatched name is
        /// passed through unchanged.
        /// </summary>
        public int GetCountryByName(int OFF_Id, string COU_Name)
        {
            return _callerBase.RestCall<int>("/OrdersOrderAgreement/GetCountryByName/", new OrderAgreementGetCountryByNameParameter() 
            {
                OFF_Id = OFF_Id,
                COU_Name = COU_Name
            });
        }
        /// <summary>
        /// Same result type as GetCountryByName but keyed by code, while GetCountryNameByCode takes
        /// the same code and returns a string instead.
        /// </summary>
        public int GetCountryByCode(int OFF_Id, string COU_Code)
        {
            return _callerBase.RestCall<int>("/OrdersOrderAgreement/GetCountryByCode/", new OrderAgreementGetCountryByCodeParameter() 
            {
                OFF_Id = OFF_Id,
                COU_Code = COU_Code
            });
        }
        /// <summary>
        /// Returns the string from RestCall directly, so a null result reaches the caller as null.
        /// </summary>
        public string GetCountryNameByCode(int OFF_Id, string COU_Code)
        {
            return _callerBase.RestCall<string>("/OrdersOrderAgreement/GetCountryNameByCode/", new OrderAgreementGetCountryNameByCodeParameter() 
            {
                OFF_Id = OFF_Id,
                COU_Code = COU_Code
            });
        }
        /// <summary>
        /// Keyed by EDF_Id, the same key that GetExternalDataFormatTransformTemplate uses.
        /// </summary>
        public DataSet GetGenericTextSettings(int OFF_Id, int EDF_Id)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderAgreement/GetGenericTextSettings/", new OrderAgreementGetGenericTextSettingsParameter() 
            {
                OFF_Id = OFF_Id,
                EDF_Id = EDF_Id
            });
        }
        /// <summary>
        /// Sends both EMP_Id and VHC_Id in one parameter; the int result is not checked here.
        /// </summary>
        public int GetResourceActiveWorkingSession(int OFF_Id, int EMP_Id, int VHC_Id)
        {
            return _callerBase.RestCall<int>("/OrdersOrderAgreement/GetResourceActiveWorkingSession/", new OrderAgreementGetResourceActiveWorkingSessionParameter() 
            {
                OFF_Id = OFF_Id,
                EMP_Id = EMP_Id,
                VHC_Id = VHC_Id
            });
        }
        /// <summary>
        /// Returns a list of ints; the freight bill string is forwarded without trimming or checks.
        /// </summary>
        public List<int> GetOrdersByFreightBill(int OFF_Id, int EDT_Id, string DEL_FreightBill)
        {
            return _callerBase.RestCall<List<int>>("/OrdersOrderAgreement/GetOrdersByFreightBill/", new OrderAgreementGetOrdersByFreightBillParameter() 
            {
                OFF_Id = OFF_Id,
                EDT_Id = EDT_Id,
                DEL_FreightBill = DEL_FreightBill
            });
        }
        /// <summary>
        /// Keyed by EDF_Id, whereas the two transport methods below take ETP_Id; all three return
        /// the string as RestCall yields it.
        /// </summary>
        public string GetExternalDataFormatTransformTemplate(int OFF_Id, int EDF_Id)
        {
            return _callerBase.RestCall<string>("/OrdersOrderAgreement/GetExternalDataFormatTransformTemplate/", new OrderAgreementGetExternalDataFormatTransformTemplateParameter() 
            {
                OFF_Id = OFF_Id,
                EDF_Id = EDF_Id
            });
        }
        /// <summary>
        /// Same shape as GetExternalDataFormatTransformTemplate, but keyed by the transport id
        /// ETP_Id.
        /// </summary>
        public string GetExternalDataTransportTransformTemplate(int OFF_Id, int ETP_Id)
        {
            return _callerBase.RestCall<string>("/OrdersOrderAgreement/GetExternalDataTransportTransformTemplate/", new OrderAgreementGetExternalDataTransportTransformTemplateParameter() 
            {
                OFF_Id = OFF_Id,
                ETP_Id = ETP_Id
            });
        }
        /// <summary>
        /// Shares the ETP_Id key with the transport template method, and only the route differs
        /// between the two calls.
        /// </summary>
        public string GetExternalDataTransportPollMessage(int OFF_Id, int ETP_Id)
        {
            return _callerBase.RestCall<string>("/OrdersOrderAgreement/GetExternalDataTransportPollMessage/", new OrderAgreementGetExternalDataTransportPollMessageParameter() 
            {
                OFF_Id = OFF_Id,
                ETP_Id = ETP_Id
            });
        }
    }
}
