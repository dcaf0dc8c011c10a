/*
 * Declares the operations on LooseItemType records, addressed by LIT_Id. The members cover new,
 * single, search, save, delete, active flag, default and ordering, with OFF_Id first except in
 * Save.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Registers
{
    public interface ILooseItemType
    {
        LooseItemType GetNew(int OFF_Id);
        List<LooseItemType> SetDefault(int OFF_Id, int LIT_Id);
        bool SetActive(int OFF_Id, int LIT_Id, bool LIT_Active);
        bool CheckDelete(int OFF_Id, int LIT_Id);
        bool Delete(int OFF_Id, int LIT_Id);
        bool ChangeOrder(int OFF_Id, int LIT_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        List<LooseItemType> Search(int OFF_Id, bool activeOnly);
        LooseItemType GetSingle(int OFF_Id, int LIT_Id);
        void Save(LooseItemType? mod);
    }
}
