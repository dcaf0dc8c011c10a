/*
 * Declares the DamageEvent settings operations keyed by OFF_Id and DAE_Id: create new, search with
 * an activeOnly flag, fetch one, save, toggle active, check and perform deletion, and reorder one
 * step or alphabetically.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings;

public interface IDamageEvent
{
    DamageEvent GetNew(int OFF_Id);

    bool SetActive(int OFF_Id, int DAE_Id, bool DAE_Active);

    bool CheckDelete(int OFF_Id, int DAE_Id);
    bool Delete(int OFF_Id, int DAE_Id);
    bool ChangeOrder(int OFF_Id, int DAE_Id, bool Up);
    bool ChangeOrderAlpha(int OFF_Id, bool falling);



    List<DamageEvent> Search(int OFF_Id, bool activeOnly);
    DamageEvent GetSingle(int OFF_Id, int DAE_Id);

    void Save(DamageEvent mod);
}
