/*
 * Factory that creates a HeerosApiSender from a start text string.
 */
namespace Cyritia.Main.Common.MessageSenders
{
    public interface IHeerosApiSenderFactory
    {
        HeerosApiSender Create(string startText);
    }
}
