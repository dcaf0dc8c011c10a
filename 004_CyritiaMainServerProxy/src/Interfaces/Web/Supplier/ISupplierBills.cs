/*
 * Supplier counterpart of the subcontractor bill calls: bills and bill reports per SUP id, one
 * bill by SBI id, and a check of SBI id against SUP id.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Web.Supplier
{
    public interface ISupplierBills
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        DataSet GetSupplierBillsForSupplier(int OFF_Id, int SUP_Id);
        DataSet GetSupplierBill(int OFF_Id, int SBI_Id);
        DataSet GetSupplierBillReports(int OFF_Id, int SUP_Id);
        bool CheckOwnership(int OFF_Id, int SUP_Id, int SBI_Id);

    }
}
