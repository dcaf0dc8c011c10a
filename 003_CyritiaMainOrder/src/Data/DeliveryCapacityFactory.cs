/*
 * Creates DeliveryCapacity rows with one shared logger, cache and order data source, passing
 * itself in as the factory so Copy on a row reuses it. Create() goes to the constructor overload
 * that always throws; Create(parent, model) builds a usable row and loads the model when one is
 * given.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Server.Orders;

namespace Cyritia.Main.Order.Data
{
    public class DeliveryCapacityFactory : IDeliveryCapacityFactory
    {
        private readonly Utility.ICyritiaLogger _cyritiaLogger;

        private readonly ICache _cache;
        private readonly IOrderDataStructure _orderDataStructureDataSource;

        public DeliveryCapacityFactory(
            Utility.ICyritiaLogger cyritiaLogger,
            ICache cache,
            IOrderDataStructure orderDataStructureDataSource)
        {
            _cyritiaLogger = cyritiaLogger;
            _cache = cache;
            _orderDataStructureDataSource = orderDataStructureDataSource;
        }

        public DeliveryCapacity Create()
        {
            return new DeliveryCapacity(_cyritiaLogger, this, _cache, _orderDataStructureDataSource);
        }

        public DeliveryCapacity Create(Delivery parent, Main.Model.Order.DeliveryCapacity model = null)
        {
            return new DeliveryCapacity(_cyritiaLogger, this, _cache, _orderDataStructureDataSource, parent, model);
        }
    }
}
