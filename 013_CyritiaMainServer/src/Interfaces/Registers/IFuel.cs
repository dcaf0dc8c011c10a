/*
 * Declares the operations on Fuel records, addressed by FUE_Id. The members cover new, single,
 * search, save, delete, active flag and ordering, with no SetDefault and an itemId parameter on
 * ChangeOrder.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Registers
{
    public interface IFuel
    {
        Fuel GetNew(int OFF_Id);
        bool SetActive(int OFF_Id, int FUE_Id, bool FUE_Active);
        bool CheckDelete(int OFF_Id, int FUE_Id);
        bool Delete(int OFF_Id, int FUE_Id);
        List<Fuel> Search(int OFF_Id, bool activeOnly);
        Fuel GetSingle(int OFF_Id, int FUE_Id);
        void Save(Fuel? mod);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        bool ChangeOrder(int OFF_Id, int itemId, bool up);
    }
}
