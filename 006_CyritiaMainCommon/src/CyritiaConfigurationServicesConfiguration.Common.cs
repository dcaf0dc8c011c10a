using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Console;
using NodaTime.TimeZones;
using Cyritia.Main.Common.ApiLogger;
using Cyritia.Main.Utility;
using Cyritia.Main.Utility.Database;
using System;

namespace Cyritia.Main.Common
{
    /// <summary>
    /// Extension methods that register settings and logging on the service collection and later run
    /// the initialization routine on the built provider.
    /// </summary>
    public static class CyritiaConfigurationServicesConfiguration
    {
        /// <summary>
        /// This the standard initialization of all cyritia wpf and web application. Only in very essential cases should this be changed start to start.
        /// </summary>
        /// <param name="fileStorageServer">For the FileStorageAccess it is possible to send another Server than from the connectionSettings. If left to null, the connectionSettings are used</param>
        public static void CyritiaInitialize(this IServiceProvider serviceProvider, bool initializeOfficeAndTerminology = true, bool setTimeZone = true, bool initializeGlobalData = true, bool initializeMessageServerClient = true,
            bool initializeGeoServices = true, bool initializeFileStorageAccess = true, bool initializeMessageProxySettings = true, string fileStorageServer = null,
            string messageServerServer = null, string messageServerPort = null)
        {
            var scope = serviceProvider.CreateScope();
            var initsettings = serviceProvider.GetService<ICyritiaConfigurationInitialization>();

            // The fixed true argument is passed in the position after the message proxy flag; the
            // optional server and port arguments stay null when the caller gives none.
            initsettings.Init(initializeOfficeAndTerminology, setTimeZone, initializeGlobalData, initializeMessageServerClient, initializeFileStorageAccess, initializeGeoServices,
                initializeMessageProxySettings, true, fileStorageServer, messageServerServer, messageServerPort);
        }

        /// <summary>
        /// Standard cyritia remote service configuration
        /// </summary>
        /// <param name="useLogServer">will always be local or DEV</param>
        public static IConnectionSettings CyritiaBasicInitialization(this IServiceCollection services, Cyritia.Main.Utility.ArgumentParser ap, bool useConsoleLog = true, bool useLogServer = false)
        {
            // Settings come from the static GetConnectionSettings call, so this loader instance
            // plays no part in the result.
            var csl = new ConnectionSettingsLoader();
            var settings = ConnectionSettingsLoader.GetConnectionSettings(ap);

            // The settings object is registered as a singleton so every resolved consumer sees the
            // same instance returned to the caller.
            _ = services.AddSingleton(settings);

            _ = services.AddLogging(builder =>
            {
                // The logging lambda runs when the provider is built, so it uses the settings
                // captured here rather than any later changes.
                builder.InitLogger(settings.LocalCall, useConsoleLog, useLogServer);
            });

            // Debug output for timing and database access is configured from the same parsed
            // arguments as the connection settings.
            Util.SetupTimeOutputDebug(ap);

            DatabaseAccess.SetupDatabaseOutputDebug(ap);

            return settings;
        }

        public static void InitLogger(this ILoggingBuilder builder, bool localCall, bool useConsole, bool useLogServer)
        {
            // Existing providers are removed first so only the console and Cyritia API logger
            // remain, with no default providers added twice.
            _ = builder.ClearProviders();
            // Only warnings and above reach any provider unless a later filter lowers the level.
            _ = builder.SetMinimumLevel(LogLevel.Warning);


            if(useConsole)
            {
                _ = builder.AddConsole();
            }

            _ = builder.AddCyritiaApiLogger(useLogServer);

        }

    }
}
