/*
 * Tests that MailSender posts a mail to the message proxy and turns a reply without a result into
 * an SMTP error. Its dependencies are built with Answering<T>, a DispatchProxy that routes every
 * interface call to one function receiving the MethodInfo and the arguments. NewSender uses it to
 * hand out one Office from the office cache, that cache from ICache, and the proxy address from
 * the settings. The address is the LocalListener's host and port, with no scheme.
 */
using System.Reflection;
using System.Text.Json;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Common.MessageSenders;
using Cyritia.Main.Utility;
using Microsoft.Extensions.Logging.Abstractions;

namespace Cyritia.Main.Common.Tests;

public class MailSenderTests
{
    /// <summary>
    /// Answers a call through an interface with the given function; here the cache that hands out
    /// one office without SMTP log, whose settings come from an empty office row, and the message
    /// proxy address setting.
    /// </summary>
    public class Answering<T> : DispatchProxy
    {
        /// <summary>
        /// By default every call answers null, so members an answer does not match return null as
        /// well.
        /// </summary>
        public Func<MethodInfo, object?[]?, object?> Answer { get; set; } = (_, _) => null;
        protected override object? Invoke(MethodInfo? targetMethod, object?[]? args) => Answer(targetMethod!, args);

        public static T With(Func<MethodInfo, object?[]?, object?> answer)
        {
            // Create returns the proxy typed as T; the cast through object reaches its Answer
            // property.
            var proxy = Create<T, Answering<T>>();
            ((Answering<T>)(object)proxy!).Answer = answer;
            return proxy;
        }
    }

    static MailSender NewSender(string messageProxy)
    {
        // Property getters are matched by their accessor names, get_Offices and get_MessageProxy;
        // any other member returns null.
        var offices = Answering<IOfficeCacheItemList<IOffice, Office>>.With((m, _) => m.Name == "GetSingle" ? new Office(null) : null);
        var cache = Answering<ICache>.With((m, _) => m.Name == "get_Offices" ? offices : null);
        var settings = Answering<IMessageProxySettings>.With((m, _) => m.Name == "get_MessageProxy" ? messageProxy : null);
        return new MailSender(new MailMessageFactory(new CyritiaLoggerImplementation(NullLogger<CyritiaLoggerImplementation>.Instance)), null, cache, settings);
    }

    [Fact]
    public void SendMailMessage_PostsTheMailToTheMessageProxy()
    {
        using var proxy = new LocalListener(_ => """{"ResultOk":true,"MPL_Id":0}""");

        // The subject contains a newline, and the posted Subject must have it replaced by a space.
        var response = NewSender($"127.0.0.1:{proxy.Port}").SendMailMessage(1, "from@x.se", "to@y.se", "Line\nbreak", "<b>Body</b>", "", true);

        Assert.True(response.ResultOk);
        var request = Assert.Single(proxy.Requests);
        Assert.Equal("POST", request.Method);
        Assert.Equal("/MessageProxy/SendMailMessage", request.Path);
        using var mail = JsonDocument.Parse(request.Body);
        Assert.Equal("from@x.se", mail.RootElement.GetProperty("From").GetString());
        Assert.Equal("to@y.se", mail.RootElement.GetProperty("To").GetString());
        Assert.Equal("Line break", mail.RootElement.GetProperty("Subject").GetString());
        Assert.Equal("<b>Body</b>", mail.RootElement.GetProperty("Body").GetString());
        Assert.True(mail.RootElement.GetProperty("IsBodyHtml").GetBoolean());
    }

    [Fact]
    public void SendMailMessage_ProxyReplyWithoutResult_IsAnSmtpError()
    {
        // The listener replies 200 with a JSON null body, so the sender gets no result object at
        // all.
        using var proxy = new LocalListener(_ => "null");

        var response = NewSender($"127.0.0.1:{proxy.Port}").SendMailMessage(1, "from@x.se", "to@y.se", "S", "B", "", false);

        Assert.False(response.ResultOk);
        Assert.Equal(MailMessageResponse.ErrorTypes.TechnicalSmtp, response.ErrorType);
    }
}
