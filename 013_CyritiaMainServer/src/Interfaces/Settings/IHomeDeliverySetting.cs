/*
 * Declares the HomeDeliverySetting operations keyed by OFF_Id and HSE_Id: create new, search with
 * an activeOnly flag, fetch one, save, toggle active, and check and perform deletion.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings;

public interface IHomeDeliverySetting
{
    HomeDeliverySetting GetNew(int OFF_Id);

    bool SetActive(int OFF_Id, int HSE_Id, bool HSE_Active);

    bool CheckDelete(int OFF_Id, int HSE_Id);
    bool Delete(int OFF_Id, int HSE_Id);

    List<HomeDeliverySetting> Search(int OFF_Id, bool activeOnly);
    HomeDeliverySetting GetSingle(int OFF_Id, int HSE_Id);

    void Save(HomeDeliverySetting mod);
    /// <summary>
    /// The reorder members come last, and ChangeOrder takes a generic itemId rather than HSE_Id.
    /// </summary>
    bool ChangeOrderAlpha(int OFF_Id, bool falling);
    bool ChangeOrder(int OFF_Id, int itemId, bool up);
}
