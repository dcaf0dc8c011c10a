/*
 * Factories that hold one shared cache and pass it to each DeliveryInvoiceInformation or
 * DeliveryLog they build, so callers supply only the parent delivery and an optional model.
 */
using Cyritia.Main.Common;

namespace Cyritia.Main.Order.Data
{
    public class DeliveryInvoiceInformationFactory : IDeliveryInvoiceInformationFactory
    {
        private readonly ICache _cache;
        public DeliveryInvoiceInformationFactory(ICache cache)
        {
            _cache = cache;
        }
        /// <summary>
        /// Goes through the cache-only constructor, which always throws, so this overload never
        /// returns an object.
        /// </summary>
        public DeliveryInvoiceInformation Create() =>
            new(_cache);
        public DeliveryInvoiceInformation Create(
            Delivery parent,
            Model.Order.DeliveryInvoiceInformation? model = null
        ) =>
            new DeliveryInvoiceInformation(_cache, parent, model);
    }

    public class DeliveryLogFactory : IDeliveryLogFactory
    {
        private readonly ICache _cache;
        public DeliveryLogFactory(ICache cache)
        {
            _cache = cache;
        }
        public DeliveryLog Create(
            Delivery delivery,
            Model.Order.DeliveryLog? model = null
        ) =>
            new(_cache, delivery, model);
    }
}
