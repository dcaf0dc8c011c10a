/*
 * Declares LooseItemType records scoped by OFF_Id and addressed by LIT_Id. It has begin, commit
 * and rollback, GetNew, SetDefault returning a list, SetActive, CheckDelete, Delete, ChangeOrder
 * with an Up flag, ChangeOrderAlpha with a falling flag, Search, GetSingle and Save.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Interfaces.Registers
{
    public interface ILooseItemType
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        LooseItemType GetNew(int OFF_Id);

        List<LooseItemType> SetDefault(int OFF_Id, int LIT_Id);

        bool SetActive(int OFF_Id, int LIT_Id, bool LIT_Active);

        bool CheckDelete(int OFF_Id, int LIT_Id);

        bool Delete(int OFF_Id, int LIT_Id);

        bool ChangeOrder(int OFF_Id, int LIT_Id, bool Up);

        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        List<LooseItemType> Search(int OFF_Id, bool activeOnly);

        LooseItemType GetSingle(int OFF_Id, int LIT_Id);

        void Save(LooseItemType mod);
    }
}
