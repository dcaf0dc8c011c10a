/*
 * Lists period invoices, searches periods by region and period type, and removes the accounting
 * data of a period while leaving the period's own member set as it is.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Interfaces.Economy.Invoices
{
    public interface IInvoicePeriod
    {
        List<InvoiceHeader> GetPeriodInvoices(int OFF_Id, int INP_Id);
        /// <summary>
        /// With LatestOnly, only the most recent periods are expected; it returns a lazy
        /// IEnumerable rather than a list.
        /// </summary>
        IEnumerable<Cyritia.Main.Model.InvoicePeriod> Search(int OFF_Id, int REG_Id, int IPT_Id, bool LatestOnly);
        bool DeleteInvoicePeriodAccountingData(int OFF_Id, int INP_Id);
    }
}
