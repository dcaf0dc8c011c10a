/*
 * Creates a new HttpClientRequestSender; the call takes no arguments.
 */
namespace Cyritia.Main.GisProvider.Provider.MapNGuide
{
    public interface IHttpClientRequestSenderFactory
    {
        HttpClientRequestSender Create();
    }
}
