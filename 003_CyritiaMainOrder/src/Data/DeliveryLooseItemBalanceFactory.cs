/*
 * Builds DeliveryLooseItemBalance objects and hands each one the order data source, logger and
 * cache this factory received, plus the factory itself. One overload creates an item with no
 * parent; the other attaches it to a Delivery and can also pass a model along.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Data
{
    /// <summary>
    /// Every item built here gets the same three service instances, so they are shared by all
    /// balances from one factory.
    /// </summary>
    public class DeliveryLooseItemBalanceFactory : IDeliveryLooseItemBalanceFactory
    {
        //services
        private readonly IOrderDataStructure _orderDataStructureDataSource;
        private readonly ICyritiaLogger _cyritiaLogger;
        private readonly ICache _cache;

        public DeliveryLooseItemBalanceFactory(IOrderDataStructure orderDataStructureDataSource,
                                       ICyritiaLogger cyritiaLogger,
                                       ICache cache
                )
        {
            _orderDataStructureDataSource = orderDataStructureDataSource;
            _cyritiaLogger = cyritiaLogger;
            _cache = cache;
        }

        public DeliveryLooseItemBalance Create()
        {
            return new DeliveryLooseItemBalance(this, _orderDataStructureDataSource, _cyritiaLogger, _cache);
        }

        /// <summary>
        /// The model defaults to null, so callers can attach a balance to a delivery without
        /// supplying stored data.
        /// </summary>
        public DeliveryLooseItemBalance Create(Delivery parent, Cyritia.Main.Model.Order.DeliveryLooseItemBalance model = null)
        {
            return new DeliveryLooseItemBalance(this, _orderDataStructureDataSource, _cyritiaLogger, _cache, parent, model);
        }

    }
}
