using Microsoft.Extensions.Logging;
using Cyritia.Main.Common.Authentication;
using System;

namespace Cyritia.Main.Common.ApiLogger
{
  /// <summary>
  /// Configuration options for forwarding logs to CYRITIA Cloud API.
  /// </summary>
  public interface ICyritiaApiLoggerOptions
  {
    /// <summary>Base URL of the CYRITIA Cloud API.</summary>
    string BaseUrl { get; set; }

    /// <summary>Base URL of the CYRITIA security token service.</summary>
    string StsUrl { get; set; }

    /// <summary>Maximum number of entries per batch sent to the server.</summary>
    int BatchSize { get; set; }

    /// <summary>Maximum time to hold entries before sending a batch (even if batch isn't full).</summary>
    TimeSpan FlushPeriod { get; set; }

    /// <summary>Minimum log level to transmit to the server.</summary>
    LogLevel MinimumLevel { get; set; }

    /// <summary>Maximum number of entries held in memory while the service is offline/slow.</summary>
    int QueueCapacity { get; set; }

    /// <summary>OAuth scope used when requesting the short-lived access token (e.g. "cyritia.logs.write").</summary>
    string Scope { get; set; }

    /// <summary>Enable/disable the provider quickly without removing it from DI.</summary>
    bool Enabled { get; set; }

    /// <summary>CYRITIA Cloud API client identifier.</summary>
    string ClientId { get; set; }

    /// <summary>
    /// The current user attached to the logs that are sent; it can be changed at runtime.
    /// </summary>
    ICyritiaAccount CurrentUser { get; set; }
  }
}
