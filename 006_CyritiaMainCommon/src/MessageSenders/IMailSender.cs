/*
 * Sends mail for an OFF_Id, either a prepared MailMessage or one built from strings with an
 * optional attachment and HTML flag.
 */
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.MessageSenders
{
    public interface IMailSender
    {
        MailMessageResponse SendMailMessage(int OFF_Id, MailMessage msg);
        MailMessageResponse SendMailMessage(int OFF_Id, string from, string to, string subject, string body, string attachmentPath = "", bool isBodyHtml = false);
    }
}
