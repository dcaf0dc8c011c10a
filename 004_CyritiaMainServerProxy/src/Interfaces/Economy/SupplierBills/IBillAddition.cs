/*
 * Declares additions to a supplier bill keyed by SBA_Id: listing by SBI_Id, single reads, lookups
 * of addition types, regions and the employees and vehicles for an SBI_Id, saving, delete checks
 * and deletion.
 */
namespace Cyritia.Main.ServerProxy.Interfaces.Economy.SupplierBills
{
    using System.Data;

    public interface IBillAddition
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        DataSet GetAll(int OFF_Id, int SBI_Id);

        DataSet GetAllSingle(int OFF_Id, int SBA_Id);

        DataSet GetSingle(int OFF_Id, int SBA_Id);

        DataSet GetAllAdditionTypes(int OFF_Id);

        DataSet GetSupplierEmployees(int OFF_Id, int SBI_Id);

        DataSet GetSupplierVehicles(int OFF_Id, int SBI_Id);

        DataSet GetAllRegions(int OFF_Id);

        /// <summary>
        /// Takes the SBI_Id plus BAT_Id, REG_Id, EMP_Id and VHC_Id, and returns an int.
        /// </summary>
        int Save(int OFF_Id, int SBA_Id, int SBI_Id, int BAT_Id, int REG_Id, int EMP_Id, int VHC_Id, decimal SBA_Value, string SBA_Descr);

        bool CheckDelete(int OFF_Id, int SBA_Id);

        bool Delete(int OFF_Id, int SBA_Id);
    }
}
