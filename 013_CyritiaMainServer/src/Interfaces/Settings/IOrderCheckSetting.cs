using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings;

/// <summary>
/// Declares the OrderCheckSetting operations keyed by OFF_Id and OCS_Id: create new, fetch one,
/// save, toggle active, check and perform deletion, reorder, and choose a default.
/// </summary>
public interface IOrderCheckSetting
{
    OrderCheckSetting GetNew(int OFF_Id);
    List<OrderCheckSetting> SetDefault(int OFF_Id, int OCS_Id);
    bool SetActive(int OFF_Id, int OCS_Id, bool OCS_Active);

    bool CheckDelete(int OFF_Id, int OCS_Id);
    bool Delete(int OFF_Id, int OCS_Id);
    bool ChangeOrder(int OFF_Id, int OCS_Id, bool Up);
    bool ChangeOrderAlpha(int OFF_Id, bool falling);



    /// <summary>
    /// Search narrows by OCY_Id as well as OFF_Id and activeOnly.
    /// </summary>
    List<OrderCheckSetting> Search(int OFF_Id, int OCY_Id, bool activeOnly);
    OrderCheckSetting GetSingle(int OFF_Id, int OCS_Id);

    void Save(OrderCheckSetting mod);
    
    /// <summary>
    /// Column data goes in as loose ids, order and width values, and an int comes back.
    /// </summary>
    int SaveColumnOld(int OFF_Id, int OCO_Id, int OCO_OCC_Id,int OCO_OCS_Id, int OCO_Order, int OCO_Width);

}
