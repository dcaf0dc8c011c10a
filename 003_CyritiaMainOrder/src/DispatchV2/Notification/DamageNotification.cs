/*
 * Raises notifications for damages: one method hands a damage to the base class's shared
 * notification handling, and the other emails an alert about a damage to the recipients set on its
 * damage type. The alert path looks up the damage type in the cache and gets sender addresses from
 * the damage's delivery. It builds one text report from the office's damage email-alert report and
 * calls SendNotificationAsync once per parsed recipient address. The constructor passes every
 * dependency straight to NotificationBase. The alert method relies on the base fields _cache,
 * _textReportFactory and _cyritiaLogger set there.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.MessageSenders;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Order.DispatchV2.Action;
using Cyritia.Main.Report;
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.Server.Interfaces.Settings.Messages;
using Cyritia.Main.Utility;
using System.ServiceModel;

namespace Cyritia.Main.Order.DispatchV2.Notification
{
    public class DamageNotification : NotificationBase
    {
        /// <summary>
        /// Delegates to the base HandleNotifications with the Damage trigger. The second argument
        /// is fixed at 0 and the damage id goes in the third, so the return value is whatever the
        /// base handler reports.
        /// </summary>
        public bool HandleNotificationsByDamage(int OFF_Id, int DAM_Id)
        {
            return HandleNotifications(OFF_Id, 0, DAM_Id, NOG_NotificationTrigger.Damage);
        }


        public bool SendOperatorEmailAlert(Damage damage)
        {
            // GetSingle may give null. The null-conditional on the next line turns a missing type
            // into a null recipient string, which the empty check treats like an empty one and
            // returns false without sending anything.
            var damageType = _cache.DamageTypes.GetSingle(damage.OFF_Id, damage.DAM_DAT_Id, true);
            var recipients = damageType?.DAT_EmailAlert;
            if (string.IsNullOrEmpty(recipients)) return false;

            // Only the first entry of this list is used as the From address for every message. An
            // empty list ends the method with a logged line and false, before any report is built.
            var senderAddresses = GetDeliveryRegionEmailOrOfficeEmail(damage.Delivery);

            if (senderAddresses.Count == 0)
            {
                _cyritiaLogger.LogInformation("Cyritia.Main.Order.DispatchV2.Notification.DamageNotification:SendEmailAlert Cannot send EmailAlert without sender address.");
                return false;
            }

            // The report is generated once and the same text goes to every recipient. It uses the
            // office's configured DamEmailAlert report, filled with this damage.
            var textReport = _textReportFactory.Create();

            var report = textReport.GetReport(
                damage.OFF_Id,
                _cache.OfficeReports.GetReport(damage.OFF_Id, ROB_ReportObject.DamEmailAlert),
                damage);

            // The recipient string may hold several addresses; each is sent separately with no
            // freight bill or package labels attached.
            var addresses = ParseAddresses(recipients, (int)MET_MessageType.EMail);
            // A recipient string of "a;b" would give two calls here, if ParseAddresses splits it
            // that way. Each call carries the same report and sender, and no attachments.
            foreach (var addr in addresses)
            {
                SendNotificationAsync(
                    OFF_Id: damage.OFF_Id,
                    delivery: damage.Delivery,
                    mET_Id: MET_MessageType.EMail,
                    REP_Id_FreightBill: 0,
                    REP_Id_PackageLabel: 0,
                    toAddress: addr,
                    report: report,
                    fromAddress: senderAddresses[0],
                    attachFreightBill: false,
                    attachPackageLabels: false);
            }
            // True means the sends were started. SendNotificationAsync is called without awaiting
            // its result, and true is also returned when parsing yields no addresses.
            return true;
        }


        public DamageNotification(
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
