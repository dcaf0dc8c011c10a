/*
 * Declares bill lists, single-bill lookup and reports for a supplier, plus an ownership check of
 * an SBI_Id against a SUP_Id.
 */
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Web.Supplier
{
    public interface ISupplierBills : ISoaService
    {
        DataSet GetSupplierBillsForSupplier(int OFF_Id, int SUP_Id);
        DataSet GetSupplierBill(int OFF_Id, int SBI_Id);
        DataSet GetSupplierBillReports(int OFF_Id, int SUP_Id);
        bool CheckOwnership(int OFF_Id, int SUP_Id, int SBI_Id);
    }
}
