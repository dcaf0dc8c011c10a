/*
 * Checks that the API logger keeps sending after the log server refuses a batch. A batch size of 1
 * and a 50 ms flush period put each warning in its own post. The listener answers every post with
 * 401, so "second" arriving proves that the refused "first" did not block the queue. The key
 * provider, session and token provider are proxies that answer null to every call.
 */
using Cyritia.Main.Common.ApiLogger;
using Cyritia.Main.Utility;
using Microsoft.Extensions.Logging;
using static Cyritia.Main.Common.Tests.MailSenderTests;

namespace Cyritia.Main.Common.Tests;

public class ApiLoggerTests
{
    [Fact]
    public async Task ABatchTheServerRefuses_IsDropped_SoLaterEntriesAreStillSent()
    {
        // The log server refuses every post (401), as for an account without the logs scope.
        using var server = new LocalListener(_ => null);
        var options = new CyritiaApiLoggerOptions { BaseUrl = server.BaseUrl, BatchSize = 1, FlushPeriod = TimeSpan.FromMilliseconds(50), Enabled = true };
        using var provider = new CyritiaApiLoggerProvider(options,
            new(() => Answering<ICyritiaApiLoggerKeyProvider>.With((_, _) => null)),
            Answering<ILoggerSession>.With((_, _) => null), Answering<IStsTokenProvider>.With((_, _) => null));

        var logger = provider.CreateLogger("Tests");
        logger.LogWarning("first");
        logger.LogWarning("second");

        // The listener's loop adds requests under this same lock.
        bool Sent(string message) { lock (server.Requests) return server.Requests.Any(r => r.Body.Contains(message)); }
        // Sending runs in the background, so this polls up to 50 times 100 ms, about 5 seconds,
        // before the assertion.
        for (var i = 0; i < 50 && !Sent("second"); i++)
            await Task.Delay(100);
        Assert.True(Sent("second"));
    }
}
