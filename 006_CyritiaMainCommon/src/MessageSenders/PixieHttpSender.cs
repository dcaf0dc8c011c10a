/*
 * Sends one SMS through the Pixie service for a single office and returns an HttpMessageResponse
 * that describes the outcome. SendHttpMessage reads the office from the cache on each call. It
 * then picks either a JSON POST to the v2 API or a query-string request whose XML reply is parsed
 * with the shared serializer. On the query-string path, a reply with code 301 hands the URL to
 * ResendSMSLoop on a new thread, and code 302 triggers up to three retries with a fresh tag. Both
 * paths write a log entry when the office enables logging, and they turn any exception into a
 * failed response instead of throwing.
 */
namespace Cyritia.Main.Common.MessageSenders;

using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;
using System.Net.Http.Headers;
using System.Security;
using System.Text;
using System.Text.Json;
using System.Xml.Serialization;

/// <summary>
/// Handles HTTP web requests to Pixie
/// </summary>
public class PixieHttpSender : IPixieHttpSender
{
    /// <summary>
    /// Writes the sent-message record, and the id it returns replaces MPL_Id on the response.
    /// </summary>
    protected readonly IMessageProxyLog _serverMessageProxyLog;
    protected readonly Common.ICache _cache;
    protected readonly ICyritiaLogger _logger;
    /// <summary>
    /// Office whose SMS credentials, sender name, phone prefix and flags are looked up in the cache
    /// on every send, so changed settings apply to the next message.
    /// </summary>
    private readonly int _OFF_Id;

    /// <summary>
    /// One client shared by every sender instance in the process, so a send does not open a new
    /// connection pool for each message.
    /// </summary>
    private static readonly HttpClient _client;

    /// <summary>
    /// Built once: a serializer with its own root attribute is not cached by XmlSerializer, so each
    /// new one would load another generated assembly that is never unloaded.
    /// </summary>
    internal static readonly XmlSerializer _responseSerializer = new XmlSerializer(typeof(HttpMessageResponse), new XmlRootAttribute("response"));

    public PixieHttpSender(IMessageProxyLog serverMessageProxyLog, Common.ICache cache, ICyritiaLogger logger, int OFF_Id)
    {
        _serverMessageProxyLog = serverMessageProxyLog;
        _cache = cache;
        _logger = logger;
        _OFF_Id = OFF_Id;
    }

    static PixieHttpSender()
    {
        // Recycling pooled connections every 15 minutes lets this long-lived shared client pick up
        // DNS changes for the provider hosts.
        var handler = new SocketsHttpHandler { PooledConnectionLifetime = TimeSpan.FromMinutes(15) };

        _client = new HttpClient(handler);
        _client.DefaultRequestHeaders.Clear();
    }


    public HttpMessageResponse SendHttpMessage(string to, string subject, string body, DateTime? sendTime)
    {
        // The flag is read fresh on each call: false keeps the query-string API and true uses the
        // JSON API.
        if (!_cache.Offices.GetSingle(_OFF_Id).OFF_UseMigratedPixie)
        {
            return SendHttpMessageLegacy(to, subject, body, sendTime);
        }
        return SendHttpMessageUpdated(to, subject, body, sendTime);
    }

    private HttpMessageResponse SendHttpMessageUpdated(string to, string subject, string body, DateTime? sendTime)
    {
        try
        {
            var office = _cache.Offices.GetSingle(_OFF_Id);

            string apiKey = office.OFF_SMSPassword;

            var sender = office.OFF_SMSSender;
            sender = Util.ReplaceAndRemoveInvalidCharacters(office.OFF_SMSSender);
            // The sender is cleaned first and then cut to at most 11 characters, so a 14-character
            // office sender name keeps only its first 11.
            sender = Util.ShortenString(sender, 11);

            // A null sendTime leaves scheduledAt null. Otherwise the time is formatted as given,
            // with a literal T between date and time and a literal Z at the end.
            var httpMessage = new PixieHttpMessage
            {
                message = body,
                recipients = [ConvertPhoneNumber.ConvertPhone(to, office.OFF_DefaultPhonePrefix)],
                scheduledAt = sendTime?.ToString("yyyy-MM-ddTHH:mm:ssZ"),
                sender = sender,
            };

            var messageBody = JsonSerializer.Serialize(httpMessage);
            var content = new StringContent(messageBody, Encoding.UTF8, "application/json");

            var result = new HttpMessageResponse();
            using (HttpRequestMessage request = new HttpRequestMessage(new HttpMethod("POST"), $"https://app.pixie.se/api/v2/sms"))
            {
                request.Headers.TryAddWithoutValidation("accept", "application/json");
                // Adds the Bearer scheme only when the stored key lacks it, so "abc" is sent as
                // "Bearer abc" while "Bearer abc" is sent unchanged.
                request.Headers.TryAddWithoutValidation("Authorization", apiKey.StartsWith("Bearer ") ? apiKey : "Bearer " + apiKey);
                request.Content = content;

                // Send the request and get the response.
                var response = _client.SendAsync(request).Result;
                // Both the send and the body read block on .Result, so this method runs
                // synchronously for its caller.
                var responseString = response.Content.ReadAsStringAsync().Result;

                if (response.IsSuccessStatusCode)
                {
                    // The response classes use names that match the JSON keys exactly, because the
                    // serializer runs with its default case-sensitive options.
                    var ok = JsonSerializer.Deserialize<PixieResponse>(responseString);
                    result.MPL_Id = ok.id;
                    result.ErrorDescription = ok.rejected != null ? GetErrorDescription(ok.rejected) : "";
                    // Setting Code to "0" also sets ResultOk to true. The next line must therefore
                    // come after it, so that ResultOk turns false when any recipient was rejected
                    // while the provider id is kept.
                    result.Code = "0";
                    result.ResultOk = ok.rejected == null;
                }
                else
                {
                    // A failed status yields the provider reason, a period and a line break,
                    // followed by any per-number lines. For example, a reason of "Unauthorized"
                    // gives "Unauthorized." plus the rejected list. Code is left empty.
                    var rejectedResponse = JsonSerializer.Deserialize<PixieRejectedResponse>(responseString);
                    result.MPL_Id = 0;
                    result.ErrorDescription = rejectedResponse.reason + "." + Environment.NewLine + (rejectedResponse.rejected != null ? GetErrorDescription(rejectedResponse.rejected) : "");
                    result.ResultOk = false;
                    result.Code = "";
                }
            }

            // Store SMS message in database
            if (office.OFF_SMTPLog)
            {
                // Logs the recipient exactly as it was passed in, without prefix conversion, and
                // replaces the provider id with the log id returned by AddLog.
                result.MPL_Id = _serverMessageProxyLog.AddLog(_OFF_Id, sender, to, subject, body, false, result.ResultOk, result.ErrorDescription);
            }

            return result;
        }
        catch (Exception exception)
        {
            // Network, parsing and cache lookup failures all end here with the full exception
            // text. Code stays null, MPL_Id is 0 and no log entry is written.
            return new HttpMessageResponse { ResultOk = false, ErrorDescription = exception.ToString() };
        }
    }
    /// <summary>
    /// Builds a GET URL that carries the credentials and the message in the query string, then
    /// reads the code and description attributes from the XML reply.
    /// </summary>
    private HttpMessageResponse SendHttpMessageLegacy(string to, string subject, string body, DateTime? sendTime)
    {
        try
        {
            var office = _cache.Offices.GetSingle(_OFF_Id);

            // set correct Sender
            string account = office.OFF_SMSId;
            string pwd = office.OFF_SMSPassword;
            var sender = office.OFF_SMSSender;
            sender = Util.ReplaceAndRemoveInvalidCharacters(office.OFF_SMSSender);
            sender = Util.ShortenString(sender, 11);

            // Convert phone number to correct format
            to = ConvertPhoneNumber.ConvertPhone(to, office.OFF_DefaultPhonePrefix);

            // Every value is escaped, so characters such as '&', '+', '#' or spaces in the account,
            // password, receiver, sender or body reach the provider unchanged.
            var message = Uri.EscapeDataString(body);

            // The tag must stay the last parameter, because the 302 retry below cuts everything
            // after "tag=" and appends a new value.
            var builder = new StringBuilder(@"https://pixie.se/sendsms");
            builder.Append($"?account={Uri.EscapeDataString(account)}");
            builder.Append($"&pwd={Uri.EscapeDataString(pwd)}");
            builder.Append($"&receivers={Uri.EscapeDataString(to)}");
            builder.Append($"&sender={Uri.EscapeDataString(sender)}");
            builder.Append($"&message={message}");
            if (sendTime.HasValue)
            {
                var rnd = new Random();
                // The upper bound of Random.Next is exclusive, so tags range from 1 to 65534. A
                // tag that is not unique comes back as code 302.
                var tag = rnd.Next(1, 65535);
                // The scheduled time uses a space between date and time, unlike the T used on the
                // JSON path.
                builder.Append($"&type=new_timesms&time={sendTime.Value.ToString("yyyy-MM-dd HH:mm:ss")}&tag={tag}");
            }

            var uri = builder.ToString();

            using (HttpResponseMessage response = _client.GetAsync(uri).Result)
            {
                var responseBody = response.Content.ReadAsStringAsync().Result;
                var httpResponseSerializer = _responseSerializer;

                var responseReader = new StringReader(responseBody);

                var result = (HttpMessageResponse)httpResponseSerializer.Deserialize(responseReader);
                // The thread is started and this 301 result is returned at once. The outcome of
                // the resend reaches neither the caller nor the log, and the new thread is a
                // foreground thread by default.
                if (result.Code == "301") // Server temporarily down
                {
                    var loop = new ResendSMSLoop(_logger, result, uri);

                    var reSendThread = new Thread(new ThreadStart(loop.ReSendSMS));
                    reSendThread.Start();
                }
                if (result.Code == "302") // The tag (if supplied) is not unique, resend the message
                {
                    var retryCount = 0;
                    // At most three retries are made, and if the last one still gets 302, that
                    // result is returned.
                    while (result.Code == "302" && retryCount < 3)
                    {
                        retryCount++;
                        // Change tag and try again
                        var rnd = new Random();
                        var tag = rnd.Next(1, 65535);
                        // For a URL ending in "&tag=123", the index of "tag=" plus 4 points at
                        // "123". Remove then drops the old tag and Append writes the new one. The
                        // offset is also valid in the builder, because uri is always built from
                        // it.
                        var toReplaceStart = uri.IndexOf("tag=");
                        toReplaceStart += 4;

                        builder.Remove(toReplaceStart, builder.Length - toReplaceStart);
                        builder.Append($"{tag}");

                        uri = builder.ToString();

                        using (HttpResponseMessage responseRetry = _client.PostAsync(uri, null).Result)
                        {
                            responseBody = responseRetry.Content.ReadAsStringAsync().Result;
                            responseReader = new StringReader(responseBody);

                            result = (HttpMessageResponse)httpResponseSerializer.Deserialize(responseReader);
                        }
                    }
                }

                // Store SMS message in database
                if (office.OFF_SMTPLog)
                {
                    // Here the recipient was already converted with the office prefix, so the log
                    // holds the converted number, unlike the JSON path.
                    result.MPL_Id = _serverMessageProxyLog.AddLog(_OFF_Id, sender, to, subject, body, false, result.ResultOk, result.ErrorDescription);
                }

                return result;
            }
        }
        catch (Exception e)
        {
            return new HttpMessageResponse { ResultOk = false, ErrorDescription = e.ToString() };
        }
    }

    /// <summary>
    /// Builds one line per invalid number and one per opted-out number, then trims carriage-return
    /// and newline characters from both ends. A single rejection therefore yields one line with no
    /// trailing break.
    /// </summary>
    private static string GetErrorDescription(Rejected rejected)
    {
        string errorDescription = "";

        if (rejected == null)
        {
            return errorDescription;
        }
        if (rejected.invalid != null)
        {
            foreach (var invalid in rejected.invalid)
            {
                errorDescription += $"Send failed for number {invalid.number} with reason {GetRejectReason(invalid.reason)}.{Environment.NewLine}";
            }
        }
        if (rejected.optedOut != null)
        {
            foreach (var optedOut in rejected.optedOut)
            {
                errorDescription += $"Send failed for number {optedOut} with reason Phone number has opted out of future SMS.{Environment.NewLine}";
            }
        }
        return errorDescription.Trim(Environment.NewLine.ToCharArray());
    }

    private static string GetRejectReason(string reason)
    {
        // A null reason, or any code not listed, falls to the default branch and reads as "Unknown
        // error".
        switch (reason)
        {
            case "invalid_number_format":
                return "Phone number has invalid format";
            case "invalid_length":
                return "Phone number has invalid length";
            case "too_long":
                return "Phone number too long";
            case "too_short":
                return "Phone number too short";
            case "invalid_country_code":
                return "Phone number has invalid country code";
            case "unknown_error":
            default:
                return "Unknown error";
        }
    }
}

/// <summary>
/// Re-sends the legacy URL every 10 seconds on its own thread until the reply code is no longer
/// 301. A failed attempt is logged and leaves the old code in place, so the loop goes on.
/// </summary>
internal class ResendSMSLoop
{
    private HttpMessageResponse _response;
    private readonly string _uri;

    private readonly ICyritiaLogger _logger;

    /// <summary>
    /// Static client shared by every resend loop, with the same 15-minute connection recycling as
    /// the sender's client.
    /// </summary>
    private static readonly HttpClient _client;

    public ResendSMSLoop(ICyritiaLogger logger, HttpMessageResponse response, string uri)
    {
        _response = response;
        _uri = uri;
        _logger = logger;
    }

    static ResendSMSLoop()
    {
        var handler = new SocketsHttpHandler { PooledConnectionLifetime = TimeSpan.FromMinutes(15) };

        _client = new HttpClient(handler);
    }

    public void ReSendSMS()
    {
        // Reuses the sender's single serializer instead of building another one with a root
        // attribute for each loop.
        var httpResponseSerializer = PixieHttpSender._responseSerializer;

        while (_response.Code == "301")
        {
            Thread.Sleep(10000); // 10000 milliseconds = 10 seconds
            try
            {
                using (HttpResponseMessage response = _client.PostAsync(_uri, null).Result)
                {
                    var responseBody = response.Content.ReadAsStringAsync().Result;
                    var responseReader = new StringReader(responseBody);

                    _response = (HttpMessageResponse)httpResponseSerializer.Deserialize(responseReader);
                }
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error when resending SMS to Pixie. Try again in 10 seconds...");
            }
        }
    }
}

/// <summary>
/// Body of the JSON request. The lowercase property names become the JSON keys as they stand,
/// because no naming policy is set.
/// </summary>
public class PixieHttpMessage
{
    public string sender { get; set; }
    public string message { get; set; }
    public List<string> recipients { get; set; }
    public string scheduledAt { get; set; }
}

public class PixieResponse
{
    public int id { get; set; }
    public int smsCount { get; set; }
    public double cost { get; set; }
    public Rejected  rejected { get; set; }
}

public class PixieRejectedResponse
{
    public string reason { get; set; }
    public Rejected  rejected { get; set; }
}

/// <summary>
/// A null list means there are no entries of that kind, and GetErrorDescription skips it.
/// </summary>
public class Rejected
{
    public List<Invalid> invalid { get; set; }
    public List<string> optedOut { get; set; }
}

public class Invalid
{
    public string number { get; set; }
    public string reason { get; set; }
}

/// <summary>
/// Result type shared by both paths: it is parsed from the legacy XML attributes, filled by hand on
/// the JSON path and returned by the mock.
/// </summary>
public class HttpMessageResponse
{
    private string code;

    [System.Xml.Serialization.XmlAttribute("code", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Code
    {
        get { return code; }
        // Only "0" affects ResultOk, and only by setting it to true. Any other code leaves it
        // unchanged, so "301" on a new object keeps ResultOk false.
        set
        {
            if (value == "0")
            {
                ResultOk = true;
            }
            code = value;
        }
    }
    [System.Xml.Serialization.XmlAttribute("description", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string ErrorDescription
    {
        get { return errorDescription; }
        set { errorDescription = value; }
    }

    public bool ResultOk { get; set; }
    public int MPL_Id { get; set; }

    /// <summary>
    /// The backing field starts as an empty string, so a legacy reply without a description
    /// attribute still yields an empty string.
    /// </summary>
    public string errorDescription = "";
}
