/*
 * Declares MaterialSite records scoped by OFF_Id and addressed by MAS_Id. It has begin, commit and
 * rollback, GetNew, SetDefault returning a list, SetActive, CheckDelete, Delete, ChangeOrder with
 * an Up flag, ChangeOrderAlpha with a falling flag, Search, GetSingle and Save.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Interfaces.Registers
{
    public interface IMaterialSite
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        MaterialSite GetNew(int OFF_Id);

        List<MaterialSite> SetDefault(int OFF_Id, int MAS_Id);

        bool SetActive(int OFF_Id, int MAS_Id, bool MAS_Active);

        bool CheckDelete(int OFF_Id, int MAS_Id);

        bool Delete(int OFF_Id, int MAS_Id);

        bool ChangeOrder(int OFF_Id, int MAS_Id, bool Up);

        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        List<MaterialSite> Search(int OFF_Id, bool activeOnly);

        MaterialSite GetSingle(int OFF_Id, int MAS_Id);

        void Save(MaterialSite mod);
    }
}
