using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings;

/// <summary>
/// Declares the DeliveryOption settings operations keyed by OFF_Id and DEO_Id: create new, search,
/// fetch one, save, toggle active, check and perform deletion, reorder one step or alphabetically,
/// and choose a default.
/// </summary>
public interface IDeliveryOption
{
    DeliveryOption GetNew(int OFF_Id);
    /// <summary>
    /// SetDefault returns a DeliveryOption list rather than a bool.
    /// </summary>
    List<DeliveryOption> SetDefault(int OFF_Id, int DEO_Id);
    bool SetActive(int OFF_Id, int DEO_Id, bool DEO_Active);

    bool CheckDelete(int OFF_Id, int DEO_Id);
    bool Delete(int OFF_Id, int DEO_Id);
    bool ChangeOrder(int OFF_Id, int DEO_Id, bool Up);
    bool ChangeOrderAlpha(int OFF_Id, bool falling);



    List<DeliveryOption> Search(int OFF_Id, bool activeOnly);
    DeliveryOption GetSingle(int OFF_Id, int DEO_Id);

    void Save(DeliveryOption mod);
}
