/*
 * Registers SignalRMessageService as the one shared IMessageServiceV2 instance for the
 * application's dependency injection container.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Cyritia.Main.Message.Server.Library;
public static class ServicesConfiguration
{
    public static void RegisterServices(IServiceCollection services)
    {
        services.AddSingleton<IMessageServiceV2, SignalRMessageService>();
    }
}
