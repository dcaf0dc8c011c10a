/*
 * Creates MailMessage instances that already hold the injected logger, so their LoadAttachment can
 * log read failures.
 */
namespace Cyritia.Main.Utility;

public class MailMessageFactory : IMailMessageFactory
{
    private readonly ICyritiaLogger _cyritiaLogger;

    public MailMessageFactory(ICyritiaLogger cyritiaLogger)
    {
        _cyritiaLogger = cyritiaLogger;
    }

    public MailMessage Create()
    {
        return new MailMessage(_cyritiaLogger);
    }
}
