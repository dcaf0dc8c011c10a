/*
 * Declares single, list and save access to SupplierBillSummaryExport records within an OFF_Id,
 * plus the transaction trio. Save takes the whole model and returns an int.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy.SupplierBills.Exports
{
    public interface ISupplierBillSummaryExport
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        SupplierBillSummaryExport GetSingle(int OFF_Id, int SSU_Id);
        int Save(int OFF_Id, SupplierBillSummaryExport mod);
        List<SupplierBillSummaryExport> GetAll(int OFF_Id);
    }
}
