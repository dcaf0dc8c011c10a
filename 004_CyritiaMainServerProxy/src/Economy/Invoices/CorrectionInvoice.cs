/*
 * Sends correction-invoice queries and saves to a remote service. Every method puts its arguments
 * into its own parameter object and calls the injected caller's RestCall with a route under
 * /EconomyInvoicesCorrectionInvoice/. Each call is typed to the DataSet, list, bool or int that
 * the method declares. The instance holds only the caller, so the methods do not depend on each
 * other and can run in any order. Ids are not validated here, and any exception from RestCall
 * reaches the caller unchanged.
 */
using System.Data;
using Cyritia.Main.Api.Model.Parameters.Economy.Invoices;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Economy.Invoices;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Server.Interfaces.Economy.Invoices;

namespace Cyritia.Main.ServerProxy.Economy.Invoices;

public class CorrectionInvoice : ICorrectionInvoice
{
    /// <summary>
    /// Assigned once in the constructor and used by all nine methods as their only route to the
    /// service.
    /// </summary>
    private readonly ICallerBase _callerBase;

    public CorrectionInvoice(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    public DataSet GetAllCreditCommentTypes(int OFF_Id)
    {
        CorrectionInvoiceGetAllCreditCommentTypesParameter correctionInvoiceGetAllCreditCommentTypesParameter = new() { OFF_Id = OFF_Id };
        return _callerBase.RestCall<DataSet>("/EconomyInvoicesCorrectionInvoice/GetAllCreditCommentTypes/", correctionInvoiceGetAllCreditCommentTypesParameter);
    }

    public DataSet GetAllDeliveries(int OFF_Id, int INH_Id)
    {
        CorrectionInvoiceGetAllDeliveriesParameter correctionInvoiceGetAllDeliveriesParameter = new() { OFF_Id = OFF_Id, INH_Id = INH_Id };
        return _callerBase.RestCall<DataSet>("/EconomyInvoicesCorrectionInvoice/GetAllDeliveries/", correctionInvoiceGetAllDeliveriesParameter);
    }

    public DataSet GetCorrectionsForInvoice(int OFF_Id, int INH_Id)
    {
        CorrectionInvoiceGetCorrectionsForInvoiceParameter correctionInvoiceGetCorrectionsForInvoiceParameter = new() { OFF_Id = OFF_Id, INH_Id = INH_Id };
        return _callerBase.RestCall<DataSet>("/EconomyInvoicesCorrectionInvoice/GetCorrectionsForInvoice/", correctionInvoiceGetCorrectionsForInvoiceParameter);
    }

    /// <summary>
    /// The nullable from-date is forwarded as it is, so a null start is sent to the service
    /// unchanged, while an until-date is always required. The answer comes back as an untyped
    /// DataSet, and the reader must know its tables.
    /// </summary>
    public DataSet GetOpenOrCreateInvoicePeriod(int OFF_Id, int REG_Id, int USR_Id, NodaTime.LocalDate? INP_InvoiceFromDate, NodaTime.LocalDate INP_InvoiceUntilDate)
    {
        CorrectionInvoiceGetOpenOrCreateInvoicePeriodParameter correctionInvoiceGetOpenOrCreateInvoicePeriodParameter = new() { OFF_Id = OFF_Id, REG_Id = REG_Id, USR_Id = USR_Id, INP_InvoiceFromDate = INP_InvoiceFromDate, INP_InvoiceUntilDate = INP_InvoiceUntilDate };
        return _callerBase.RestCall<DataSet>("/EconomyInvoicesCorrectionInvoice/GetOpenOrCreateInvoicePeriod/", correctionInvoiceGetOpenOrCreateInvoicePeriodParameter);
    }

    public DataSet GetInvoicesWithCorrections(int OFF_Id)
    {
        CorrectionInvoiceGetInvoicesWithCorrectionsParameter correctionInvoiceGetInvoicesWithCorrectionsParameter = new() { OFF_Id = OFF_Id };
        return _callerBase.RestCall<DataSet>("/EconomyInvoicesCorrectionInvoice/GetInvoicesWithCorrections/", correctionInvoiceGetInvoicesWithCorrectionsParameter);
    }

    /// <summary>
    /// SpecificOrders is only forwarded. This method and GetInvoiceOrders send the same three
    /// values to different routes: one returns invoice rows, the other deliveries.
    /// </summary>
    public List<InvoiceRowForCorrection> GetInvoiceRows(int OFF_Id, int INH_Id, bool SpecificOrders)
    {
        CorrectionInvoiceGetInvoiceRowsParameter correctionInvoiceGetInvoiceRowsParameter = new() { OFF_Id = OFF_Id, INH_Id = INH_Id, SpecificOrders = SpecificOrders };
        return _callerBase.RestCall<List<InvoiceRowForCorrection>>("/EconomyInvoicesCorrectionInvoice/GetInvoiceRows/", correctionInvoiceGetInvoiceRowsParameter);
    }

    /// <summary>
    /// The deliveries list is returned as RestCall produces it, with no filtering or sorting in
    /// this layer.
    /// </summary>
    public List<Delivery> GetInvoiceOrders(int OFF_Id, int INH_Id, bool SpecificOrders)
    {
        CorrectionInvoiceGetInvoiceOrdersParameter correctionInvoiceGetInvoiceOrdersParameter = new() { OFF_Id = OFF_Id, INH_Id = INH_Id, SpecificOrders = SpecificOrders };
        return _callerBase.RestCall<List<Delivery>>("/EconomyInvoicesCorrectionInvoice/GetInvoiceOrders/", correctionInvoiceGetInvoiceOrdersParameter);
    }

    /// <summary>
    /// The bool is whatever RestCall returns for this route. Nothing is retried or rolled back here
    /// if it is false.
    /// </summary>
    public bool SaveDeliveryCorrectionInvoice(int OFF_Id, int DEL_Id)
    {
        CorrectionInvoiceSaveDeliveryCorrectionInvoiceParameter correctionInvoiceSaveDeliveryCorrectionInvoiceParameter = new() { OFF_Id = OFF_Id, DEL_Id = DEL_Id };
        return _callerBase.RestCall<bool>("/EconomyInvoicesCorrectionInvoice/SaveDeliveryCorrectionInvoice/", correctionInvoiceSaveDeliveryCorrectionInvoiceParameter);
    }

    /// <summary>
    /// The region id is returned unchanged as an int. Any conversion or error handling happens
    /// inside RestCall.
    /// </summary>
    public int GetRegionForInvoice(int OFF_Id, int INH_Id)
    {
        CorrectionInvoiceGetRegionForInvoiceParameter correctionInvoiceGetRegionForInvoiceParameter = new() { OFF_Id = OFF_Id, INH_Id = INH_Id };
        return _callerBase.RestCall<int>("/EconomyInvoicesCorrectionInvoice/GetRegionForInvoice/", correctionInvoiceGetRegionForInvoiceParameter);
    }
}
