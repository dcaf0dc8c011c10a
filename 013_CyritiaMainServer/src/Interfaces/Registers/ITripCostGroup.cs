/*
 * Declares the operations on TripCostGroup records, addressed by TCG_Id. The members cover new,
 * single, search, save, delete, active flag and ordering; there is no SetDefault, and ChangeOrder
 * takes itemId.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Registers
{
    public interface ITripCostGroup
    {
        TripCostGroup GetNew(int OFF_Id);
        bool SetActive(int OFF_Id, int TCG_Id, bool TCG_Active);
        bool CheckDelete(int OFF_Id, int TCG_Id);
        bool Delete(int OFF_Id, int TCG_Id);
        List<TripCostGroup> Search(int OFF_Id, bool activeOnly);
        TripCostGroup GetSingle(int OFF_Id, int TCG_Id);
        void Save(TripCostGroup? mod);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        bool ChangeOrder(int OFF_Id, int itemId, bool up);
    }
}
