/*
 * The factory binds a sender to an OFF_Id; the sender posts a message with an optional send time.
 */
namespace Cyritia.Main.Common.MessageSenders
{
    public interface IPixieHttpSenderFactory
    {
        IPixieHttpSender Create(int OFF_Id);
    }


    public interface IPixieHttpSender
    {
        HttpMessageResponse SendHttpMessage(string to, string subject, string body, DateTime? sendTime = null);
    }
}
