using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings;

/// <summary>
/// Declares the PackageSetting operations keyed by OFF_Id and PGS_Id: create new, search, fetch
/// one, save, toggle active, check and perform deletion, reorder, and choose a default.
/// </summary>
public interface IPackageSetting
{
    PackageSetting GetNew(int OFF_Id);

    bool SetActive(int OFF_Id, int PGS_Id, bool PGS_Active);

    bool CheckDelete(int OFF_Id, int PGS_Id);
    bool Delete(int OFF_Id, int PGS_Id);
    /// <summary>
    /// SetDefault returns bool here, not a list.
    /// </summary>
    bool SetDefault(int OFF_Id, int PGS_Id);
    /// <summary>
    /// Column data goes in as loose ids, order, width and visibility, and an int comes back.
    /// </summary>
    int SaveColumn(int OFF_Id, int PGO_Id, int PGO_PGC_Id,int PGO_PGS_Id, int PGO_Order, int PGO_Width, bool PGO_Visible);
    bool ChangeOrder(int OFF_Id, int PGS_Id, bool Up);
    bool ChangeOrderAlpha(int OFF_Id, bool falling);



    List<PackageSetting> Search(int OFF_Id, bool activeOnly);
    /// <summary>
    /// The fetch method is named GetSingleNEW.
    /// </summary>
    PackageSetting GetSingleNEW(int OFF_Id, int PGS_Id);

    void Save(PackageSetting mod);
}
