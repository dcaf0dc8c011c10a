/*
 * Saves an order tab row's splitter height, working like OrderTabItemSettingSeparator with
 * OTR_HeightNew and OTR_Height in place of widths. New-design rows store a height per user and
 * machine and clear the cached rows for the OFF_Id. Old-design rows update the shared height and
 * pass OTR_HeightNew through.
 */
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Server.Interfaces.Settings.OrderSettings;

namespace Cyritia.Main.Common.CacheItems.Data;

public class OrderTabRowSeparator : SplitterResizeAction
{
    protected readonly IOrderSetting _orderSettingDataSource;
    protected readonly IGlobalData _globalData;
    protected readonly ICache _cache;

    public OrderTabRow? OrderTabRow { get; private set; }
    public OrderTabRowSeparator(
        IOrderSetting orderSettingDataSource,
        OrderTabRow? orderTabRow,
        IGlobalData globalData,
        ICache cache)
    {
        _orderSettingDataSource = orderSettingDataSource;
        OrderTabRow = orderTabRow;
        _globalData = globalData;
        _cache = cache;
    }

    [MethodAccess(AOB_AccessObject.Server, ACL_AccessLevel.Edit)]
    public override void SaveSize(int size)
    {
        // Skipped when the row is null, the size is zero or negative, or the height already
        // matches. For example, OTR_HeightNew 120 with size 120 writes nothing in either branch.
        if (OrderTabRow != null && OrderTabRow.NewDesign && size > 0 && OrderTabRow.OTR_HeightNew != size)
        {
            _orderSettingDataSource.SaveOrderTabRowHeightUser(
                OrderTabRow.OFF_Id,
                OrderTabRow.OTR_Id,
                _globalData.USR_Id,
                _globalData.CacheKeySafeMachineName,
                size);

            _cache.OrderTabRows.ForgetCache(OrderTabRow.OFF_Id);
            return;
        }

        if (OrderTabRow != null && !OrderTabRow.NewDesign && size > 0 && OrderTabRow.OTR_Height != size)
        {
            _orderSettingDataSource.SaveOrderTabRowHeight(
                OrderTabRow.OFF_Id,
                OrderTabRow.OTR_Id,
                size,
                OrderTabRow.OTR_HeightNew);
        }
    }
}
