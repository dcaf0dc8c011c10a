/*
 * Wraps an injected ILogger<CyritiaLoggerImplementation> and passes each call straight to the
 * matching Microsoft.Extensions.Logging extension method. Which levels are written, and where they
 * go, is decided by the logging configuration behind that ILogger.
 */
using Microsoft.Extensions.Logging;
using System;
using Microsoft.Extensions.DependencyInjection;

namespace Cyritia.Main.Utility;

/// <summary>
/// Forwards to the typed ILogger so callers depend only on ICyritiaLogger.
/// </summary>
[DoNotCopy]
public class CyritiaLoggerImplementation : ICyritiaLogger
{
    private readonly ILogger<CyritiaLoggerImplementation> _logger;

    public CyritiaLoggerImplementation(ILogger<CyritiaLoggerImplementation> logger)
    {
        _logger = logger;
    }
        
    public void LogError(Exception e, string message = "")
    {
        _logger.LogError(e, message);
    }

    public void LogWarning(string message)
    {
        _logger.LogWarning(message);
    }

    public void LogWarning(Exception e, string message)
    {
        _logger.LogWarning(e, message);
    }

    public void LogInformation(string message)
    {
        _logger.LogInformation(message);
    }

    public void LogDebug(string message)
    {
        _logger.LogDebug(message);
    }

    /// <summary>
    /// The factory runs only when Debug is enabled, so a costly message string is never built while
    /// Debug output is filtered out.
    /// </summary>
    public void LogDebug(Func<string> messageFactory)
    {
        if (_logger.IsEnabled(LogLevel.Debug))
        {
            _logger.LogDebug(messageFactory());
        }
    }
}
