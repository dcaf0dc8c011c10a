/*
 * Creates a new Delivery pricer on each call. The shipment, address, generic, price object and
 * price-list helper dependencies are wrapped in Lazy, so each is resolved on the first Create and
 * the same instance is reused by all later Delivery objects. The data source and cache are passed
 * on without wrapping.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Order.Price.PriceMode;
using Cyritia.Main.Server.Interfaces.Prices;
using System;

namespace Cyritia.Main.Order.Price.PricePriceType
{
    public class DeliveryFactory : IDeliveryFactory
    {
        private readonly Lazy<IShipmentFactory> _pricePriceTypeShipmentFactory;
        private readonly Lazy<IAddressFactory> _pricePriceTypeAddressFactory;
        private readonly Lazy<IGenericFactory> _genericFactory;
        private readonly Lazy<IPriceObjectFactory> _pricePriceObjectFactory;
        private readonly IPrice _priceDataSource;
        private readonly Lazy<IPriceListHelperTools> _priceListHelperTools;
        private readonly ICache _cache;

        public DeliveryFactory(Lazy<IShipmentFactory> pricePriceTypeShipmentFactory,
            Lazy<IAddressFactory> pricePriceTypeAddressFactory,
            Lazy<IGenericFactory> genericFactory,
            Lazy<IPriceObjectFactory> pricePriceObjectFactory,
            IPrice priceDataSource,
            Lazy<IPriceListHelperTools> priceListHelperTools,
            ICache cache)
        {
            _pricePriceTypeShipmentFactory = pricePriceTypeShipmentFactory;
            _pricePriceTypeAddressFactory = pricePriceTypeAddressFactory;
            _genericFactory = genericFactory;
            _pricePriceObjectFactory = pricePriceObjectFactory;
            _priceDataSource = priceDataSource;
            _priceListHelperTools = priceListHelperTools;
            _cache = cache;
        }

        public Delivery Create()
        {
            return new Delivery(_pricePriceTypeShipmentFactory.Value, _pricePriceTypeAddressFactory.Value, _genericFactory.Value, _pricePriceObjectFactory.Value, _priceDataSource, _priceListHelperTools.Value, _cache);
        }
    }
}
