using Cyritia.Main.Common;
using Cyritia.Main.Common.MessageSenders;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Order.DispatchV2.Action;
using Cyritia.Main.Report;
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.Server.Interfaces.Settings.Messages;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.DispatchV2.Notification
{
    public abstract class NotificationBase
    {
        /// <summary>
        /// The outcome of a manually started notification, as the feedback report shows it.
        /// </summary>
        public enum ManualNotificationReturnStatus
        {
            Success,
            Failure,
            NullDelivery,
            NoReport,
            ReportError,
            Exception
        }

        protected readonly IMailMessageFactory _mailMessageFactory;
        protected readonly ISMSSenderFactory _sMSSenderFactory;
        protected readonly INotificationDataFactory _notificationDataFactory;
        protected readonly IManualNotificationFeedbackReportFactory _manualNotificationFeedbackReportFactory;
        protected readonly ITextReportFactory _textReportFactory;
        protected readonly IDeliveryFactory _dataOrderDeliveryFactory;
        protected readonly IMessageGroup _messageGroupDataSource;
        protected readonly INotifications _notificationsDataSource;
        protected readonly ICyritiaLogger _cyritiaLogger;
        protected readonly IShipmentAction _shipmentAction;
        protected readonly IMailSender _mailSender;
        protected readonly ICache _cache;
        protected readonly IGlobalData _globalData;
        protected readonly INotificationRequestQueueSender _notificationRequestQueueSender;

        protected NotificationBase(
            IMailMessageFactory mailMessageFactory,
            ISMSSenderFactory sMSSenderFactory,
            INotificationDataFactory notificationDataFactory,
            IManualNotificationFeedbackReportFactory manualNotificationFeedbackReportFactory,
            ITextReportFactory textReportFactory,
            IDeliveryFactory dataOrderDeliveryFactory,
            IMessageGroup messageGroupDataSource,
            INotifications notificationsDataSource,
            ICyritiaLogger cyritiaLogger,
            IShipmentAction shipmentAction,
            IMailSender mailSender,
            ICache cache,
            IGlobalData globalData,
            INotificationRequestQueueSender notificationRequestQueueSender)
        {
            _mailMessageFactory = mailMessageFactory;
            _sMSSenderFactory = sMSSenderFactory;
            _notificationDataFactory = notificationDataFactory;
            _manualNotificationFeedbackReportFactory = manualNotificationFeedbackReportFactory;
            _textReportFactory = textReportFactory;
            _dataOrderDeliveryFactory = dataOrderDeliveryFactory;
            _messageGroupDataSource = messageGroupDataSource;
            _notificationsDataSource = notificationsDataSource;
            _cyritiaLogger = cyritiaLogger;
            _shipmentAction = shipmentAction;
            _mailSender = mailSender;
            _cache = cache;
            _globalData = globalData;
            _notificationRequestQueueSender = notificationRequestQueueSender;
        }

        /// <summary>
        /// Splits a stored address list (separated by semicolons, commas or line breaks) into its
        /// addresses; an empty or missing list gives none. NOT_Id is the notification type the
        /// addresses are for.
        /// </summary>
        public static List<string> ParseAddresses(string addresses, int NOT_Id)
        {
            if (string.IsNullOrWhiteSpace(addresses))
            {
                return new List<string>();
            }
            return addresses.Split(new[] { ';', ',', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries).ToList();
        }
    }
}
