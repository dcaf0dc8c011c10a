using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings;

/// <summary>
/// Declares the PackageIdExtension settings operations keyed by OFF_Id and PIE_Id: create new,
/// search with an activeOnly flag, fetch one, save, toggle active, check and perform deletion, and
/// reorder one step or alphabetically.
/// </summary>
public interface IPackageIdExtension
{
    PackageIdExtension GetNew(int OFF_Id);

    bool SetActive(int OFF_Id, int PIE_Id, bool PIE_Active);

    bool CheckDelete(int OFF_Id, int PIE_Id);
    bool Delete(int OFF_Id, int PIE_Id);
    bool ChangeOrder(int OFF_Id, int PIE_Id, bool Up);
    bool ChangeOrderAlpha(int OFF_Id, bool falling);



    List<PackageIdExtension> Search(int OFF_Id, bool activeOnly);
    PackageIdExtension GetSingle(int OFF_Id, int PIE_Id);

    void Save(PackageIdExtension mod);
}
