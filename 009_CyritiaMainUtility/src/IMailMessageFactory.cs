/*
 * Contract for making a MailMessage, with no arguments.
 */
namespace Cyritia.Main.Utility
{
    public interface IMailMessageFactory
    {
        MailMessage Create();
    }
}
