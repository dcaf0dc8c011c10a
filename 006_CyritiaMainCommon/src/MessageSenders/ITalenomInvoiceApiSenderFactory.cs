/*
 * Factory that creates a TalenomInvoiceApiSender from a user name, a password and a file path.
 */
namespace Cyritia.Main.Common.MessageSenders
{
    public interface ITalenomInvoiceApiSenderFactory
    {
        TalenomInvoiceApiSender Create(string userName, string password, string filePath);
    }
}
