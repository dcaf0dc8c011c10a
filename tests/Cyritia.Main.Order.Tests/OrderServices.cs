using Microsoft.Extensions.DependencyInjection;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Tests;

/// <summary>
/// The registrations the poller service makes in web-API mode, so the tests get Order's classes
/// as the program joins them. No server is reached: the caches hand back nothing for id 0.
/// </summary>
static class OrderServices
{
    /// <param name="replace">Registers test stand-ins after the program's own, so they win.</param>
    public static ServiceProvider Create(Action<IServiceCollection>? replace = null)
    {
        var services = new ServiceCollection();
        services.AddLogging();
        services.AddSingleton<IConnectionSettings, ConnectionSettingsImplementation>();
        // The API logger's options and key provider, as the program registers them in web-API mode.
        services.AddSingleton<Common.ApiLogger.ICyritiaApiLoggerOptions, Common.ApiLogger.CyritiaApiLoggerOptions>();
        services.AddTransientWithLazy<Common.ApiLogger.ICyritiaApiLoggerKeyProvider, Common.ApiLogger.CyritiaApiLoggerKeyProvider>();
        AdjustedTime.ServicesConfiguration.RegisterServices(services);
        Api.Model.ServicesConfiguration.RegisterServices(services);
        Common.ServicesConfiguration.RegisterServices(services, true);
        FileStorage.Retriever.Core.ServicesConfiguration.RegisterServices(services);
        GisProvider.ServicesConfiguration.RegisterServices(services);
        Logic.ServicesConfiguration.RegisterServices(services);
        Message.Server.Library.ServicesConfiguration.RegisterServices(services);
        Order.ServicesConfiguration.RegisterServices(services);
        Report.ServicesConfiguration.RegisterServices(services);
        Server.ServicesConfiguration.RegisterServices(services, true);
        ServerProxy.ServicesConfiguration.RegisterServices(services, false);
        Utility.ServicesConfiguration.RegisterServices(services);
        replace?.Invoke(services);
        var sp = services.BuildServiceProvider();
        // Web-API mode: every optional step off; this sets the terminology provider the caches use.
        Common.CyritiaConfigurationServicesConfiguration.CyritiaInitialize(sp, false, false, false, false, false, false, false, null, null, null);
        return sp;
    }
}
