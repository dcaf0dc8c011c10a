/*
 * Registers one shared CallerBase as ICallerBase, then adds the registrations from
 * ServicesConfigurationAutomatic only when serverImplementation is true.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Cyritia.Main.ServerProxy;

public class ServicesConfiguration
{
    public static void RegisterServices(IServiceCollection services, bool serverImplementation)
    {
        services.AddSingleton<ICallerBase,CallerBase>();
        if (serverImplementation)
        {
            ServicesConfigurationAutomatic.RegisterServices(services);
        }
    }
}
