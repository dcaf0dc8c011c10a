/*
 * Builds DeliveryMergedExternalId objects and gives each one the logger, the cache, the order data
 * source and the factory itself. One overload creates an item with no parent; the other ties it to
 * a Delivery and can also pass an existing model.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Data
{
    /// <summary>
    /// Every item built here gets the same service instances from the constructor, so one factory's
    /// items share them.
    /// </summary>
    public class DeliveryMergedExternalIdFactory : IDeliveryMergedExternalIdFactory
    {
        //services
        private readonly ICyritiaLogger _cyritiaLogger;
        private readonly ICache _cache;
        private readonly IOrderDataStructure _orderDataStructureDataSource;

        public DeliveryMergedExternalIdFactory(ICyritiaLogger cyritiaLogger,
                                       ICache cache,
                                       IOrderDataStructure orderDataStructureDataSource
                )
        {
            _cyritiaLogger = cyritiaLogger;
            _cache = cache;
            _orderDataStructureDataSource = orderDataStructureDataSource;
        }

        public DeliveryMergedExternalId Create()
        {
            return new DeliveryMergedExternalId(_cyritiaLogger, this, _cache, _orderDataStructureDataSource);
        }

        /// <summary>
        /// The model is optional; when it is null, only the parent link is passed to the
        /// constructor.
        /// </summary>
        public DeliveryMergedExternalId Create(Delivery parent, Cyritia.Main.Model.Order.DeliveryMergedExternalId model = null)
        {
            return new DeliveryMergedExternalId(_cyritiaLogger, this, _cache, _orderDataStructureDataSource, parent, model);
        }

    }
}
