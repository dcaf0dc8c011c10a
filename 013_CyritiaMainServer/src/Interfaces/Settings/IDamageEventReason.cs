/*
 * Declares activation, deletion check, deletion, reordering, save and update for DamageEventReason
 * records. There is no search, fetch or create member here. Delete is keyed by DER_Id, while the
 * other keyed calls take DAT_Id.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings;

public interface IDamageEventReason
{
    bool SetActive(int OFF_Id, int DAT_Id, bool DAT_Active);

    bool CheckDelete(int OFF_Id, int DAT_Id);
    bool ChangeOrder(int OFF_Id, int DAT_Id, bool Up);
    bool ChangeOrderAlpha(int OFF_Id, bool falling);

    void Save(DamageEventReason mod);
    bool Delete(int OFF_Id, int DER_Id);
    void Update(DamageEventReason mod);
}
