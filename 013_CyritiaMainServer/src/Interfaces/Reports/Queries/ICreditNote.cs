/*
 * Declares one query that returns the SupplierBills Header for SBI_Id, with an IncludeAccounting
 * flag.
 */
using Cyritia.Main.Model.ReportData.SupplierBills;

namespace Cyritia.Main.Server.Interfaces.Reports.Queries
{
    public interface ICreditNote
    {
        Header GetCreditNoteData(int OFF_Id, int SBI_Id, bool IncludeAccounting);
    }
}
