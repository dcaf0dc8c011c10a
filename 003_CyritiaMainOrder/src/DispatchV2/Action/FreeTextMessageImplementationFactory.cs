/*
 * Holds one notification sender and one free-text data source and builds
 * FreeTextMessageImplementation instances from them. Every instance it creates therefore shares
 * those same two objects.
 */
using Cyritia.Main.Server.Interfaces.Dispatching;

namespace Cyritia.Main.Order.DispatchV2.Action
{
    /// <summary>
    /// Creates instances of FreeTextMessageImplementation that share a common IFreeTextMessage data source.
    /// </summary>
    public class FreeTextMessageImplementationFactory : IFreeTextMessageImplementationFactory
    {
        private readonly INotificationRequestQueueSender _notificationRequestQueueSender;
        private readonly IFreeTextMessage _freeTextMessageDataSource;

        public FreeTextMessageImplementationFactory(INotificationRequestQueueSender notificationRequestQueueSender, IFreeTextMessage freeTextMessageDataSource)
        {
            _notificationRequestQueueSender = notificationRequestQueueSender;
            _freeTextMessageDataSource = freeTextMessageDataSource;
        }

        /// <summary>
        /// Each call returns a new instance; nothing is cached between calls.
        /// </summary>
        public FreeTextMessageImplementation Create()
        {
            return new FreeTextMessageImplementation(_notificationRequestQueueSender, _freeTextMessageDataSource);            
        }
    }
}
