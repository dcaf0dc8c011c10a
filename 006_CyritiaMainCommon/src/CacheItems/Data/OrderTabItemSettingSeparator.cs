/*
 * Saves a tab item's splitter width. SaveSize picks the store by the setting's NewDesign flag. The
 * new design saves a width per user and machine and drops the cached settings for the OFF_Id. The
 * old design saves the shared ORS_Width. A null setting, a non-positive size or an unchanged width
 * writes nothing.
 */
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.Data;

[ClassAccess(AOB_AccessObject.Server)]
public class OrderTabItemSettingSeparator : SplitterResizeAction
{
    protected readonly Cyritia.Main.Server.Interfaces.Settings.OrderSettings.IOrderSetting _orderSettingDataSource;
    protected readonly IGlobalData _globalData;
    protected readonly ICache _cache;

    public OrderTabItemSetting? OrderTabItemSetting { get; private set; }
    
    public OrderTabItemSettingSeparator(
        Cyritia.Main.Server.Interfaces.Settings.OrderSettings.IOrderSetting orderSettingDataSource,
        OrderTabItemSetting? orderTabItemSetting,
        IGlobalData globalData,
        ICache cache)
    {
        _orderSettingDataSource = orderSettingDataSource;
        _cache = cache;
        _globalData = globalData;

        OrderTabItemSetting = orderTabItemSetting;
    }

    [MethodAccess(ACL_AccessLevel.Edit)]
    public override void SaveSize(int size)
    {
        // Example: NewDesign with ORS_WidthNew 200 and size 250 saves 250 for the current USR_Id.
        // A size of 200 or 0 falls through both branches and saves nothing.
        if (OrderTabItemSetting != null && OrderTabItemSetting.NewDesign && size > 0 && OrderTabItemSetting.ORS_WidthNew != size)
        {
            _orderSettingDataSource.SaveOrderTabItemWidthUser(
                OrderTabItemSetting.OFF_Id,
                OrderTabItemSetting.ORS_Id,
                _globalData.USR_Id,
                _globalData.CacheKeySafeMachineName,
                size);

            _cache.OrderTabItemSettings.ForgetCache(OrderTabItemSetting.OFF_Id);
            return;
        }

        if (OrderTabItemSetting != null && !OrderTabItemSetting.NewDesign && size > 0 && OrderTabItemSetting.ORS_Width != size)
        {
            // Passes the current ORS_WidthNew along unchanged. This branch does not clear the
            // cache.
            _orderSettingDataSource.SaveOrderTabItemWidth(
                OrderTabItemSetting.OFF_Id,
                OrderTabItemSetting.ORS_Id,
                size,
                OrderTabItemSetting.ORS_WidthNew);
        }
    }
}
