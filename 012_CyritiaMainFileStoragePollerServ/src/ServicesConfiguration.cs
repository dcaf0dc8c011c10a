/*
 * Registers this service's own factories through AddTransientWithLazy: the helper factory, the
 * Opto database provider factory and one factory for each poller kind. PollerServiceHelperFactory
 * takes its three poller factories as Lazy values, so each of them must be resolvable in that form
 * too.
 */
using Microsoft.Extensions.DependencyInjection;
using Cyritia.Main.FileStorage.PollerService.Pollers;
using Cyritia.Main.FileStorage.PollerService.Pollers.CyraroOptoPollerDatabase;
using Cyritia.Main.Utility;

namespace Cyritia.Main.FileStorage.PollerService
{
    public static class ServicesConfiguration
    {
        public static void RegisterServices(IServiceCollection services)
        {
            services.AddTransientWithLazy<IPollerServiceHelperFactory, PollerServiceHelperFactory>();

            services.AddTransientWithLazy<ICyraroOptoPollerDatabaseProviderFactory, CyraroOptoPollerDatabaseProviderFactory>();
            services.AddTransientWithLazy<ICyraroOptoPollerFactory, CyraroOptoPollerFactory>();
            services.AddTransientWithLazy<IFilePollerFactory, FilePollerFactory>();
            services.AddTransientWithLazy<ICyraroOptoPollerGLAFactory, CyraroOptoPollerGLAFactory>();
        }
    }
}
