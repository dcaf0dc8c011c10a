/*
 * Produces StatusNotification objects. It keeps the injected dependencies, several of them behind
 * Lazy wrappers, and resolves those wrappers only when Create reads their Value. Lazy caches the
 * result, so every notification from one factory gets the same mail sender, shipment action and
 * other deferred services. The cache, logger, global data, data sources and queue sender are
 * forwarded directly.
 */
using System;
using Cyritia.Main.Common;
using Cyritia.Main.Common.MessageSenders;
using Cyritia.Main.Order.DispatchV2;
using Cyritia.Main.Order.DispatchV2.Action;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Report;
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.Server.Interfaces.Settings.Messages;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.DispatchV2.Notification
{
    public class StatusNotificationFactory : IStatusNotificationFactory
    {
        private readonly IGlobalData _globalData;
        private readonly ICache _cache;
        /// <summary>
        /// Deferred services; reading Value builds the object the first time and returns the same
        /// one afterwards.
        /// </summary>
        private readonly Lazy<IMailSender> _mailSender;
        private readonly Lazy<IShipmentAction> _shipmentAction;
        private readonly ICyritiaLogger _cyritiaLogger;
        private readonly INotifications _notificationsDataSource;
        private readonly IMessageGroup _messageGroupDataSource;
        private readonly Lazy<IDeliveryFactory> _dataOrderDeliveryFactory;
        private readonly Lazy<ITextReportFactory> _textReportFactory;
        private readonly Lazy<IManualNotificationFeedbackReportFactory> _manualNotificationFeedbackReportFactory;
        private readonly Lazy<INotificationDataFactory> _notificationDataFactory;
        private readonly Lazy<ISMSSenderFactory> _sMSSenderFactory;
        private readonly Lazy<IMailMessageFactory> _mailMessageFactory;
        /// <summary>
        /// Not lazy; passed through to every notification as given.
        /// </summary>
        private readonly INotificationRequestQueueSender _notificationRequestQueueSender;
        /// <summary>
        /// Assigns each argument to its field and resolves nothing, so constructing the factory
        /// builds no deferred service.
        /// </summary>
        public StatusNotificationFactory(
            IGlobalData globalData,
            ICache cache,
            Lazy<IMailSender> mailSender,
            Lazy<IShipmentAction> shipmentAction,
            ICyritiaLogger cyritiaLogger,
            INotifications notificationsDataSource,
            IMessageGroup messageGroupDataSource,
            Lazy<IDeliveryFactory> dataOrderDeliveryFactory,
            Lazy<ITextReportFactory> textReportFactory,
            Lazy<IManualNotificationFeedbackReportFactory> manualNotificationFeedbackReportFactory,
            Lazy<INotificationDataFactory> notificationDataFactory,
            Lazy<ISMSSenderFactory> sMSSenderFactory,
            Lazy<IMailMessageFactory> mailMessageFactory,
            INotificationRequestQueueSender notificationRequestQueueSender)
        {
            _globalData = globalData;
            _cache = cache;
            _mailSender = mailSender;
            _shipmentAction = shipmentAction;
            _cyritiaLogger = cyritiaLogger;
            _notificationsDataSource = notificationsDataSource;
            _messageGroupDataSource = messageGroupDataSource;
            _dataOrderDeliveryFactory = dataOrderDeliveryFactory;
            _textReportFactory = textReportFactory;
            _manualNotificationFeedbackReportFactory = manualNotificationFeedbackReportFactory;
            _notificationDataFactory = notificationDataFactory;
            _sMSSenderFactory = sMSSenderFactory;
            _mailMessageFactory = mailMessageFactory;
            _notificationRequestQueueSender = notificationRequestQueueSender;
        }
        public StatusNotification Create()
        {
            // Creates a new StatusNotification per call. The arguments follow the
            // StatusNotification constructor's order, not the order of this factory's parameters,
            // which list the cache and logger earlier. The Lazy values are resolved on the first
            // call, so an error in building one appears here.
            return new StatusNotification(_mailMessageFactory.Value, _sMSSenderFactory.Value, _notificationDataFactory.Value, _manualNotificationFeedbackReportFactory.Value, _textReportFactory.Value, _dataOrderDeliveryFactory.Value, _messageGroupDataSource, _notificationsDataSource, _cyritiaLogger, _shipmentAction.Value, _mailSender.Value, _cache, _globalData, _notificationRequestQueueSender);
        }
    }
}
