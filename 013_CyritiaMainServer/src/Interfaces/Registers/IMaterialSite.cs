/*
 * Declares the operations on MaterialSite records, addressed by MAS_Id. The members cover new,
 * single, search, save, delete, active flag, default and ordering, with OFF_Id first except in
 * Save.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Registers
{
    public interface IMaterialSite
    {
        MaterialSite GetNew(int OFF_Id);
        List<MaterialSite> SetDefault(int OFF_Id, int MAS_Id);
        bool SetActive(int OFF_Id, int MAS_Id, bool MAS_Active);
        bool CheckDelete(int OFF_Id, int MAS_Id);
        bool Delete(int OFF_Id, int MAS_Id);
        bool ChangeOrder(int OFF_Id, int MAS_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        List<MaterialSite> Search(int OFF_Id, bool activeOnly);
        MaterialSite GetSingle(int OFF_Id, int MAS_Id);
        void Save(MaterialSite? mod);
    }
}
