/*
 * Registers the database access service and three Func factories with the container, and adds the
 * ServicesConfigurationAutomatic registrations only when serverImplementation is true.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Server.Interfaces.Mobile;
using Cyritia.Main.Server.Interfaces.Orders;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server
{
    public class ServicesConfiguration
    {
        public static void RegisterServices(IServiceCollection services, bool serverImplementation)
        {
            // shortcuts, force dependency injection, with circular references
            services.AddTransientWithLazy<IDatabaseAccess, DatabaseAccess>();

            // Each Func resolves its service only when invoked, so constructors taking it do not
            // resolve these services at construction. GetService yields null for an unregistered
            // service.
            services.AddTransient<Func<IOrderDataStructure>>(c => () => c.GetService<IOrderDataStructure>());
            services.AddTransient<Func<IOrderAgreement>>(c => () => c.GetService<IOrderAgreement>());
            services.AddTransient<Func<IMobile>>(c => () => c.GetService<IMobile>());

            if (serverImplementation)
            {
                ServicesConfigurationAutomatic.RegisterServices(services);
            }
        }
    }
}
