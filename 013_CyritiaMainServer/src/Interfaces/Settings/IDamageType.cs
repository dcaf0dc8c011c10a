using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings;

/// <summary>
/// Declares the DamageType settings operations keyed by OFF_Id and DAT_Id: create new, search,
/// fetch one, save, toggle active, check and perform deletion, reorder, and choose a default.
/// </summary>
public interface IDamageType
{
    DamageType GetNew(int OFF_Id);
    /// <summary>
    /// SetDefault returns the DamageType list rather than a flag.
    /// </summary>
    List<DamageType> SetDefault(int OFF_Id, int DAT_Id);
    bool SetActive(int OFF_Id, int DAT_Id, bool DAT_Active);

    bool CheckDelete(int OFF_Id, int DAT_Id);
    bool Delete(int OFF_Id, int DAT_Id);
    bool ChangeOrder(int OFF_Id, int DAT_Id, bool Up);
    bool ChangeOrderAlpha(int OFF_Id, bool falling);



    List<DamageType> Search(int OFF_Id, bool activeOnly);
    DamageType GetSingle(int OFF_Id, int DAT_Id);

    void Save(DamageType mod);
}
