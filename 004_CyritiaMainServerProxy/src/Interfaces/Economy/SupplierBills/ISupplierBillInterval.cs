/*
 * Declares supplier bill intervals as SupplierBillInterval models keyed by SII_Id, the key name
 * CreateBillPeriod and the billing lookups in ISupplierBill also take, covering reads, saving,
 * delete checks, active and default flags and ordering.
 */
namespace Cyritia.Main.ServerProxy.Interfaces.Economy.SupplierBills
{
    using System.Collections.Generic;

    using Cyritia.Main.Model;

    public interface ISupplierBillInterval
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        SupplierBillInterval GetSingle(int OFF_Id, int SII_Id);

        List<SupplierBillInterval> Search(int OFF_Id, bool ActiveOnly);

        SupplierBillInterval GetNew(int OFF_Id);

        void Save(SupplierBillInterval mod);

        bool CheckDelete(int OFF_Id, int SII_Id);

        bool Delete(int OFF_Id, int SII_Id);

        bool SetActive(int OFF_Id, int SII_Id, bool SII_Active);

        bool SetDefault(int OFF_Id, int SII_Id);

        bool ChangeOrder(int OFF_Id, int SII_Id, bool Up);

        bool ChangeOrderAlpha(int OFF_Id, bool falling);
    }
}
