/*
 * Declares supplier bill period types as SupplierBillPeriodType models keyed by SPT_Id, the key
 * name that ISupplierBill.CreateBillPeriod and IResourceCrediting.PreparePricingQueue take.
 */
namespace Cyritia.Main.ServerProxy.Interfaces.Economy.SupplierBills
{
    using System.Collections.Generic;

    using Cyritia.Main.Model;

    public interface ISupplierBillPeriodType
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        /// <summary>
        /// Takes only OFF_Id, with no active filter.
        /// </summary>
        List<SupplierBillPeriodType> Search(int OFF_Id);

        SupplierBillPeriodType GetNew(int OFF_Id);

        SupplierBillPeriodType GetSingle(int OFF_Id, int SPT_Id);

        void Save(SupplierBillPeriodType mod);

        bool CheckDelete(int OFF_Id, int SPT_Id);

        bool Delete(int OFF_Id, int SPT_Id);

        bool SetActive(int OFF_Id, int SPT_Id, bool SPT_Active);

        bool ChangeOrder(int OFF_Id, int SPT_Id, bool Up);

        bool ChangeOrderAlpha(int OFF_Id, bool falling);
    }
}
