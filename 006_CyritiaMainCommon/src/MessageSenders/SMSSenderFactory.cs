/*
 * Produces an SMSSender for each office id, all sharing the factory's dependencies. The HTTP
 * sender factory and the mail sender are read through Lazy.Value inside Create. They are therefore
 * first built on the first Create rather than when this factory is constructed, and later calls
 * reuse the same instances.
 */
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.MessageSenders;

public class SMSSenderFactory : ISMSSenderFactory
{
    private readonly Lazy<IPixieHttpSenderFactory> _httpSenderFactory;
    private readonly INotifications _notificationsDataSource; 
    private readonly ICyritiaLogger _cyritiaLogger;
    private readonly Lazy<IMailSender> _mailSender;
    private readonly ICache _cache;

    public SMSSenderFactory(Lazy<IPixieHttpSenderFactory> httpSenderFactory, INotifications notificationsDataSource, ICyritiaLogger cyritiaLogger, Lazy<IMailSender> mailSender, ICache cache)
    {
        _httpSenderFactory = httpSenderFactory;
        _notificationsDataSource = notificationsDataSource;
        _cyritiaLogger = cyritiaLogger;
        _mailSender = mailSender;
        _cache = cache;
    }

    public SMSSender Create(int OFF_Id) => new SMSSender(_httpSenderFactory.Value, _notificationsDataSource, _cyritiaLogger, _mailSender.Value, _cache, OFF_Id);
}
