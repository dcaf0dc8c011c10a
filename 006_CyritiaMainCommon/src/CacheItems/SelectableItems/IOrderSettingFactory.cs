/*
 * Declares creation of an OrderSetting, either empty or from a cache model.
 */
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public interface IOrderSettingFactory
{
    public OrderSetting Create();

    public OrderSetting Create(Model.Cache.OrderSetting model);
}
