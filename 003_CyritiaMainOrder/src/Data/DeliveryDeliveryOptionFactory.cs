/*
 * Creates DeliveryDeliveryOption objects, handing each the shared logger, the cache and this
 * factory so the instance can later build copies.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Data;

public class DeliveryDeliveryOptionFactory : IDeliveryDeliveryOptionFactory
{
    private readonly ICyritiaLogger _cyritiaLogger;
    private readonly ICache _cache;
    
    public DeliveryDeliveryOptionFactory(ICyritiaLogger cyritiaLogger, ICache cache)
    {
        _cyritiaLogger = cyritiaLogger;
        _cache = cache;
    }
    
    public DeliveryDeliveryOption Create()
    {
        // The constructor this calls always throws, so this overload never returns an object; use
        // the overload with a parent instead.
        return new DeliveryDeliveryOption(_cyritiaLogger, this, _cache);
    }

    public DeliveryDeliveryOption Create(Delivery parent, Model.Order.DeliveryDeliveryOption? model = null)
    {
        return new DeliveryDeliveryOption(_cyritiaLogger, this, _cache, parent, model);
    }
}
