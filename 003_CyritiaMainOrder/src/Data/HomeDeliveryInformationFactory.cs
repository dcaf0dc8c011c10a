/*
 * Creates HomeDeliveryInformation wrappers with the cache and logger it was given. The
 * parameterless Create reaches the throwing constructor, so Create with a parent is the path that
 * yields an instance.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Data;

public class HomeDeliveryInformationFactory : IHomeDeliveryInformationFactory
{
    private readonly ICyritiaLogger _cyritiaLogger;
    private readonly ICache _cache;

    public HomeDeliveryInformationFactory(ICache cache, ICyritiaLogger cyritiaLogger)
    {
        _cache = cache;
        _cyritiaLogger = cyritiaLogger;
    }

    public HomeDeliveryInformation Create()
    {
        return new HomeDeliveryInformation(_cyritiaLogger, _cache);
    }

    public HomeDeliveryInformation Create(Delivery parent, Model.Order.HomeDeliveryInformation model = null)
    {
        return new HomeDeliveryInformation(_cyritiaLogger, _cache, parent, model);
    }
}
