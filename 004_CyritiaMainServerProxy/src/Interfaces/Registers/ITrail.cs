/*
 * Declares Trail records scoped by OFF_Id and addressed by TRA_Id. It has begin, commit and
 * rollback, GetNew, SetDefault returning a list, SetActive, CheckDelete, Delete, ChangeOrder with
 * an Up flag, ChangeOrderAlpha with a falling flag, Search, GetSingle and Save.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Interfaces.Registers
{
    public interface ITrail
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        Trail GetNew(int OFF_Id);

        List<Trail> SetDefault(int OFF_Id, int TRA_Id);

        bool SetActive(int OFF_Id, int TRA_Id, bool TRA_Active);

        bool CheckDelete(int OFF_Id, int TRA_Id);

        bool Delete(int OFF_Id, int TRA_Id);

        bool ChangeOrder(int OFF_Id, int TRA_Id, bool Up);

        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        List<Trail> Search(int OFF_Id, bool activeOnly);

        Trail GetSingle(int OFF_Id, int TRA_Id);

        void Save(Trail mod);
    }
}
