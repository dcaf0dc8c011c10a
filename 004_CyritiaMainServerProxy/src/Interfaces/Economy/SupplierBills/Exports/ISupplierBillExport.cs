/*
 * Declares supplier bill export settings keyed by SES_Id, with SupplierBillExport model calls
 * (GetNew, GetSingle, Search, Save) beside DataSet calls (GetAll, GetAllSingle), plus delete
 * checks, active flags and ordering.
 */
namespace Cyritia.Main.ServerProxy.Interfaces.Economy.SupplierBills.Exports
{
    using System.Collections.Generic;
    using System.Data;

    using Cyritia.Main.Model;

    public interface ISupplierBillExport
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        SupplierBillExport GetSingle(int OFF_Id, int SES_Id);

        SupplierBillExport GetNew(int OFF_Id);

        List<SupplierBillExport> Search(int OFF_Id, bool ActiveOnly);

        /// <summary>
        /// Returns void, so success or failure is not reported through the return value.
        /// </summary>
        void Save(SupplierBillExport mod);

        bool CheckDelete(int OFF_Id, int SES_Id);

        bool Delete(int OFF_Id, int SES_Id);

        bool SetActive(int OFF_Id, int SES_Id, bool SES_Active);

        DataSet GetAll(int OFF_Id, bool ActiveOnly);

        DataSet GetAllSingle(int OFF_Id, int SES_Id);

        bool ChangeOrder(int OFF_Id, int SES_Id, bool Up);

        bool ChangeOrderAlpha(int OFF_Id, bool falling);
    }
}
