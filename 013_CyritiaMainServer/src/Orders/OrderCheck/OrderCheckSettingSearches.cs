/*
 * Stores named order-check searches. GetSearch loads one by office and id, Save sends every field
 * of a search to a stored procedure and returns an integer from its scalar result, and Delete
 * removes one by id. Each is a single stored-procedure call through the injected IDatabaseAccess,
 * and no state is kept between calls. The required access level rises with the operation: reading
 * needs A, saving B and deleting C.
 */
using Newtonsoft.Json.Linq;
using NodaTime;
using NodaTime.Extensions;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Orders.OrderCheck;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Server.Orders.OrderCheck;

public class OrderCheckSettingSearches : IOrderCheckSettingSearches, IDatabaseAccesssProperty
{
    /// <summary>
    /// Injected by the constructor and shared by all three methods.
    /// </summary>
    private readonly IDatabaseAccess _databaseAccess;
    public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

    public OrderCheckSettingSearches(IDatabaseAccess databaseAccess)
    {
        _databaseAccess = databaseAccess;
    }

    /// <summary>
    /// Returns the procedure's DataSet as is; reading its tables and columns is left to the caller.
    /// </summary>
    [MethodAccess(AOB_AccessObject.ORC, ACL_AccessLevel.A)]
    public DataSet GetSearch(int OFF_Id, int OSS_Id)
    {
        return _databaseAccess.ExecuteDataSet("k2_orc_search_get_single",
            "OFF_Id", OFF_Id,
            "OSS_Id", OSS_Id);
    }

    /// <summary>
    /// Saves a search from its separate fields. No OSS_Id is passed, and the int comes from the
    /// procedure's scalar result through Util.CheckForNullInteger. Unlike the filter search in
    /// OrderCheck, text fields are sent as typed without turning '*' into '%', so a saved pattern
    /// such as "AB*" keeps its asterisk. It takes OSS_OrderNumber, OSS_ExternalPriceItemId and
    /// OSS_CreditingOnly, which that search method has no parameter for.
    /// </summary>
    [MethodAccess(AOB_AccessObject.ORC, ACL_AccessLevel.B)]
    public int Save(int OFF_Id, int OSS_OCS_Id, int OSS_CUS_Id, int OSS_DateMode, int OSS_PeriodOption, decimal? OSS_MinimumPrice, decimal? OSS_MaximumPrice, string OSS_Name,
        string OSS_CustomerCode, string OSS_CustomerName, string OSS_OrderNumber, string OSS_FreightBillNumber, string OSS_PackageId, string OSS_SenderReference,
        string OSS_ReceiverReference, string OSS_ProjectNumber, string OSS_PriceItemCode, string OSS_Sender, string OSS_CityFrom, string OSS_Receiver,
        string OSS_CityTo, string OSS_ExtraId1, string OSS_ExtraId2, string OSS_ExtraId3, string OSS_ExtraId4, string OSS_ExtraId5,
        string OSS_InvoiceNumber, string OSS_ExternalCreditNumber, LocalDate? OSS_ExternalCreditDate, bool? OSS_ExternalCreditDone, string OSS_ExternalPriceItemId,
        bool OSS_Invoiced, bool OSS_ReadyForInvoicing, bool OSS_NotReadyForInvoicing, bool OSS_NotToBeInvoiced, bool OSS_Credited,
        bool OSS_ReadyForCrediting, bool OSS_NotReadyForCrediting, bool OSS_NotToBeCredited, bool? OSS_CreditingOnly, bool OSS_NotValidated, bool OSS_ContractorInvoiceDone,
        bool OSS_Dispatched, bool OSS_TimeFailureOnly, bool OSS_ScheduledTemplate, string OSS_ScanComment, LocalDate? OSS_ScanDateEarliest, LocalDate? OSS_ScanDateLatest)
    {
        // Only the customer id goes through NullIfZeroOrEmpty; OSS_OCS_Id, the date mode and the
        // period option are sent as plain ints, zero included.
        return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_orc_search_save",
            "OFF_Id", OFF_Id,
            "OSS_OCS_Id", OSS_OCS_Id,
            "OSS_CUS_Id", _databaseAccess.NullIfZeroOrEmpty(OSS_CUS_Id),
            "OSS_DateMode", OSS_DateMode,
            "OSS_PeriodOption", OSS_PeriodOption,
            "OSS_MinimumPrice", OSS_MinimumPrice,
            "OSS_MaximumPrice", OSS_MaximumPrice,
            "OSS_Name", OSS_Name,
            "OSS_CustomerCode", OSS_CustomerCode,
            "OSS_CustomerName", OSS_CustomerName,
            "OSS_OrderNumber", OSS_OrderNumber,
            "OSS_FreightBillNumber", OSS_FreightBillNumber,
            "OSS_PackageId", OSS_PackageId,
            "OSS_SenderReference", OSS_SenderReference,
            "OSS_ReceiverReference", OSS_ReceiverReference,
            "OSS_ProjectNumber", OSS_ProjectNumber,
            "OSS_PriceItemCode", OSS_PriceItemCode,
            "OSS_Sender", OSS_Sender,
            "OSS_CityFrom", OSS_CityFrom,
            "OSS_Receiver", OSS_Receiver,
            "OSS_CityTo", OSS_CityTo,
            "OSS_ExtraId1", OSS_ExtraId1,
            "OSS_ExtraId2", OSS_ExtraId2,
            "OSS_ExtraId3", OSS_ExtraId3,
            "OSS_ExtraId4", OSS_ExtraId4,
            "OSS_ExtraId5", OSS_ExtraId5,
            "OSS_InvoiceNumber", OSS_InvoiceNumber,
            "OSS_ExternalCreditNumber", OSS_ExternalCreditNumber,
            "OSS_ExternalCreditDate", OSS_ExternalCreditDate,
            "OSS_ExternalCreditDone", OSS_ExternalCreditDone,
            "OSS_ExternalPriceItemId", OSS_ExternalPriceItemId,
            "OSS_Invoiced", OSS_Invoiced,
            "OSS_ReadyForInvoicing", OSS_ReadyForInvoicing,
            "OSS_NotReadyForInvoicing", OSS_NotReadyForInvoicing,
            "OSS_NotToBeInvoiced", OSS_NotToBeInvoiced,
            "OSS_Credited", OSS_Credited,
            "OSS_ReadyForCrediting", OSS_ReadyForCrediting,
            "OSS_NotReadyForCrediting", OSS_NotReadyForCrediting,
            "OSS_NotToBeCredited", OSS_NotToBeCredited,
            "OSS_CreditingOnly", OSS_CreditingOnly,
            "OSS_NotValidated", OSS_NotValidated,
            "OSS_ContractorInvoiceDone", OSS_ContractorInvoiceDone,
            "OSS_Dispatched", OSS_Dispatched,
            "OSS_TimeFailureOnly", OSS_TimeFailureOnly,
            "OSS_ScheduledTemplate", OSS_ScheduledTemplate,
            "OSS_ScanComment", OSS_ScanComment,
            "OSS_ScanDateEarliest", OSS_ScanDateEarliest,
            "OSS_ScanDateLatest", OSS_ScanDateLatest));
    }

    /// <summary>
    /// Needs the highest of the three levels used here; the bool is what ExecuteNonQuery reports.
    /// </summary>
    [MethodAccess(AOB_AccessObject.ORC, ACL_AccessLevel.C)]
    public bool Delete(int OFF_Id, int OSS_Id)
    {
        return _databaseAccess.ExecuteNonQuery("k2_orc_search_delete",
            "OFF_Id", OFF_Id,
            "OSS_Id", OSS_Id);
    }
}
