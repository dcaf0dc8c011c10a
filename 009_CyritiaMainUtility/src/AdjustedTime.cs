using Microsoft.Extensions.DependencyInjection;

namespace Cyritia.Main
{
    /// <summary>
    /// Cyritia.Main.Utility.Time under the name files of every Cyritia.Main namespace find first,
    /// so those importing both Cyritia.Main.Utility and Cyritia.Main.AdjustedTime bind to one clock.
    /// </summary>
    public class Time : Utility.Time { }
}

namespace Cyritia.Main.AdjustedTime
{
    /// <summary>
    /// Cyritia.Main.Utility.Time for callers that import or name Cyritia.Main.AdjustedTime.
    /// </summary>
    public class Time : Utility.Time { }

    public static class ServicesConfiguration
    {
        /// <summary>
        /// Time is static, so there is nothing to register.
        /// </summary>
        public static void RegisterServices(IServiceCollection services)
        {
        }
    }
}
