using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings;

/// <summary>
/// Declares the RouteOptimizerSetting operations keyed by OFF_Id and ROS_Id: create new, search,
/// fetch one, save, toggle active, check and perform deletion, reorder, and choose a default.
/// </summary>
public interface IRouteOptimizerSetting
{
    RouteOptimizerSetting GetNew(int OFF_Id);
    List<RouteOptimizerSetting> SetDefault(int OFF_Id, int ROS_Id);
    bool SetActive(int OFF_Id, int ROS_Id, bool ROS_Active);

    bool CheckDelete(int OFF_Id, int ROS_Id);
    bool Delete(int OFF_Id, int ROS_Id);
    /// <summary>
    /// Column data goes in as loose ids, order and width values rather than as a model, and an int
    /// comes back.
    /// </summary>
    int SaveColumn(int OFF_Id, int ROO_Id, int ROO_ROC_Id,int ROO_ROS_Id, int ROO_Order, int ROO_Width);
    bool ChangeOrder(int OFF_Id, int ROS_Id, bool Up);
    bool ChangeOrderAlpha(int OFF_Id, bool falling);



    List<RouteOptimizerSetting> Search(int OFF_Id, bool activeOnly);
    RouteOptimizerSetting GetSingle(int OFF_Id, int ROS_Id);

    void Save(RouteOptimizerSetting mod);
}
