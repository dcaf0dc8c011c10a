/*
 * Declares one query that returns the Invoices Header for INH_Id and IRT_Id, with flags for
 * accounting and resource data.
 */
using Cyritia.Main.Model.ReportData.Invoices;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Server.Interfaces.Reports.Queries
{
    public interface IInvoice
    {
        Header GetInvoiceData(int OFF_Id, int INH_Id, int IRT_Id, bool IncludeAccounting,
            bool IncludeResource);
    }
}
