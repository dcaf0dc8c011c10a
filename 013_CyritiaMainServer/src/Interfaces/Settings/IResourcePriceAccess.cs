using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings;

/// <summary>
/// Declares the ResourcePriceAccess settings operations keyed by OFF_Id and RPA_Id: create new,
/// search with an activeOnly flag, fetch one, save, toggle active, check and perform deletion, and
/// reorder one step or alphabetically.
/// </summary>
public interface IResourcePriceAccess
{
    ResourcePriceAccess GetNew(int OFF_Id);

    bool SetActive(int OFF_Id, int RPA_Id, bool RPA_Active);

    bool CheckDelete(int OFF_Id, int RPA_Id);
    bool Delete(int OFF_Id, int RPA_Id);
    bool ChangeOrder(int OFF_Id, int RPA_Id, bool Up);
    bool ChangeOrderAlpha(int OFF_Id, bool falling);



    List<ResourcePriceAccess> Search(int OFF_Id, bool activeOnly);
    ResourcePriceAccess GetSingle(int OFF_Id, int RPA_Id);

    void Save(ResourcePriceAccess mod);
}
