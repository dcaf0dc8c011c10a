/*
 * Builds ProductWrapper instances for a delivery and product. The DeliveryProductFactory is
 * resolved lazily on the first Create call, and that same instance is passed to every wrapper.
 */
using System;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Common.CacheItems.SelectableItems;

namespace Cyritia.Main.Order
{
    public class ProductWrapperFactory : IProductWrapperFactory
    {
        private readonly Lazy<IDeliveryProductFactory> _deliveryProductFactory;

        public ProductWrapperFactory(Lazy<IDeliveryProductFactory> deliveryProductFactory)
        {
            _deliveryProductFactory = deliveryProductFactory;
        }

        public ProductWrapper Create(Delivery delivery, Product pro)
        {
            return new ProductWrapper(_deliveryProductFactory.Value, delivery, pro);
        }
    }
}
