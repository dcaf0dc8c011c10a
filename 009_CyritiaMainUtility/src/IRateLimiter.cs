/*
 * Rate-limiting contract: RateLimit and RateWindow set the limit, with a sliding limit in blocking
 * and async forms and a fixed limit returning a bool.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Cyritia.Main.Utility
{
    public interface IRateLimiter
    {
        TimeSpan RateWindow { get; set; }

        int RateLimit { get; set; }

        int RateLimitReached { get; }

        TimeSpan ExpireCheckInterval { get; set; }

        CancellationToken CancellationToken { get; set; }

        void SlidingRateLimit();

        Task SlidingRateLimitAsync();

        bool FixedRateLimit();
    }
}
