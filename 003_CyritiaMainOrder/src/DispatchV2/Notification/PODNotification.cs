/*
 * Sends notifications tied to a POD. HandleNotificationsByPod calls the base HandleNotifications
 * with the POD trigger. SendEmailAlert renders the office report registered as PodEmailAlert for
 * the given POD and sends it to each address in an alert string. The sender is the first address
 * returned by GetDeliveryRegionEmailOrOfficeEmail for the POD's delivery.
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
using System.Collections.Generic;

namespace Cyritia.Main.Order.DispatchV2.Notification
{
    public class PODNotification : NotificationBase
    {
        public bool HandleNotificationsByPod(int OFF_Id, int POD_Id)
        {
            // Passes 0 for the delivery id and POD_Id as the third argument, together with the POD
            // trigger.
            return HandleNotifications(OFF_Id, 0, POD_Id, NOG_NotificationTrigger.POD);
        }

        public bool SendEmailAlert(int OFF_Id, string POT_EmailAlert, POD pod)
        {
            List<string> senderAddresses = GetDeliveryRegionEmailOrOfficeEmail(pod.Delivery);
            // With no sender address nothing is sent; this is the only path that returns false.
            if (senderAddresses.Count == 0)
            {
                _cyritiaLogger.LogInformation("Cyritia.Main.Order.DispatchV2.Notification.PODNotification:SendEmailAlert Cannot send EmailAlert without sender address.");
                return false;
            }

            TextReport factory = _textReportFactory.Create();
            TextReportReport textReport = factory.GetReport(OFF_Id, _cache.OfficeReports.GetReport(OFF_Id, ROB_ReportObject.PodEmailAlert), pod);
            // ParseAddresses splits the alert string with 1 as its second argument. Each recipient
            // gets a separate call with the Alert message type and 0 for both report ids.
            foreach (string to in ParseAddresses(POT_EmailAlert, 1))
            {
                SendNotificationAsync(OFF_Id, pod.Delivery, MET_MessageType.Alert, 0, 0, to, textReport, senderAddresses[0], false, false);
            }

            // The send tasks are not awaited, so true means the sends were started, not that they
            // were delivered.
            return true;
        }

        public PODNotification(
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
            : base(mailMessageFactory, sMSSenderFactory, notificationDataFactory, manualNotificationFeedbackReportFactory, textReportFactory, dataOrderDeliveryFactory, messageGroupDataSource, notificationsDataSource, cyritiaLogger, shipmentAction, mailSender, cache, globalData, notificationRequestQueueSender)
        {
        }
    }
}
