/*
 * Creates QuerySetNotification instances. Most services are injected as Lazy and only built when
 * Create first reads them. Lazy then returns that same object on later calls, so all notifications
 * from one factory share it. Other dependencies, such as the logger, cache and data sources, are
 * injected directly and handed through.
 */
using System;
using Cyritia.Main.Common;
using Cyritia.Main.Common.MessageSenders;
using Cyritia.Main.Order.DispatchV2.Action;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Report;
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.Server.Interfaces.Settings.Messages;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.DispatchV2.Notification
{
    public class QuerySetNotificationFactory : IQuerySetNotificationFactory
    {
        private readonly IGlobalData _globalData;
        /// <summary>
        /// Wrapped in Lazy; only Create reads Value, so these stay unbuilt until a notification is
        /// created.
        /// </summary>
        private readonly Lazy<IShipmentAction> _shipmentAction;
        private readonly INotifications _notificationsDataSource;
        private readonly IMessageGroup _messageGroupDataSource;
        private readonly Lazy<IDeliveryFactory> _dataOrderDeliveryFactory;
        private readonly Lazy<IManualNotificationFeedbackReportFactory> _manualNotificationFeedbackReportFactory;
        private readonly Lazy<INotificationDataFactory> _notificationDataFactory;
        private readonly Lazy<ISMSSenderFactory> _sMSSenderFactory;
        private readonly Lazy<IMailMessageFactory> _mailMessageFactory;
        private readonly Lazy<ITextReportFactory> _textReportFactory;
        /// <summary>
        /// Here the mail sender is Lazy too, while the logger and cache are plain references.
        /// </summary>
        private readonly ICyritiaLogger _cyritiaLogger;
        private readonly Lazy<IMailSender> _mailSender;
        private readonly ICache _cache;
        /// <summary>
        /// Passed straight to each notification, like the data sources, global data and cache.
        /// </summary>
        private readonly INotificationRequestQueueSender _notificationRequestQueueSender;

        /// <summary>
        /// Stores every argument without reading any Lazy value.
        /// </summary>
        public QuerySetNotificationFactory(
            IGlobalData globalData,
            Lazy<IShipmentAction> shipmentAction,
            INotifications notificationsDataSource,
            IMessageGroup messageGroupDataSource,
            Lazy<IDeliveryFactory> dataOrderDeliveryFactory,
            Lazy<IManualNotificationFeedbackReportFactory> manualNotificationFeedbackReportFactory,
            Lazy<INotificationDataFactory> notificationDataFactory,
            Lazy<ISMSSenderFactory> sMSSenderFactory,
            Lazy<IMailMessageFactory> mailMessageFactory,
            Lazy<ITextReportFactory> textReportFactory,
            ICyritiaLogger cyritiaLogger,
            Lazy<IMailSender> mailSender,
            ICache cache,
            INotificationRequestQueueSender notificationRequestQueueSender)
        {
            _globalData = globalData;
            _shipmentAction = shipmentAction;
            _notificationsDataSource = notificationsDataSource;
            _messageGroupDataSource = messageGroupDataSource;
            _dataOrderDeliveryFactory = dataOrderDeliveryFactory;
            _manualNotificationFeedbackReportFactory = manualNotificationFeedbackReportFactory;
            _notificationDataFactory = notificationDataFactory;
            _sMSSenderFactory = sMSSenderFactory;
            _mailMessageFactory = mailMessageFactory;
            _textReportFactory = textReportFactory;
            _cyritiaLogger = cyritiaLogger;
            _mailSender = mailSender;
            _cache = cache;
            _notificationRequestQueueSender = notificationRequestQueueSender;
        }
        public QuerySetNotification Create()
        {
            // Returns a fresh QuerySetNotification on each call, passing the arguments in the
            // order its constructor declares, which matches the NotificationBase constructor. The
            // first call resolves every Lazy, so a failure building any of those services surfaces
            // here rather than when the factory was constructed.
            return new QuerySetNotification(_mailMessageFactory.Value, _sMSSenderFactory.Value, _notificationDataFactory.Value, _manualNotificationFeedbackReportFactory.Value, _textReportFactory.Value, _dataOrderDeliveryFactory.Value, _messageGroupDataSource, _notificationsDataSource, _cyritiaLogger, _shipmentAction.Value, _mailSender.Value, _cache, _globalData, _notificationRequestQueueSender);
        }
    }
}
