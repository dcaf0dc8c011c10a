/*
 * Builds AddServicePriceContainer instances from shared dependencies. The logger and price source
 * go to every container as they are. The order data structure delegate is invoked again on each
 * Create. The price object factory is resolved once, on the first Create, and reused after that.
 */
using System;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Server.Interfaces.Prices;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Price.PriceContainers
{
    public class AddServicePriceContainerFactory : IAddServicePriceContainerFactory
    {
        private readonly ICyritiaLogger _cyritiaLogger;
        private readonly Func<IOrderDataStructure> _orderDataStructureDataSource;
        private readonly Lazy<IPriceObjectFactory> _pricePriceObjectFactory;
        private readonly IPrice _priceDataSource;

        public AddServicePriceContainerFactory(ICyritiaLogger cyritiaLogger, Func<IOrderDataStructure> orderDataStructureDataSource, Lazy<IPriceObjectFactory> pricePriceObjectFactory, IPrice priceDataSource)
        {
            _cyritiaLogger = cyritiaLogger;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            _pricePriceObjectFactory = pricePriceObjectFactory;
            _priceDataSource = priceDataSource;
        }

        /// <summary>
        /// The returned container still needs its AddService set before any price is loaded,
        /// archived or saved.
        /// </summary>
        public AddServicePriceContainer Create()
        {
            return new AddServicePriceContainer(_cyritiaLogger, _orderDataStructureDataSource.Invoke(), _pricePriceObjectFactory.Value, _priceDataSource);
        }
    }
}
