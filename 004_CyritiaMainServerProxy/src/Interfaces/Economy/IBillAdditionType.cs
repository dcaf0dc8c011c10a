/*
 * Declares BillAdditionType maintenance for one OFF_Id: new, default selection returning the list,
 * activation, delete check and delete, and reordering by step or alphabetically. It also offers
 * search, load and save.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy
{
    public interface IBillAdditionType
    {

        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        BillAdditionType GetNew(int OFF_Id);

        List<BillAdditionType> SetDefault(int OFF_Id, int BAT_Id);

        bool SetActive(int OFF_Id, int BAT_Id, bool BAT_Active);

        bool CheckDelete(int OFF_Id, int BAT_Id);

        bool Delete(int OFF_Id, int BAT_Id);

        bool ChangeOrder(int OFF_Id, int BAT_Id, bool Up);

        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        List<BillAdditionType> Search(int OFF_Id, bool activeOnly);

        BillAdditionType GetSingle(int OFF_Id, int BAT_Id);

        void Save(BillAdditionType mod);

    }

}
