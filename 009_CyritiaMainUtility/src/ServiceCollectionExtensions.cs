using System;
using Microsoft.Extensions.DependencyInjection;

namespace Cyritia.Main.Utility;

/// <summary>
/// Registers a service together with a Lazy of it, so consumers can take Lazy&lt;TService&gt;
/// and resolve the service only when they first use it.
/// </summary>
public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddTransientWithLazy<TService, TImplementation>(this IServiceCollection services)
        where TService : class
        where TImplementation : class, TService
    {
        services.AddTransient<TService, TImplementation>();
        return services.AddTransient(c => new Lazy<TService>(() => c.GetRequiredService<TService>()));
    }

    public static IServiceCollection AddSingletonWithLazy<TService, TImplementation>(this IServiceCollection services)
        where TService : class
        where TImplementation : class, TService
    {
        services.AddSingleton<TService, TImplementation>();
        return services.AddSingleton(c => new Lazy<TService>(() => c.GetRequiredService<TService>()));
    }
}
