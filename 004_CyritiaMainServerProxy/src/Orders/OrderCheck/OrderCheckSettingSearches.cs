/*
 * Reads, saves and deletes stored order check searches through the injected ICallerBase. Each
 * method wraps its arguments in a matching parameter object and returns what RestCall<T> yields.
 * GetSearch returns a DataSet, Save an int and Delete a bool; all take OFF_Id, with OSS_Id or
 * OSS_OCS_Id. The route prefix "/OrdersOrderCheckOrderCheckSettingSearches/" joins the
 * Orders.OrderCheck namespace path to the class name.
 */
using Cyritia.Main.Api.Model.Parameters.Orders.OrderCheck;
using Cyritia.Main.Server.Interfaces.Orders.OrderCheck;

namespace Cyritia.Main.ServerProxy.Orders.OrderCheck;

public class OrderCheckSettingSearches : IOrderCheckSettingSearches
{
    /// <summary>
    /// Assigned once in the constructor; the class keeps no other state between calls.
    /// </summary>
    private readonly ICallerBase _callerBase;
    public OrderCheckSettingSearches(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }
    /// <summary>
    /// The DataSet is returned as RestCall produces it; no tables or rows are inspected here.
    /// </summary>
    public System.Data.DataSet GetSearch(int OFF_Id, int OSS_Id)
    {
        return _callerBase.RestCall<System.Data.DataSet>("/OrdersOrderCheckOrderCheckSettingSearches/GetSearch/", new OrderCheckSettingSearchesGetSearchParameter(){OFF_Id = OFF_Id, OSS_Id = OSS_Id}, null);
    }
    /// <summary>
    /// Save takes no OSS_Id argument, so no identifier for the stored search itself is sent, and
    /// the int result comes back from RestCall unchanged. Many filter arguments mirror those of
    /// OrderCheck.GetAllSimpleResult with an OSS_ prefix. OSS_OrderNumber, OSS_CreditingOnly and
    /// OSS_ExternalPriceItemId have no counterpart in that search method.
    /// </summary>
    public int Save(int OFF_Id, int OSS_OCS_Id, int OSS_CUS_Id, int OSS_DateMode, int OSS_PeriodOption, decimal? OSS_MinimumPrice, decimal? OSS_MaximumPrice, string OSS_Name, string OSS_CustomerCode, string OSS_CustomerName, string OSS_OrderNumber, string OSS_FreightBillNumber, string OSS_PackageId, string OSS_SenderReference, string OSS_ReceiverReference, string OSS_ProjectNumber, string OSS_PriceItemCode, string OSS_Sender, string OSS_CityFrom, string OSS_Receiver, string OSS_CityTo, string OSS_ExtraId1, string OSS_ExtraId2, string OSS_ExtraId3, string OSS_ExtraId4, string OSS_ExtraId5, string OSS_InvoiceNumber, string OSS_ExternalCreditNumber, NodaTime.LocalDate? OSS_ExternalCreditDate, bool? OSS_ExternalCreditDone, string OSS_ExternalPriceItemId, bool OSS_Invoiced, bool OSS_ReadyForInvoicing, bool OSS_NotReadyForInvoicing, bool OSS_NotToBeInvoiced, bool OSS_Credited, bool OSS_ReadyForCrediting, bool OSS_NotReadyForCrediting, bool OSS_NotToBeCredited, bool? OSS_CreditingOnly, bool OSS_NotValidated, bool OSS_ContractorInvoiceDone, bool OSS_Dispatched, bool OSS_TimeFailureOnly, bool OSS_ScheduledTemplate, string OSS_ScanComment, NodaTime.LocalDate? OSS_ScanDateEarliest, NodaTime.LocalDate? OSS_ScanDateLatest)
    {
        // Every argument is copied to the property of the same name; nullable dates, prices and
        // flags are sent as null when given null.
        return _callerBase.RestCall<int>("/OrdersOrderCheckOrderCheckSettingSearches/Save/", new OrderCheckSettingSearchesSaveParameter(){OFF_Id = OFF_Id, OSS_OCS_Id = OSS_OCS_Id, OSS_CUS_Id = OSS_CUS_Id, OSS_DateMode = OSS_DateMode, OSS_PeriodOption = OSS_PeriodOption, OSS_MinimumPrice = OSS_MinimumPrice, OSS_MaximumPrice = OSS_MaximumPrice, OSS_Name = OSS_Name, OSS_CustomerCode = OSS_CustomerCode, OSS_CustomerName = OSS_CustomerName, OSS_OrderNumber = OSS_OrderNumber, OSS_FreightBillNumber = OSS_FreightBillNumber, OSS_PackageId = OSS_PackageId, OSS_SenderReference = OSS_SenderReference, OSS_ReceiverReference = OSS_ReceiverReference, OSS_ProjectNumber = OSS_ProjectNumber, OSS_PriceItemCode = OSS_PriceItemCode, OSS_Sender = OSS_Sender, OSS_CityFrom = OSS_CityFrom, OSS_Receiver = OSS_Receiver, OSS_CityTo = OSS_CityTo, OSS_ExtraId1 = OSS_ExtraId1, OSS_ExtraId2 = OSS_ExtraId2, OSS_ExtraId3 = OSS_ExtraId3, OSS_ExtraId4 = OSS_ExtraId4, OSS_ExtraId5 = OSS_ExtraId5, OSS_InvoiceNumber = OSS_InvoiceNumber, OSS_ExternalCreditNumber = OSS_ExternalCreditNumber, OSS_ExternalCreditDate = OSS_ExternalCreditDate, OSS_ExternalCreditDone = OSS_ExternalCreditDone, OSS_ExternalPriceItemId = OSS_ExternalPriceItemId, OSS_Invoiced = OSS_Invoiced, OSS_ReadyForInvoicing = OSS_ReadyForInvoicing, OSS_NotReadyForInvoicing = OSS_NotReadyForInvoicing, OSS_NotToBeInvoiced = OSS_NotToBeInvoiced, OSS_Credited = OSS_Credited, OSS_ReadyForCrediting = OSS_ReadyForCrediting, OSS_NotReadyForCrediting = OSS_NotReadyForCrediting, OSS_NotToBeCredited = OSS_NotToBeCredited, OSS_CreditingOnly = OSS_CreditingOnly, OSS_NotValidated = OSS_NotValidated, OSS_ContractorInvoiceDone = OSS_ContractorInvoiceDone, OSS_Dispatched = OSS_Dispatched, OSS_TimeFailureOnly = OSS_TimeFailureOnly, OSS_ScheduledTemplate = OSS_ScheduledTemplate, OSS_ScanComment = OSS_ScanComment, OSS_ScanDateEarliest = OSS_ScanDateEarliest, OSS_ScanDateLatest = OSS_ScanDateLatest}, null);
    }
    /// <summary>
    /// Deletes by OFF_Id and OSS_Id; the bool is returned without any local check.
    /// </summary>
    public bool Delete(int OFF_Id, int OSS_Id)
    {
        return _callerBase.RestCall<bool>("/OrdersOrderCheckOrderCheckSettingSearches/Delete/", new OrderCheckSettingSearchesDeleteParameter(){OFF_Id = OFF_Id, OSS_Id = OSS_Id}, null);
    }
}
