/*
 * Makes the SignalR client wait five seconds before every reconnect attempt, logging each request
 * through the optional message service first.
 */
using Microsoft.AspNetCore.SignalR.Client;
namespace Cyritia.Main.Message.Server.Library;
public class RetryPolicy : IRetryPolicy
{
    private readonly SignalRMessageService _logger;

    public RetryPolicy(SignalRMessageService logger)
    {
        _logger = logger;
    }

    public TimeSpan? NextRetryDelay(RetryContext retryContext)
    {
        // Logging failures are swallowed so they can't stop the delay from being returned; because
        // null is never returned, reconnection never gives up.
        try
        {
            _logger?.AddMessageServerLog(new MessageServerInformation()
            {
                Text = $"Sent: NextRetryDelay"
            });
        }
        catch
        {
        }

        return TimeSpan.FromSeconds(5);
    }
}
