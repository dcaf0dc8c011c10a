/*
 * Declares single fetch, save and listing of SupplierBillSummaryExport models by SSU_Id. Save
 * returns an int.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Interfaces.Economy.SupplierBills.Exports
{
    public interface ISupplierBillSummaryExport
    {
        SupplierBillSummaryExport GetSingle(int OFF_Id, int SSU_Id);
        int Save(int OFF_Id, SupplierBillSummaryExport mod);
        List<SupplierBillSummaryExport> GetAll(int OFF_Id);
    }
}
