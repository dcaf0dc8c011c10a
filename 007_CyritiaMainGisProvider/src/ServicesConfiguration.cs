/*
 * Registers the GIS provider's factories with a dependency injection container, each as a
 * transient mapping from interface to concrete factory through the AddTransientWithLazy extension.
 */
using Microsoft.Extensions.DependencyInjection;

using Cyritia.Main.GisProvider.Provider.Itella;
using Cyritia.Main.Utility;



using Cyritia.Main.GisProvider.Provider.MapNGuide;

namespace Cyritia.Main.GisProvider;

public static class ServicesConfiguration
{
    /// <summary>
    /// Runs while the service collection is being built; each call adds one mapping.
    /// </summary>
    public static void RegisterServices(IServiceCollection services)
    {
        // The Itella, Google, Vv and StreetData namespaces each define a factory interface with
        // the same short name, so these four lines use fully qualified names to pick the right
        // provider instead of leaning on the imported namespaces.
        services.AddTransientWithLazy<Cyritia.Main.GisProvider.Provider.Itella.IDistanceProviderFactory, Cyritia.Main.GisProvider.Provider.Itella.DistanceProviderFactory>();
        services.AddTransientWithLazy<Cyritia.Main.GisProvider.Provider.Google.ILocationProviderFactory, Cyritia.Main.GisProvider.Provider.Google.LocationProviderFactory>();
        services.AddTransientWithLazy<Cyritia.Main.GisProvider.Provider.Vv.IDistanceProviderFactory, Cyritia.Main.GisProvider.Provider.Vv.DistanceProviderFactory>();
        services.AddTransientWithLazy<Cyritia.Main.GisProvider.Provider.StreetData.ILocationProviderFactory, Cyritia.Main.GisProvider.Provider.StreetData.LocationProviderFactory>();
        // From here on, each interface and factory is named without qualification and resolves
        // through this namespace or the using directives.
        services.AddTransientWithLazy<IHttpClientRequestSenderFactory, HttpClientRequestSenderFactory>();
        services.AddTransientWithLazy<ILocationProviderVersionTwoFactory, LocationProviderVersionTwoFactory>();
        services.AddTransientWithLazy<ICoordinatePairToDistanceCacheFactory, CoordinatePairToDistanceCacheFactory>();
        services.AddTransientWithLazy<IAddressToCoordinateDatabaseCacheFactory, AddressToCoordinateDatabaseCacheFactory>();
        services.AddTransientWithLazy<IDistanceProviderVersionTwoFactory, DistanceProviderVersionTwoFactory>();
        services.AddTransientWithLazy<ICombinedTransportProviderFactory, CombinedTransportProviderFactory>();
        services.AddTransientWithLazy<IXTour2SingleVehicleRoutingFactory, XTour2SingleVehicleRoutingFactory>();
        services.AddTransientWithLazy<IXTour2MultiVehicleRoutingFactory, XTour2MultiVehicleRoutingFactory>();
    }
}
