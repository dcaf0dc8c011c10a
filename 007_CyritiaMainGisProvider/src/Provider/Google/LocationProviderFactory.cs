/*
 * Creates Google location providers that share the injected logger, each bound to the access key
 * passed to Create.
 */
using Cyritia.Main.Utility;

namespace Cyritia.Main.GisProvider.Provider.Google;

public class LocationProviderFactory(ICyritiaLogger cyritiaLogger) : ILocationProviderFactory
{
    private readonly ICyritiaLogger _cyritiaLogger = cyritiaLogger;

    public LocationProvider Create(string accessKey)
    {
        return new LocationProvider(_cyritiaLogger, accessKey);
    }
}
