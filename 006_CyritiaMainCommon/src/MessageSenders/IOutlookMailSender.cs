/*
 * Sends a MailMessage with flags to display it and to use the office address as sender, and
 * returns a string.
 */
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.MessageSenders
{
    public interface IOutlookMailSender
    {
        string SendMailMessage(MailMessage msg, bool display, bool UseOfficeAddressAsSender);
    }
}
