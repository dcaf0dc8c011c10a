/*
 * Builds CorrectionPriceContainer instances from shared dependencies. The logger and price source
 * are passed to every container unchanged. The order data structure delegate runs anew on each
 * Create. The price object factory is resolved on the first Create and reused after that.
 */
using System;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Server.Interfaces.Prices;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Price.PriceContainers
{
    public class CorrectionPriceContainerFactory : ICorrectionPriceContainerFactory
    {
        private readonly ICyritiaLogger _cyritiaLogger;
        private readonly Func<IOrderDataStructure> _orderDataStructureDataSource;
        private readonly Lazy<IPriceObjectFactory> _pricePriceObjectFactory;
        private readonly IPrice _priceDataSource;

        public CorrectionPriceContainerFactory(ICyritiaLogger cyritiaLogger, Func<IOrderDataStructure> orderDataStructureDataSource, Lazy<IPriceObjectFactory> pricePriceObjectFactory, IPrice priceDataSource)
        {
            _cyritiaLogger = cyritiaLogger;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            _pricePriceObjectFactory = pricePriceObjectFactory;
            _priceDataSource = priceDataSource;
        }

        /// <summary>
        /// The returned container must have DeliveryCorrection assigned before any price is loaded,
        /// archived or saved.
        /// </summary>
        public CorrectionPriceContainer Create()
        {
            return new CorrectionPriceContainer(_cyritiaLogger, _orderDataStructureDataSource.Invoke(), _pricePriceObjectFactory.Value, _priceDataSource);
        }
    }
}
