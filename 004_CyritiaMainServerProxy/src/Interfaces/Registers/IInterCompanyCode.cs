/*
 * Declares InterCompanyCode records scoped by OFF_Id and addressed by ICC_Id. It has begin, commit
 * and rollback, GetNew, SetDefault returning a list, SetActive, CheckDelete, Delete, ChangeOrder
 * with an Up flag, ChangeOrderAlpha with a falling flag, Search, GetSingle and Save.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Interfaces.Registers
{
    public interface IInterCompanyCode
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        InterCompanyCode GetNew(int OFF_Id);

        List<InterCompanyCode> SetDefault(int OFF_Id, int ICC_Id);

        bool SetActive(int OFF_Id, int ICC_Id, bool ICC_Active);

        bool CheckDelete(int OFF_Id, int ICC_Id);

        bool Delete(int OFF_Id, int ICC_Id);

        bool ChangeOrder(int OFF_Id, int ICC_Id, bool Up);

        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        List<InterCompanyCode> Search(int OFF_Id, bool activeOnly);

        InterCompanyCode GetSingle(int OFF_Id, int ICC_Id);

        void Save(InterCompanyCode mod);
    }
}
