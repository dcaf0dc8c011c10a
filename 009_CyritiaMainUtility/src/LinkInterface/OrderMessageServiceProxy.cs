/*
 * Calls a SOAP order message service over WCF to send messages, poll for them and mark them
 * handled. Each public method opens a fresh channel from GetChannel, makes one call, and closes
 * the channel in a finally block, so the channel is released even when the call throws. ServiceURI
 * must be set before any call. Proxy can optionally route the traffic through a given proxy.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.Text;

namespace Cyritia.Main.Utility.LinkInterface;

public class OrderMessageServiceProxy
{
    public string ServiceURI { get; set; }
    public string Proxy { get; set; }

    private IOrderMessageService GetChannel()
    {
        var endpoint = new EndpointAddress(ServiceURI);
        HttpBindingBase binding;
        // Any URI that contains https, in any casing, gets BasicHttpsBinding with its default
        // timeouts. Other URIs get plain HTTP with one-minute timeouts.
        if (!ServiceURI.Contains("https", System.StringComparison.CurrentCultureIgnoreCase))
        {
            var basicHttpBinding = new BasicHttpBinding();
            basicHttpBinding.CloseTimeout = new TimeSpan(0, 1, 0);
            basicHttpBinding.OpenTimeout = new TimeSpan(0, 1, 0);
            basicHttpBinding.ReceiveTimeout = new TimeSpan(0, 1, 0);
            basicHttpBinding.SendTimeout = new TimeSpan(0, 1, 0);
            basicHttpBinding.AllowCookies = false;
            basicHttpBinding.BypassProxyOnLocal = false;
            binding = basicHttpBinding;
        }
        else
        {
            binding = new BasicHttpsBinding();
        }

        // 10 * 1024 * 1024 = 10,485,760, which is used as the limit for message and buffer sizes
        // and for every reader quota.
        var oldSizeLimitations = 1024 * 1024 * 10;
        binding.MaxBufferSize = oldSizeLimitations;
        binding.MaxBufferPoolSize = oldSizeLimitations;
        binding.MaxReceivedMessageSize = oldSizeLimitations;
        binding.TextEncoding = Encoding.UTF8;
        binding.TransferMode = TransferMode.Buffered;

        binding.ReaderQuotas.MaxArrayLength = oldSizeLimitations;
        binding.ReaderQuotas.MaxBytesPerRead = oldSizeLimitations;
        binding.ReaderQuotas.MaxDepth = oldSizeLimitations;
        binding.ReaderQuotas.MaxStringContentLength = oldSizeLimitations;
        binding.ReaderQuotas.MaxNameTableCharCount = oldSizeLimitations;

        // An empty or null Proxy selects the default proxy.
        if (!string.IsNullOrEmpty(Proxy))
        {
            binding.UseDefaultWebProxy = false;
            binding.ProxyAddress = new Uri(Proxy);
        }
        else
        {
            binding.UseDefaultWebProxy = true;
        }

        var channelFactory = new ChannelFactory<IOrderMessageService>(binding, endpoint);
        // When the channel closes, the handler aborts its factory, so each factory lives only as
        // long as the single channel it created.
        IOrderMessageService service = channelFactory.CreateChannel();
        ((ICommunicationObject)service).Closed += (s, e) => channelFactory.Abort();

        return service;
    }

    private static void CloseChannel(IOrderMessageService service)
    {
        var channel = (ICommunicationObject)service;
        // A faulted channel cannot be closed normally, so it is aborted. If Close throws, Abort
        // still tears the channel down.
        if (channel.State == CommunicationState.Faulted)
        {
            channel.Abort();
            return;
        }
        try { channel.Close(); }
        catch { channel.Abort(); }
    }

    public SendMessageResponseData SendMessage(string systemId, string senderOfficeId, string receiverOfficeId, string message)
    {
        IOrderMessageService service = GetChannel();
        try { return service.SendMessage(systemId, senderOfficeId, receiverOfficeId, message); }
        finally { CloseChannel(service); }
    }

    public List<MessageData> PollMessages(string systemId, string receiverOfficeId)
    {
        IOrderMessageService service = GetChannel();
        List<MessageData> list = new List<MessageData>();
        // The results are copied into a new list before the channel is closed.
        try { list.AddRange(service.PollMessages(systemId, receiverOfficeId)); }
        finally { CloseChannel(service); }
        return list;
    }

    public bool SetMessageHandled(string systemId, string messageId)
    {
        IOrderMessageService service = GetChannel();
        try { return service.SetMessageHandled(systemId, messageId); }
        finally { CloseChannel(service); }
    }
}
