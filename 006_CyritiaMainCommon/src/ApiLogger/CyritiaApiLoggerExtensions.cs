/*
 * Registers the API logger with one fixed options object: batch size 10, a two-second flush, a
 * 10000-entry queue and Warning as minimum level. It also registers the signing-key provider, but
 * adds the logger provider only when useLogServer is true.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.ApiLogger
{
    public static class CyritiaApiLoggerExtensions
    {
        public static ILoggingBuilder AddCyritiaApiLogger(this ILoggingBuilder builder, bool useLogServer)
        {
            CyritiaApiLoggerOptions options = new()
            {
                StsUrl = "https://sts.example",
                BaseUrl = "https://logs.example",
                Scope = "logs",
                BatchSize = 10,
                FlushPeriod = TimeSpan.FromSeconds(2),
                QueueCapacity = 10000,
                MinimumLevel = LogLevel.Warning,
            };

            builder.Services.AddTransientWithLazy<ICyritiaApiLoggerKeyProvider, CyritiaApiLoggerKeyProvider>();
            builder.Services.AddSingleton<ICyritiaApiLoggerOptions>(options);
            if (useLogServer)
            {
                builder.Services.AddSingleton<ILoggerProvider, CyritiaApiLoggerProvider>();
                // The Trace filter lets every level through to this provider, so dropping low
                // levels is left to the logger's own IsEnabled check against MinimumLevel.
                builder.AddFilter<CyritiaApiLoggerProvider>(null, Microsoft.Extensions.Logging.LogLevel.Trace);
            }

            return builder;
        }
    }
}
