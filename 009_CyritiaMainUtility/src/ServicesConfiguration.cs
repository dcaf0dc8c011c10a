/*
 * Registers the utility library's implementations in an IServiceCollection, mostly as transients
 * through AddTransientWithLazy, with the logger and logger session as singletons shared by
 * everything resolved from the provider.
 */
using System;
using Cyritia.Main.Utility.Interfaces;
using Cyritia.Main.Utility.ComputerStatus;
using Cyritia.Main.Utility.ExcelExporter.Exporters;
using Cyritia.Main.Utility.LinkApiService;
using Microsoft.Extensions.DependencyInjection;

namespace Cyritia.Main.Utility;

public static class ServicesConfiguration
{
    public static void RegisterServices(IServiceCollection services)
    {
        services.AddTransientWithLazy<IXMLUtil, XMLUtil>();
        services.AddSingleton<ICyritiaLogger, CyritiaLoggerImplementation>();
        services.AddTransientWithLazy<IMailMessageFactory, MailMessageFactory>();
        services.AddTransientWithLazy<IComputerStatusHandlerFactory, ComputerStatusHandlerFactory>();
        services.AddTransientWithLazy<ICSVParserFactory, CSVParserFactory>();
        services.AddTransientWithLazy<IAutomationExporterFactory, AutomationExporterFactory>();
        services.AddTransientWithLazy<IClientFactory, ClientFactory>();
        services.AddTransient<IRateLimiter, RateLimiter>();
        // Registers a factory delegate so a consumer can create a fresh transient IRateLimiter on
        // each call, resolved from the provider that built the delegate; the ! suppresses the
        // nullable warning on GetService.
        services.AddTransient<Func<IRateLimiter>>(c => () => c.GetService<IRateLimiter>()!);
        services.AddSingleton<ILoggerSession, LoggerSession>();
        services.AddTransientWithLazy<IEdiApiCallerFactory, EdiApiCallerFactory>();
    }        
}
