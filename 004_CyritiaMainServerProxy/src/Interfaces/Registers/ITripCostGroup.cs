/*
 * Declares TripCostGroup records scoped by OFF_Id and addressed by TCG_Id. It has a transaction
 * trio, GetNew, SetActive, CheckDelete, Delete, Search, GetSingle and Save. ChangeOrder names its
 * id itemId and its direction up, and no SetDefault is declared.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Interfaces.Registers
{
    public interface ITripCostGroup
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        TripCostGroup GetNew(int OFF_Id);

        bool SetActive(int OFF_Id, int TCG_Id, bool TCG_Active);

        bool CheckDelete(int OFF_Id, int TCG_Id);

        bool Delete(int OFF_Id, int TCG_Id);

        List<TripCostGroup> Search(int OFF_Id, bool activeOnly);

        TripCostGroup GetSingle(int OFF_Id, int TCG_Id);

        void Save(TripCostGroup mod);

        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        bool ChangeOrder(int OFF_Id, int itemId, bool up);
    }
}
