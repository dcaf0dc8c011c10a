/*
 * Stands in for the Pixie sender without any network call: each send is recorded as a Mail in
 * SentMessages and answered with a successful response whose code is "0" and whose MPL_Id is 0.
 */
namespace Cyritia.Main.Common.MessageSenders;
using System;


/// <summary>
/// Mocking class for handling HTTP web requests to Pixie
/// </summary>
public class PixieHttpSenderMock : IPixieHttpSender
{
    public HttpMessageResponse SendHttpMessage(string to, string subject, string body, DateTime? sendTime)
    {
        return SendDummyMessage(to, subject, body, sendTime);
    }

    private HttpMessageResponse SendDummyMessage(string to, string subject, string body, DateTime? sendTime)
    {
        SentMessages.Add(new Mail { To = to, Subject = subject, Body = body, SendTime = sendTime });

        return new HttpMessageResponse
        {
            MPL_Id = 0,
            ResultOk = true,
            Code = "0",
        };
    }

    /// <summary>
    /// Grows by one entry per call and is never cleared. Mail is a struct, so the list holds
    /// copies.
    /// </summary>
    public List<Mail> SentMessages { get; } = new List<Mail>();
}

public struct Mail
{
    public string To { get; set; }
    public string Subject { get; set; }
    public string Body { get; set; }
    public DateTime? SendTime { get; set; }
}
