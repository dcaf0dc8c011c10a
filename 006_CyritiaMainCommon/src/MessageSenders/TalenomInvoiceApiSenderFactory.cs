/*
 * Creates a new invoice API sender on each call from the injected logger and the caller's
 * credentials and file path.
 */
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.MessageSenders;

public class TalenomInvoiceApiSenderFactory : ITalenomInvoiceApiSenderFactory
{
    private readonly ICyritiaLogger _cyritiaLogger;

    public TalenomInvoiceApiSenderFactory(ICyritiaLogger cyritiaLogger)
    {
        _cyritiaLogger = cyritiaLogger;
    }

    public TalenomInvoiceApiSender Create(string userName, string password, string filePath)
    {
        return new TalenomInvoiceApiSender(_cyritiaLogger, userName, password, filePath);
    }
}
