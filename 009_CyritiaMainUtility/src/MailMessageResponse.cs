/*
 * Result of a mail send: a success flag, an id, an error text that starts empty, and an ErrorTypes
 * category whose None value is 0.
 */
namespace Cyritia.Main.Utility;

public class MailMessageResponse
{
    public enum ErrorTypes
    {
        None = 0,
        Technical = 1,
        TechnicalArgument = 2,
        TechnicalSmtp = 3,
        NoRecipients = 4,
        InvalidRecipients = 5,
        InvalidSender = 6,
    }

    public bool ResultOk { get; set; }

    public int MPL_Id { get; set; }

    public string ErrorMessage { get; set; } = string.Empty;

    public ErrorTypes ErrorType { get; set; }
}
