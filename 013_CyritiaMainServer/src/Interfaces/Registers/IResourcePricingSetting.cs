/*
 * Declares the operations on ResourcePricingSetting records, addressed by RPS_Id. The members
 * cover new, single, search, save, delete, active flag, default and ordering; Save takes a
 * nullable model and no OFF_Id.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Registers
{
    public interface IResourcePricingSetting
    {
        ResourcePricingSetting GetNew(int OFF_Id);
        List<ResourcePricingSetting> SetDefault(int OFF_Id, int RPS_Id);
        bool SetActive(int OFF_Id, int RPS_Id, bool RPS_Active);
        bool CheckDelete(int OFF_Id, int RPS_Id);
        bool Delete(int OFF_Id, int RPS_Id);
        bool ChangeOrder(int OFF_Id, int RPS_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        List<ResourcePricingSetting> Search(int OFF_Id, bool activeOnly);
        ResourcePricingSetting GetSingle(int OFF_Id, int RPS_Id);
        void Save(ResourcePricingSetting? mod);
    }
}
