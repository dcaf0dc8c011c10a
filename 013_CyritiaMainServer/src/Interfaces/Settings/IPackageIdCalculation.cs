using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings;

/// <summary>
/// Declares the PackageIdCalculation settings operations keyed by OFF_Id and PCA_Id: create new,
/// search with an activeOnly flag, fetch one, save, toggle active, check and perform deletion, and
/// reorder one step or alphabetically.
/// </summary>
public interface IPackageIdCalculation
{
    PackageIdCalculation GetNew(int OFF_Id);

    bool SetActive(int OFF_Id, int PCA_Id, bool PCA_Active);

    bool CheckDelete(int OFF_Id, int PCA_Id);
    bool Delete(int OFF_Id, int PCA_Id);
    bool ChangeOrder(int OFF_Id, int PCA_Id, bool Up);
    bool ChangeOrderAlpha(int OFF_Id, bool falling);



    List<PackageIdCalculation> Search(int OFF_Id, bool activeOnly);
    PackageIdCalculation GetSingle(int OFF_Id, int PCA_Id);

    void Save(PackageIdCalculation mod);
}
