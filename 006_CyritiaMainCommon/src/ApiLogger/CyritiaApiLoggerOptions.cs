using Cyritia.Main.Common.Authentication;

namespace Cyritia.Main.Common.ApiLogger
{
    /// <summary>
    /// Defaults used where AddCyritiaApiLogger does not set a value.
    /// </summary>
    public sealed class CyritiaApiLoggerOptions : ICyritiaApiLoggerOptions
    {
        ///<inheritdoc/>
        public string BaseUrl { get; set; } = "https://logs.example";

        public string StsUrl { get; set; } = "https://sts.example";

        public string Scope { get; set; } = "logs";

        /// <inheritdoc/>
        public int BatchSize { get; set; } = 50;

        /// <inheritdoc/>
        public TimeSpan FlushPeriod { get; set; } = TimeSpan.FromSeconds(2);

        /// <inheritdoc/>
        public int QueueCapacity { get; set; } = 10000;

        /// <inheritdoc/>
        public Microsoft.Extensions.Logging.LogLevel MinimumLevel { get; set; } = Microsoft.Extensions.Logging.LogLevel.Information;

        // Purely for the API logger to know what client is being used
        public string ClientId { get; set; } = "Cyritia";
        /// <summary>
        /// Set after login; while null, log entries carry an empty UserId.
        /// </summary>
        public ICyritiaAccount? CurrentUser { get; set; }
        public bool Enabled { get; set; }

    }
}
