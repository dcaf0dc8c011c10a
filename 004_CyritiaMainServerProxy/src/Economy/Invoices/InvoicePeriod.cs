/*
 * Reaches invoice periods through callerBase.RestCall. It lists a period's invoice headers,
 * searches periods and deletes a period's accounting data, each via a literal
 * /EconomyInvoicesInvoicePeriod/ route and a matching parameter object.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy.Invoices;

namespace Cyritia.Main.ServerProxy.Economy.Invoices;

public class InvoicePeriod(ICallerBase callerBase) : IInvoicePeriod
{
    public List<Model.InvoiceHeader> GetPeriodInvoices(int OFF_Id, int INP_Id) => callerBase.RestCall<List<Model.InvoiceHeader>>("/EconomyInvoicesInvoicePeriod/GetPeriodInvoices/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoicePeriodGetPeriodInvoicesParameter
    {
        OFF_Id = OFF_Id,
        INP_Id = INP_Id
    });

    /// <summary>
    /// Returns IEnumerable&lt;Model.InvoicePeriod&gt; rather than a List, unlike the other Search
    /// methods. REG_Id, IPT_Id and LatestOnly are forwarded as given.
    /// </summary>
    public IEnumerable<Model.InvoicePeriod> Search(int OFF_Id, int REG_Id, int IPT_Id, bool LatestOnly) => callerBase.RestCall<IEnumerable<Model.InvoicePeriod>>("/EconomyInvoicesInvoicePeriod/Search/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoicePeriodSearchParameter
    {
        OFF_Id = OFF_Id,
        REG_Id = REG_Id,
        IPT_Id = IPT_Id,
        LatestOnly = LatestOnly
    });

    /// <summary>
    /// Takes the same OFF_Id and INP_Id pair as GetPeriodInvoices and returns the call's bool
    /// unchanged.
    /// </summary>
    public bool DeleteInvoicePeriodAccountingData(int OFF_Id, int INP_Id) => callerBase.RestCall<bool>("/EconomyInvoicesInvoicePeriod/DeleteInvoicePeriodAccountingData/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoicePeriodDeleteInvoicePeriodAccountingDataParameter
    {
        OFF_Id = OFF_Id,
        INP_Id = INP_Id
    });
}
