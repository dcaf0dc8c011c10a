using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings;

/// <summary>
/// Declares the OrderCombinationType operations keyed by OFF_Id and OCT_Id: create new, search,
/// fetch one, save, toggle active, check and perform deletion, reorder one step or alphabetically,
/// and choose a default.
/// </summary>
public interface IOrderCombinationType
{
    OrderCombinationType GetNew(int OFF_Id);
    /// <summary>
    /// SetDefault returns an OrderCombinationType list rather than a flag.
    /// </summary>
    List<OrderCombinationType> SetDefault(int OFF_Id, int OCT_Id);
    bool SetActive(int OFF_Id, int OCT_Id, bool OCT_Active);

    bool CheckDelete(int OFF_Id, int OCT_Id);
    bool Delete(int OFF_Id, int OCT_Id);
    bool ChangeOrder(int OFF_Id, int OCT_Id, bool Up);
    bool ChangeOrderAlpha(int OFF_Id, bool falling);



    List<OrderCombinationType> Search(int OFF_Id, bool activeOnly);
    OrderCombinationType GetSingle(int OFF_Id, int OCT_Id);

    void Save(OrderCombinationType mod);
}
