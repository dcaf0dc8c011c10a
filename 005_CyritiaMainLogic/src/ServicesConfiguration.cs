/*
 * Registers the completion client, the AI-enabled loader and the email order agent as singletons.
 * The client is built by a factory so its base address can be passed in. The STS token and
 * credential providers it needs are resolved from the container, which must already hold them.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.Extensions.DependencyInjection;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Logic
{
    [ExcludeFromCodeCoverage]
    public class ServicesConfiguration
    {
        public static void RegisterServices(IServiceCollection services)
        {
            services.AddSingleton<ILogicClient>(sp =>
            {
                var stsTokenProvider = sp.GetRequiredService<IStsTokenProvider>();
                var credentialProvider = sp.GetRequiredService<IStsCredentialProvider>();
                return new LogicClient(stsTokenProvider, credentialProvider, "https://completions.example");
            });

            services.AddSingleton<ICustomerAiEnabledLoader, CustomerAiEnabledLoader>();
            services.AddSingleton<IEmailOrderAgent, EmailOrderAgent>();
        }
    }
}
