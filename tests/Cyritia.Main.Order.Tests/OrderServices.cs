using Microsoft.Extensions.DependencyInjection;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Tests;

/// <summary>
/// The registrations the poller service makes in web-API mode, so the tests get Order's classes
/// as the program joins them. No server is reached: the caches hand back nothing for id 0.
/// </summary>
static class OrderServices
{
    public static ServiceProvider Create()
    {
        var services = new ServiceCollection();
        services.AddLogging();
        services.AddSingleton<IConnectionSettings, ConnectionSettingsImplementation>();
        // The API logger's key provider, which the program registers beside the options.
        services.AddTransientWithLazy<Common.ApiLogger.ICyritiaApiLoggerKeyProvider, Common.ApiLogger.CyritiaApiLoggerKeyProvider>();
        AdjustedTime.ServicesConfiguration.RegisterServices(services);
        Api.Model.ServicesConfiguration.RegisterServices(services);
        Common.ServicesConfiguration.RegisterServices(services, true);
        GisProvider.ServicesConfiguration.RegisterServices(services);
        Logic.ServicesConfiguration.RegisterServices(services);
        Message.Server.Library.ServicesConfiguration.RegisterServices(services);
        Order.ServicesConfiguration.RegisterServices(services);
        Report.ServicesConfiguration.RegisterServices(services);
        Server.ServicesConfiguration.RegisterServices(services, true);
        ServerProxy.ServicesConfiguration.RegisterServices(services, false);
        Utility.ServicesConfiguration.RegisterServices(services);
        return services.BuildServiceProvider();
    }
}
