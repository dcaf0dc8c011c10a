/*
 * Creates one OrderTabRowSeparator per call for a given row, passing in the order setting store,
 * global data and cache it was built with. A null row is accepted and yields a separator whose
 * SaveSize does nothing.
 */
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Server.Interfaces.Settings.OrderSettings;

namespace Cyritia.Main.Common.CacheItems.Data;
public class OrderTabRowSeparatorFactory : IOrderTabRowSeparatorFactory
{
    private readonly IOrderSetting _orderSettingDataSource;
    private readonly IGlobalData _globalData;
    private readonly ICache _cache;

    public OrderTabRowSeparatorFactory(IOrderSetting orderSettingDataSource, IGlobalData globalData, ICache cache)
    {
        _orderSettingDataSource = orderSettingDataSource;
        _globalData = globalData;
        _cache = cache;
    }

    public OrderTabRowSeparator Create(OrderTabRow? orderTabRow)
    {
        return new OrderTabRowSeparator(
            _orderSettingDataSource,
            orderTabRow,
            _globalData,
            _cache);
    }
}
