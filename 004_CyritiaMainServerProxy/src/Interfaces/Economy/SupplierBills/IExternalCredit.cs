/*
 * Declares listing external credits over a DateTime range, with separate Matched and Unmatched
 * flags, and deleting one by ECD_Id.
 */
namespace Cyritia.Main.ServerProxy.Interfaces.Economy.SupplierBills
{
    using System;
    using System.Data;

    public interface IExternalCredit
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        DataSet GetAll(int OFF_Id, DateTime DateFrom, DateTime DateTo, bool Matched, bool Unmatched);

        bool Delete(int OFF_Id, int ECD_Id);
    }
}
