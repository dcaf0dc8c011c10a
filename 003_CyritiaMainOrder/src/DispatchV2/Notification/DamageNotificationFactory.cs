/*
 * Builds DamageNotification objects from a fixed set of dependencies held by the factory. Most
 * services are wrapped in Lazy<T>, so they are not constructed until the first Create call reads
 * their Value. Lazy<T> then keeps that value, so every later Create passes the same service
 * instances again. The data sources, cache, logger, global data and queue sender are held directly
 * and shared by all created notifications. Each call to Create returns a new DamageNotification,
 * but these objects share every dependency. Arguments are passed by position, in the order the
 * DamageNotification constructor expects, which differs from this factory's constructor order.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.MessageSenders;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Order.DispatchV2.Action;
using Cyritia.Main.Report;
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.Server.Interfaces.Settings.Messages;
using Cyritia.Main.Utility;
using System;

namespace Cyritia.Main.Order.DispatchV2.Notification
{
    public class DamageNotificationFactory : IDamageNotificationFactory
    {
        private readonly IGlobalData _globalData;
        /// <summary>
        /// Lazy wrappers delay building these services until Create first needs them. A factory
        /// that never calls Create never constructs them.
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
        private readonly ICyritiaLogger _cyritiaLogger;
        private readonly ICache _cache;
        private readonly INotificationRequestQueueSender _notificationRequestQueueSender;

        /// <summary>
        /// Only stores its arguments. No Lazy value is read here, so construction stays cheap and
        /// no wrapped service is created yet.
        /// </summary>
        public DamageNotificationFactory(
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
            INotificationRequestQueueSender notificationRequestQueueSender
            )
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

        /// <summary>
        /// Reading Value on each Lazy creates its service on first use and returns the same
        /// instance on later calls. Two DamageNotification objects from this factory therefore
        /// share, for example, one mail sender.
        /// </summary>
        public DamageNotification Create()
        {
            // The argument order follows the DamageNotification constructor, not this class's
            // fields. Adding a dependency means extending both constructors and this call.
            return new DamageNotification(
                _mailMessageFactory.Value,
                _sMSSenderFactory.Value,
                _notificationDataFactory.Value,
                _manualNotificationFeedbackReportFactory.Value,
                _textReportFactory.Value,
                _dataOrderDeliveryFactory.Value,
                _messageGroupDataSource, 
                _notificationsDataSource,
                _cyritiaLogger,
                _shipmentAction.Value,
                _mailSender.Value,
                _cache,
                _globalData,
                _notificationRequestQueueSender
                );
        }
    }
}
