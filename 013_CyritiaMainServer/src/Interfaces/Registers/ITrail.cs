/*
 * Declares the operations on Trail records, addressed by TRA_Id. The members cover new, single,
 * search, save, delete, active flag, default and ordering, with OFF_Id first except in Save.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Registers
{
    public interface ITrail
    {
        Trail GetNew(int OFF_Id);
        List<Trail> SetDefault(int OFF_Id, int TRA_Id);
        bool SetActive(int OFF_Id, int TRA_Id, bool TRA_Active);
        bool CheckDelete(int OFF_Id, int TRA_Id);
        bool Delete(int OFF_Id, int TRA_Id);
        bool ChangeOrder(int OFF_Id, int TRA_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        List<Trail> Search(int OFF_Id, bool activeOnly);
        Trail GetSingle(int OFF_Id, int TRA_Id);
        void Save(Trail? mod);
    }
}
