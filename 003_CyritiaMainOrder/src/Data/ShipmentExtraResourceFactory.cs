using System;
using Cyritia.Main.Common;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Data
{
    /// <summary>
    /// Default factory for <see cref="ShipmentExtraResource"/>.
    /// </summary>
    public class ShipmentExtraResourceFactory : IShipmentExtraResourceFactory
    {
        private readonly ICyritiaLogger _cyritiaLogger;
        /// <summary>
        /// Kept lazy so the resource-helper factory is only resolved on the first Create call, and
        /// every record then receives the same instance.
        /// </summary>
        private readonly Lazy<IResourceHelperFactory> _resourceHelperFactory;
        private readonly ICache _cache;
        private readonly IOrderDataStructure _orderDataStructureDataSource;

        public ShipmentExtraResourceFactory(
            ICyritiaLogger cyritiaLogger,
            Lazy<IResourceHelperFactory> resourceHelperFactory,
            ICache cache,
            IOrderDataStructure orderDataStructureDataSource)
        {
            _cyritiaLogger = cyritiaLogger;
            _resourceHelperFactory = resourceHelperFactory;
            _cache = cache;
            _orderDataStructureDataSource = orderDataStructureDataSource;
        }

        public ShipmentExtraResource Create()
        {
            // The factory passes itself in, so each created record holds the factory that made it.
            return new ShipmentExtraResource(
                _cyritiaLogger,
                this,
                _resourceHelperFactory.Value,
                _cache,
                _orderDataStructureDataSource);
        }

        /// <summary>
        /// Two types share the name ShipmentExtraResource here: the parameter is the stored model
        /// from Cyritia.Main.Model.Order, while the return value is the data-layer record, so the
        /// model type stays fully qualified.
        /// </summary>
        public ShipmentExtraResource Create(Shipment parent, Cyritia.Main.Model.Order.ShipmentExtraResource model = null)
        {
            return new ShipmentExtraResource(
                _cyritiaLogger,
                this,
                _resourceHelperFactory.Value,
                _cache,
                _orderDataStructureDataSource,
                parent,
                model);
        }
    }
}
