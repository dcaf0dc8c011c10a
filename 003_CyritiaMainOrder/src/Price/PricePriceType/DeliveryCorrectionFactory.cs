/*
 * Creates a new DeliveryCorrection on each call. The price object factory is resolved through Lazy
 * on the first Create and then shared by every instance, while the data source and logger are
 * passed on as they are.
 */
using Cyritia.Main.Server.Interfaces.Prices;
using Cyritia.Main.Utility;
using System;

namespace Cyritia.Main.Order.Price.PricePriceType
{
    public class DeliveryCorrectionFactory : IDeliveryCorrectionFactory
    {
        private readonly Lazy<IPriceObjectFactory> _pricePriceObjectFactory;
        private readonly IPrice _priceDataSource;
        private readonly ICyritiaLogger _cyritiaLogger;

        public DeliveryCorrectionFactory(Lazy<IPriceObjectFactory> pricePriceObjectFactory, IPrice priceDataSource, ICyritiaLogger cyritiaLogger)
        {
            _pricePriceObjectFactory = pricePriceObjectFactory;
            _priceDataSource = priceDataSource;
            _cyritiaLogger = cyritiaLogger;
        }

        public DeliveryCorrection Create()
        {
            return new DeliveryCorrection(_pricePriceObjectFactory.Value, _priceDataSource, _cyritiaLogger);
        }
    }
}
