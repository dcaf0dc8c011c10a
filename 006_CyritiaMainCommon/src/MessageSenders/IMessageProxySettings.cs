/*
 * One read-write string setting that holds the message proxy.
 */
namespace Cyritia.Main.Common.MessageSenders
{
    public interface IMessageProxySettings
    {
        string MessageProxy { get; set; }
    }
}
