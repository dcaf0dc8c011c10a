/*
 * Builds PODNotification objects from dependencies injected once into the factory. Most services
 * arrive wrapped in Lazy, so none of them is constructed until the first Create call reads its
 * Value. After that, Lazy keeps the same instance, so every PODNotification from this factory
 * shares those services. The logger, cache, global data, data sources and queue sender are held
 * directly and passed through unchanged.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.MessageSenders;
using Cyritia.Main.Order.DispatchV2;
using Cyritia.Main.Order.DispatchV2.Action;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Report;
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.Server.Interfaces.Settings.Messages;
using Cyritia.Main.Utility;
using System;

namespace Cyritia.Main.Order.DispatchV2.Notification
{
    public class PODNotificationFactory : IPODNotificationFactory
    {
        private readonly IGlobalData _globalData;
        /// <summary>
        /// These Lazy fields defer building their services; the constructor only stores the
        /// wrappers and never reads Value.
        /// </summary>
        private readonly Lazy<IMailSender> _mailSender;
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
        /// These are held without Lazy, so they must already exist when the factory is built.
        /// </summary>
        private readonly ICyritiaLogger _cyritiaLogger;
        private readonly ICache _cache;
        private readonly INotificationRequestQueueSender _notificationRequestQueueSender;

        /// <summary>
        /// Only stores its arguments, so building the factory builds none of the lazily wrapped
        /// services.
        /// </summary>
        public PODNotificationFactory(
            IGlobalData globalData,
            Lazy<IMailSender> mailSender,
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
            ICache cache,
            INotificationRequestQueueSender notificationRequestQueueSender)
        {
            _globalData = globalData;
            _mailSender = mailSender;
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
            _cache = cache;
            _notificationRequestQueueSender = notificationRequestQueueSender;
        }
        public PODNotification Create()
        {
            // Each call returns a new PODNotification, but each Lazy is resolved only on the first
            // call and reused afterwards. The argument order follows the PODNotification
            // constructor, which forwards the arguments to NotificationBase in the same order.
            return new PODNotification(_mailMessageFactory.Value, _sMSSenderFactory.Value, _notificationDataFactory.Value, _manualNotificationFeedbackReportFactory.Value, _textReportFactory.Value, _dataOrderDeliveryFactory.Value, _messageGroupDataSource, _notificationsDataSource, _cyritiaLogger, _shipmentAction.Value, _mailSender.Value, _cache, _globalData, _notificationRequestQueueSender);
        }
    }
}
