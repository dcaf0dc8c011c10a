/*
 * Registers nothing: RegisterServices leaves the given service collection unchanged.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Cyritia.Main.Api.Model;

public static class ServicesConfiguration
{
    public static void RegisterServices(IServiceCollection services)
    {
    }
}
