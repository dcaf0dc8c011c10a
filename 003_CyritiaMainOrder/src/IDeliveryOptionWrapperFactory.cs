/*
 * Wraps a DeliveryOption together with a Delivery into a DeliveryOptionWrapper.
 */
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Order.Data;

namespace Cyritia.Main.Order
{
    public interface IDeliveryOptionWrapperFactory
    {
        DeliveryOptionWrapper Create(Delivery delivery, DeliveryOption deo);
    }
}
