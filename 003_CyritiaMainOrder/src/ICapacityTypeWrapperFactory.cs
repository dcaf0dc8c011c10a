/*
 * Wraps a CapacityType together with a Delivery into a CapacityTypeWrapper.
 */
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Order.Data;

namespace Cyritia.Main.Order
{
    public interface ICapacityTypeWrapperFactory
    {
        CapacityTypeWrapper Create(Delivery delivery, CapacityType cat);
    }
}
