/*
 * Factory whose parameterless Create returns a MailSenderMock.
 */
namespace Cyritia.Main.Common.MessageSenders
{
    public interface IMailSenderMockFactory
    {
        MailSenderMock Create();
    }
}
