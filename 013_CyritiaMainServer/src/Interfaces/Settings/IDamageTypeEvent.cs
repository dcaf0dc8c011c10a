using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings;

/// <summary>
/// Declares activation, deletion check, deletion, reordering, save and update for DamageTypeEvent
/// records, with no search or fetch member. Delete is keyed by DTE_Id, while the other keyed calls
/// take DAT_Id.
/// </summary>
public interface IDamageTypeEvent
{
    bool SetActive(int OFF_Id, int DAT_Id, bool DAT_Active);
    bool CheckDelete(int OFF_Id, int DAT_Id);
    bool ChangeOrder(int OFF_Id, int DAT_Id, bool Up);
    bool ChangeOrderAlpha(int OFF_Id, bool falling);

    void Save(DamageTypeEvent mod);
    bool Delete(int OFF_Id, int DTE_Id);

    void Update(DamageTypeEvent mod);
}
