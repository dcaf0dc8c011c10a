/*
 * Defines a notification type that adds no members of its own. Its only constructor passes all
 * fourteen dependencies to NotificationBase unchanged, so all its behaviour comes from the base
 * class. Objects of this type are built by GeneralNotificationFactory.
 */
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
    public class GeneralNotification : NotificationBase
    {
        /// <summary>
        /// Pure pass-through to the base constructor. A new dependency in NotificationBase needs a
        /// matching parameter here and in the factory.
        /// </summary>
        public GeneralNotification(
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
            : base(mailMessageFactory,
                  sMSSenderFactory,
                  notificationDataFactory,
                  manualNotificationFeedbackReportFactory,
                  textReportFactory,
                  dataOrderDeliveryFactory,
                  messageGroupDataSource,
                  notificationsDataSource,
                  cyritiaLogger,
                  shipmentAction,
                  mailSender,
                  cache,
                  globalData,
                  notificationRequestQueueSender
                  )
        {
        }

    }
}
