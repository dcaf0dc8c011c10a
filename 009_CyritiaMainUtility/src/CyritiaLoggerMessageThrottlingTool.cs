using Cyritia.Main.AdjustedTime;
using System;
using System.Collections.Concurrent;

namespace Cyritia.Main.Utility;

/// <summary>
/// Throttles log messages within a sliding time window and optionally caps the lifetime total.
/// </summary>
public class CyritiaLoggerMessageThrottlingTool : ICyritiaLoggerMessageThrottlingTool
{
    /// <summary>
    /// At most this many messages are let through in any span of _perSeconds seconds.
    /// </summary>
    private readonly int _maxMessageCount;
    private readonly int _perSeconds;
    private readonly int? _maxTotalMessages;
    private readonly ConcurrentQueue<DateTime> _messages = new ();
    private int _totalMessages;

    public CyritiaLoggerMessageThrottlingTool(int maxMessageCount, int perSeconds, int? maxTotalMessages)
    {
        _maxMessageCount = maxMessageCount;
        _perSeconds = perSeconds;
        _maxTotalMessages = maxTotalMessages;
    }

    /// <summary>
    /// This method records this message and checks if the throttling is reached
    /// </summary>
    /// <returns> Returns true when there are too many message.</returns>
    public bool IsThisMessageThrottled()
    {
        // Check throttling of total messages
        if (_totalMessages >= _maxTotalMessages)
        {
            // A null total limit makes this comparison false, so there is no lifetime cap.
            return true;
        }

        var now = Time.Now;
        var perSecondAgoTime = now.AddSeconds(-_perSeconds);

        // Trim the queue to the time range so that .Count == messages in <perSeconds> ago
        while (_messages.TryPeek(out DateTime dt) && dt < perSecondAgoTime)
        {
            _messages.TryDequeue(out _);
        }

        // Check if the messages in that time is more than the accepted max. When yes throttle
        if (_messages.Count >= _maxMessageCount)
        {
            // A throttled message is neither queued nor counted, so it does not extend the window.
            return true;
        }

        // Record this message for future throttling checks
        _messages.Enqueue(now);
        _totalMessages++;
        return false;
    }
}
