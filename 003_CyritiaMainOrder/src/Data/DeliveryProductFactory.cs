/*
 * Builds DeliveryProduct objects and hands each one the logger, the cache, the order data source
 * and the factory itself, which Copy later uses to make clones. Create() with no arguments reaches
 * the DeliveryProduct constructor that always throws, so only the overload that takes a parent
 * returns an item.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Data
{
    public class DeliveryProductFactory : IDeliveryProductFactory
    {
        //services
        private readonly ICyritiaLogger _cyritiaLogger;
        private readonly ICache _cache;
        private readonly IOrderDataStructure _orderDataStructureDataSource;

        public DeliveryProductFactory(ICyritiaLogger cyritiaLogger,
                                       ICache cache,
                                       IOrderDataStructure orderDataStructureDataSource
                )
        {
            _cyritiaLogger = cyritiaLogger;
            _cache = cache;
            _orderDataStructureDataSource = orderDataStructureDataSource;
        }

        public DeliveryProduct Create()
        {
            // This constructor overload throws unconditionally, so the call never returns an
            // instance.
            return new DeliveryProduct(_cyritiaLogger, this, _cache, _orderDataStructureDataSource);
        }

        /// <summary>
        /// Copy calls this with only the target delivery, leaving the model null.
        /// </summary>
        public DeliveryProduct Create(Delivery parent, Cyritia.Main.Model.Order.DeliveryDeliveryProduct model = null)
        {
            return new DeliveryProduct(_cyritiaLogger, this, _cache, _orderDataStructureDataSource, parent, model);
        }

    }
}
