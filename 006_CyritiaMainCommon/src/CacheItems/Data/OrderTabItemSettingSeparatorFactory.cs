/*
 * Creates an OrderTabItemSettingSeparator for one tab item setting, injecting the order setting
 * store, global data and cache that this factory holds. The setting may be null, and the resulting
 * separator then ignores every SaveSize call.
 */
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Server.Interfaces.Settings.OrderSettings;

namespace Cyritia.Main.Common.CacheItems.Data;
public class OrderTabItemSettingSeparatorFactory : IOrderTabItemSettingSeparatorFactory
{
    private readonly IOrderSetting _orderSettingDataSource;
    private readonly IGlobalData _globalData;
    private readonly ICache _cache;

    public OrderTabItemSettingSeparatorFactory(IOrderSetting orderSettingDataSource, IGlobalData globalData, ICache cache)
    {
        _orderSettingDataSource = orderSettingDataSource;
        _globalData = globalData;
        _cache = cache;
    }

    /// <summary>
    /// Returns a new separator on each call; none are kept here.
    /// </summary>
    public OrderTabItemSettingSeparator Create(OrderTabItemSetting? orderTabItemSetting)
    {
        return new OrderTabItemSettingSeparator(
            _orderSettingDataSource,
            orderTabItemSetting,
            _globalData,
            _cache);
    }
}
