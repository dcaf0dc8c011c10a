/*
 * Entry point that hosts Worker as a Windows service in one of two modes, chosen by whether
 * pollersettings.txt exists. Without the file, the full database-backed setup is registered and
 * initialized. Main then exits if initialization throws InvalidOperationException or a database
 * update is in progress. With the file, connection and API-logger services are registered for
 * web-API access, and initialization runs with every flag false. Worker reads the same file again
 * in its constructor, so both must see the same file for their modes to agree.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Api.Model;
using Cyritia.Main.Common;
using Cyritia.Main.Common.ApiLogger;
using Cyritia.Main.FileStorage.Retriever.Core;
using Cyritia.Main.GisProvider;
using Cyritia.Main.Logic;
using Cyritia.Main.Message.Server.Library;
using Cyritia.Main.Order;
using Cyritia.Main.Report;
using Cyritia.Main.Server;
using Cyritia.Main.Server.Interfaces.Update;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.Utility;
using Cyritia.Main.Utility.Database;
using System;
using System.Threading.Tasks;

namespace Cyritia.Main.FileStorage.PollerService
{
    internal class Program
    {
        public static async Task Main(string[] args)
        {
            // The parsed arguments switch on debug output for time and database calls.
            ArgumentParser ap = new(args);
            Util.SetupTimeOutputDebug(ap);
            Utility.Database.DatabaseAccess.SetupDatabaseOutputDebug(ap);
            Util.AddTraceListener(Util.TraceListeners.BaseDirectory);
            // Read before the host is built, because it decides both what RegisterServices adds
            // and which initialization branch runs below.
            PollerSettings pollerSettings = PollerSettings.GetSettings();

            IHost host = Host.CreateDefaultBuilder(args)
                .UseWindowsService(options => { options.ServiceName = "Quavozo.K2.FileStorage.PollerService"; })
                .UseDefaultServiceProvider((context, options) =>
            {
                // Container validation at build time and scope checks run only in the Development
                // environment.
                if (context.HostingEnvironment.IsDevelopment())
                {
                    options.ValidateOnBuild = true;
                    options.ValidateScopes = true;
                }
            })
            .ConfigureServices(services => RegisterServices(services, pollerSettings, ap))
            .ConfigureLogging((hostingContext, logging) =>
            {
                logging.AddConsole();
                logging.AddDebug();
            })
                .Build();

            if (pollerSettings == null)
            {
                try
                {
                    // Exceptions other than InvalidOperationException leave Main without being
                    // caught.
                    host.Services.CyritiaInitialize();
                }
                catch (InvalidOperationException exception)
                {
                    // Without a reachable database the service logs why and stops.
                    host.Services.GetService<ILogger<Program>>().LogError(exception.Message);
                    return;
                }

                IMainService mainService = host.Services.GetService<IMainService>();
                // Returning here stops the process before Worker is started.
                if (mainService.IsUpdateInProgress())
                {
                    return; //Database update is in progress, exiting
                }
            }
            else
            {
                // Seven false flags and three nulls replace CyritiaInitialize's defaults in
                // web-API mode.
                host.Services.CyritiaInitialize(false, false, false, false, false, false, false, null, null, null);
            }

            // Starts the hosted Worker and waits until shutdown, when the host calls
            // Worker.StopAsync.
            await host.RunAsync();
        }

        /// <summary>
        /// The services the host runs with; web-API mode when pollerSettings is given.
        /// </summary>
        internal static void RegisterServices(IServiceCollection services, PollerSettings pollerSettings, ArgumentParser ap)
        {
            // Worker is built by the container, so every dependency in its constructor must be
            // registered in both modes.
            services.AddHostedService<Worker>();

            if (pollerSettings == null)
            {
                CyritiaConfigurationServicesConfiguration.CyritiaBasicInitialization(services, ap);
            }
            else
            {
                // Web-API mode registers only connection and API-logger services instead of the
                // basic database setup.
                services.AddSingleton<IConnectionSettings, ConnectionSettingsImplementation>();
                services.AddSingleton<ICyritiaApiLoggerOptions, CyritiaApiLoggerOptions>();
                services.AddTransientWithLazy<ICyritiaApiLoggerKeyProvider, CyritiaApiLoggerKeyProvider>();
            }
            // The module registrations from here on run in both modes. The unqualified
            // ServicesConfiguration below is this service's own, which adds the poller factories.
            AdjustedTime.ServicesConfiguration.RegisterServices(services);
            Api.Model.ServicesConfiguration.RegisterServices(services);
            Common.ServicesConfiguration.RegisterServices(services, true);
            ServicesConfiguration.RegisterServices(services);
            Retriever.Core.ServicesConfiguration.RegisterServices(services);
            GisProvider.ServicesConfiguration.RegisterServices(services);
            Logic.ServicesConfiguration.RegisterServices(services);
            Message.Server.Library.ServicesConfiguration.RegisterServices(services);
            Order.ServicesConfiguration.RegisterServices(services);
            Report.ServicesConfiguration.RegisterServices(services);
            Server.ServicesConfiguration.RegisterServices(services, true);
            ServerProxy.ServicesConfiguration.RegisterServices(services, false);
            Utility.ServicesConfiguration.RegisterServices(services);
        }
    }
}
