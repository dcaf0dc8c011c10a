/*
 * Declares Product records scoped by OFF_Id and addressed by PRO_Id. It has a transaction trio,
 * GetNew, SetActive, two ordering calls, CheckDelete, Delete, Search, GetSingle and Save.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Interfaces.Registers
{
    public interface IProduct
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        Product GetNew(int OFF_Id);

        bool SetActive(int OFF_Id, int PRO_Id, bool PRO_Active);

        /// <summary>
        /// Here SetDefault returns bool, unlike the registers whose SetDefault returns a list of
        /// records.
        /// </summary>
        bool SetDefault(int OFF_Id, int PRO_Id);

        bool ChangeOrder(int OFF_Id, int PRO_Id, bool Up);

        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        bool CheckDelete(int OFF_Id, int PRO_Id);

        bool Delete(int OFF_Id, int PRO_Id);

        List<Product> Search(int OFF_Id, bool activeOnly);

        Product GetSingle(int OFF_Id, int PRO_Id);

        void Save(Product mod);
    }
}
