/*
 * Sends notifications for a delivery status by passing the delivery and status ids to the base
 * HandleNotifications with the Status trigger; all sending and data access comes from
 * NotificationBase.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.MessageSenders;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.DispatchV2.Action;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Report;
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.Server.Interfaces.Settings.Messages;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.DispatchV2.Notification
{
    public class StatusNotification : NotificationBase
    {
        public bool HandleNotifications(int OFF_Id, int DEL_Id, int STS_Id)
        {
            // Unlike the POD and query-reply variants, which pass 0, this forwards a real DEL_Id.
            // C# picks the four-argument base overload by arity, so the call does not recurse.
            return HandleNotifications(OFF_Id, DEL_Id, STS_Id, NOG_NotificationTrigger.Status);
        }

        public StatusNotification(IMailMessageFactory mailMessageFactory, ISMSSenderFactory sMSSenderFactory,
            INotificationDataFactory notificationDataFactory,
            IManualNotificationFeedbackReportFactory manualNotificationFeedbackReportFactory, ITextReportFactory textReportFactory,
            IDeliveryFactory dataOrderDeliveryFactory, IMessageGroup messageGroupDataSource, INotifications notificationsDataSource,
            ICyritiaLogger cyritiaLogger, IShipmentAction shipmentAction, IMailSender mailSender, ICache cache, IGlobalData globalData,
            INotificationRequestQueueSender notificationRequestQueueSender)
            : base(mailMessageFactory, sMSSenderFactory, notificationDataFactory, manualNotificationFeedbackReportFactory, textReportFactory, dataOrderDeliveryFactory, messageGroupDataSource, notificationsDataSource, cyritiaLogger, shipmentAction, mailSender, cache, globalData, notificationRequestQueueSender)
        {
        }
    }
}
