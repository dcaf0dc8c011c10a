using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings;

/// <summary>
/// Declares the DamageReason settings operations keyed by OFF_Id and DAR_Id: create new, search
/// with an activeOnly flag, fetch one, save, toggle active, check and perform deletion, and reorder
/// one step or alphabetically.
/// </summary>
public interface IDamageReason
{
    DamageReason GetNew(int OFF_Id);

    bool SetActive(int OFF_Id, int DAR_Id, bool DAR_Active);

    bool CheckDelete(int OFF_Id, int DAR_Id);
    bool Delete(int OFF_Id, int DAR_Id);
    bool ChangeOrder(int OFF_Id, int DAR_Id, bool Up);
    bool ChangeOrderAlpha(int OFF_Id, bool falling);



    List<DamageReason> Search(int OFF_Id, bool activeOnly);
    DamageReason GetSingle(int OFF_Id, int DAR_Id);

    void Save(DamageReason mod);
}
