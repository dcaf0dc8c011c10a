/*
 * Throttles callers to RateLimit calls per RateWindow in two independent ways with separate state:
 * a fixed window that starts at the first call of each window, and a sliding window over the
 * timestamps of recent calls. The async methods wait with Task.Delay until a call may proceed, and
 * the synchronous wrappers block on them. RateLimitReached counts how often callers had to wait.
 */
using Cyritia.Main.AdjustedTime;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Cyritia.Main.Utility;

public class RateLimiter : IRateLimiter
{
    public TimeSpan RateWindow { get; set; } = TimeSpan.FromSeconds(1);

    public int RateLimit { get; set; } = 5;

    public TimeSpan ExpireCheckInterval { get; set; } = TimeSpan.FromSeconds(1);

    public System.Threading.CancellationToken CancellationToken { get; set; } = System.Threading.CancellationToken.None;

    // Used for statistics (tests)
    public int RateLimitReached { get; private set; }

    private readonly SortedSet<long> _calls = new ();
    private int _rateCount = 0;
    private DateTime _rateBaseTime;

    /// <summary>
    /// Blocks the calling thread until the async check finishes; false means the wait threw, e.g.
    /// through cancellation.
    /// </summary>
    public bool FixedRateLimit()
    {
        // Wait for one second before issuing new calls to avoid being blocked
        var asyncTask = Task.Run(FixedRateLimitAsync);
        return asyncTask.Result;
    }

    public async Task<bool> FixedRateLimitAsync()
    {
        try
        {
            // With the defaults of 5 per second, calls 1 to 5 pass at once; the 6th finds the
            // count at 5 inside the window, polls every 50 ms until one second after the base
            // time, and then becomes the first call of a new window.
            if (_rateCount == 0)
            {
                _rateBaseTime = Time.Now;
            }
            else if (Time.Now > _rateBaseTime.Add(RateWindow))
            {
                // Once the window has passed, counting restarts from this call.
                _rateCount = 0;
                _rateBaseTime = Time.Now;
            }
            else if (_rateCount == RateLimit)
            {
                if (Time.Now < _rateBaseTime.Add(RateWindow))
                {
                    while (Time.Now < _rateBaseTime.Add(RateWindow))
                    {
                        await Task.Delay(50, CancellationToken);
                    }

                    RateLimitReached++;
                    _rateCount = 0;
                    _rateBaseTime = Time.Now;
                }
            }
        }
        catch
        {
            // A cancelled Task.Delay ends up here, and the call is neither counted nor allowed.
            return false;
        }

        _rateCount++;
        return true;
    }

    /// <summary>
    /// Exceptions from the async method, including cancellation, surface from Wait wrapped in an
    /// AggregateException.
    /// </summary>
    public void SlidingRateLimit()
    {
        Task.Run(SlidingRateLimitAsync).Wait();
    }

    /// <summary>
    /// Calls are stored as tick values in a SortedSet, so two calls in the same tick are kept as
    /// one entry.
    /// </summary>
    public async Task SlidingRateLimitAsync()
    {
        long[] expired;

        // GetViewBetween includes both bounds, so a call exactly one RateWindow old counts as
        // expired; the view is copied to an array before ExceptWith because the view reflects the
        // set being changed.
        do
        {
            // Remove times older than one second
            expired = _calls.GetViewBetween(long.MinValue, Time.Now.Subtract(RateWindow).Ticks).ToArray();
            _calls.ExceptWith(expired);

            // WaitAsync either returns true or throws, so a full set loops every
            // ExpireCheckInterval until enough entries expire, and cancellation ends the method
            // with an exception.
            if (_calls.Count >= RateLimit && await WaitAsync())
            {
                continue;
            }

            break;
        }
        while (true);

        // Add the call after limiting the calls in the last second interval of time
        _calls.Add(Time.Now.Ticks);
    }

    private async Task<bool> WaitAsync()
    {
        RateLimitReached++;
        await Task.Delay(Convert.ToInt32(ExpireCheckInterval.TotalMilliseconds), CancellationToken);
        return true;
    }
}
