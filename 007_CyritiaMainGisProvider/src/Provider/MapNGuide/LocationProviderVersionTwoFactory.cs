/*
 * Factory that keeps the injected logger and, on each Create call, builds a new location provider
 * from it and the given routing attributes and request sender. The provider's constructor then
 * configures that sender.
 */
using Cyritia.Main.Utility;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide;

public class LocationProviderVersionTwoFactory : ILocationProviderVersionTwoFactory
{
    private readonly ICyritiaLogger _cyritiaLogger;

    public LocationProviderVersionTwoFactory(ICyritiaLogger cyritiaLogger)
    {
        _cyritiaLogger = cyritiaLogger;
    }

    public LocationProviderVersionTwo Create(RoutingAttributes ra, IRequestSender _requestSender)
    {
        return new LocationProviderVersionTwo(_cyritiaLogger, ra, _requestSender);
    }
}
