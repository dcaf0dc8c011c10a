/*
 * Factory that creates a MaventaApiSender from a client id, a client key and a file path.
 */
namespace Cyritia.Main.Common.MessageSenders
{
    public interface IMaventaApiSenderFactory
    {
        MaventaApiSender Create(string clientId, string clientKey, string filePath);
    }
}
