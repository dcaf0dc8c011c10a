/*
 * Wraps a Product together with a Delivery into a ProductWrapper.
 */
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Order.Data;

namespace Cyritia.Main.Order
{
    public interface IProductWrapperFactory
    {
        ProductWrapper Create(Delivery delivery, Product pro);
    }
}
