/*
 * Sends alerts to subcontractors about a shipment. HandleNotifications asks the data source for
 * subcontractor alert data and hands it to the base UpdateResult.
 * SendSubcontractorAlertNotifications renders the alert report for one shipment and sends it to
 * each address in the model. It marks the alert done per address once a message id comes back.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.MessageSenders;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Order.DispatchV2.Action;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Report;
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.Server.Interfaces.Settings.Messages;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using Delivery = Cyritia.Main.Order.Data.Delivery;
using Shipment = Cyritia.Main.Order.Data.Shipment;

namespace Cyritia.Main.Order.DispatchV2.Notification
{
    public class SubcontractorAlertNotification : NotificationBase
    {
        public bool HandleNotifications(int OFF_Id, int SHI_Id, int SCO_Id)
        {
            // The data source call runs first, and its result goes to UpdateResult with true as
            // the second argument.
            return UpdateResult(_notificationsDataSource.GetSubcontractorAlertNotificationData(OFF_Id, SHI_Id, SCO_Id), true);
        }

        /// <summary>
        /// Send subcontractor alert notifications
        /// </summary>
        public void SendSubcontractorAlertNotifications(Model.Dispatch.SubcontractorAlertNotification model)
        {
            try
            {
                // Disposed at the end of the block, after all sends have completed, because each
                // send is waited on inside it.
                using (Delivery del = _dataOrderDeliveryFactory.Create())
                {
                    del.LoadByShipmentId(model.OFF_Id, model.SAN_SHI_Id);
                    Shipment shipment = del.Shipments.FirstOrDefault(x => x.SHI_Id == model.SAN_SHI_Id);
                    // A missing shipment logs a warning and returns without sending or marking
                    // anything done.
                    if (shipment == null)
                    {
                        _cyritiaLogger.LogWarning($"Shipment {model.SAN_SHI_Id} not found for subcontractor alert notification {model.SAN_Id}");
                        return;
                    }
                    TextReport factory = _textReportFactory.Create();
                    // The report is taken from the cache by the model's REP_Id and parsed against
                    // the shipment.
                    TextReportReport textReport = factory.DoParse(_cache.Reports.GetSingle(model.OFF_Id, model.REP_Id, true), shipment);
                    List<string> senderAddresses = GetDeliveryRegionEmailOrOfficeEmail(shipment.Delivery);

                    foreach (string to in ParseAddresses(model.NotificationAddress, 1))
                    {
                        // Blocks until the send finishes so its message id is known. The
                        // delivery's freight bill report id and the model's attach flag are
                        // passed, and only the first sender address is used.
                        int? mes_Id = SendNotificationAsync(model.OFF_Id, shipment.Delivery, Model.Tables.MET_MessageType.SubcontractorAlert, del.REP_Id_FreightBill, 0, to, textReport, senderAddresses[0], model.SAN_AttachFreightBill, false).GetAwaiter().GetResult();
                        // A null id leaves the alert open; with several addresses, the done mark
                        // is set once for each send that returns an id.
                        if (mes_Id != null)
                            _notificationsDataSource.SetSubcontractorAlertNotificationDone(model.OFF_Id, model.SAN_Id, (int)mes_Id);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the caller gets no signal of failure.
                _cyritiaLogger.LogError(ex, "");
            }

        }

        public SubcontractorAlertNotification(IMailMessageFactory mailMessageFactory, ISMSSenderFactory sMSSenderFactory,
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
