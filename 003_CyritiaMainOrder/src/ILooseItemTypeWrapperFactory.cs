/*
 * Wraps a LooseItemType together with a Delivery into a LooseItemTypeWrapper.
 */
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Order.Data;

namespace Cyritia.Main.Order
{
    public interface ILooseItemTypeWrapperFactory
    {
        LooseItemTypeWrapper Create (Delivery delivery, LooseItemType lit);
    }
}
