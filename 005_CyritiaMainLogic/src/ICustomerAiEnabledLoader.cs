/*
 * Declares one parameterless, void contract for loading an AI-enabled setting.
 */
using System.Text.Json;
using System.Net.Http.Json;
using System.Runtime;
using Microsoft.Extensions.DependencyInjection;

namespace Cyritia.Main.Logic
{
    public interface ICustomerAiEnabledLoader
    {
        void RetrieveAiEnabledSetting();
    }

}
