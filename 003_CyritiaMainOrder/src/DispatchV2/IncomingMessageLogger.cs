/*
 * Keeps running statistics on messages from the data server, one row per message type plus an
 * Unknown row and a Total row. The constructor makes a row for every enum value up front.
 * ItemEnqueued is called when a message is queued and ItemDequeuedAndHandled once it is processed.
 * Both map the model to its row with GetTypeFromClass and update that row and the Total row in the
 * same way, so Total stays the sum of the other rows. DataRows hands the rows to a grid, and each
 * row raises its own change notifications.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Cyritia.Main.Common.ClientUtil;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Customer = Cyritia.Main.Model.Dispatch.Customer;
using WorkingSession = Cyritia.Main.Model.Dispatch.WorkingSession;

namespace Cyritia.Main.Order.DispatchV2
{
    /// <summary>
    /// Logger for incoming messages from data server.
    /// </summary>
    public class IncomingMessageLogger : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(String propertyName) => ClientUtil.HandleOnPropertyChanged(this, PropertyChanged, propertyName);

        /// <summary>
        /// Data source for the grid.
        /// </summary>
        public List<IncomingMessageLoggerData> DataRows => _messageTypeLoggerData.Values.ToList();

        /// <summary>
        /// Keyed by message type. The constructor fills it for every enum value, so the indexer
        /// lookups below never miss a key.
        /// </summary>
        private readonly Dictionary<IncomingMessageLoggerData.Types, IncomingMessageLoggerData> _messageTypeLoggerData = new Dictionary<IncomingMessageLoggerData.Types, IncomingMessageLoggerData>();

        public IncomingMessageLogger()
        {
            // Enum.GetValues returns every member, Unknown and Total included, so new enum members
            // get a row automatically.
            foreach (var type in (IncomingMessageLoggerData.Types[])Enum.GetValues(typeof(IncomingMessageLoggerData.Types)))
            {
                _messageTypeLoggerData[type] = new IncomingMessageLoggerData()
                {
                    Type  = type
                };
            }
        }

        /// <summary>
        /// Each test runs in order and the first match wins. A model of any other class, or a null
        /// model (an "is" test is false for null), falls through to Unknown and is still counted.
        /// </summary>
        public static IncomingMessageLoggerData.Types GetTypeFromClass(ModelBase model)
        {
            if (model is FreeTextMessage) { return IncomingMessageLoggerData.Types.FreeTextMessage; }
            if (model is ShipmentChange) { return IncomingMessageLoggerData.Types.ShipmentChange; }
            if (model is PositionLog) { return IncomingMessageLoggerData.Types.PositionLog; }
            if (model is QueuePosition) { return IncomingMessageLoggerData.Types.QueuePosition; }
            if (model is WorkingSession) { return IncomingMessageLoggerData.Types.WorkingSession; }
            if (model is Delivery) { return IncomingMessageLoggerData.Types.Delivery; }
            if (model is ShipmentCost) { return IncomingMessageLoggerData.Types.ShipmentCost; }
            if (model is ShipmentSortingAndEstimatedTimes) { return IncomingMessageLoggerData.Types.ShipmentSortingAndEstimatedTimes; }
            if (model is ResourceSuggestion) { return IncomingMessageLoggerData.Types.ResourceSuggestion; }
            if (model is Customer) { return IncomingMessageLoggerData.Types.Customer; }
            if (model is DeliveryScanningStub) { return IncomingMessageLoggerData.Types.DeliveryScanningStub; }
            if (model is ShipmentUpdate) { return IncomingMessageLoggerData.Types.ShipmentUpdate; }
            if (model is OptimizationReport) { return IncomingMessageLoggerData.Types.OptimizationReport; }

            return IncomingMessageLoggerData.Types.Unknown;
        }

        /// <summary>
        /// Update queue count for respective row of message type of the incoming message.
        /// </summary>
        /// <param name="model">Dta model of the message</param>
        /// <param name="verifyData">True, if the messages needs verfied data, eg. service code in Delivery, false otherwise.</param>
        public void ItemEnqueued(ModelBase model, Boolean verifyData)
        {
            // QueueCount goes up here and down in ItemDequeuedAndHandled, so it holds the number
            // of messages still waiting. For example, two Delivery messages queued and one handled
            // leave Delivery and Total at 1 each.
            var data = _messageTypeLoggerData[IncomingMessageLogger.GetTypeFromClass(model)];
            var totalData = _messageTypeLoggerData[IncomingMessageLoggerData.Types.Total];

            data.QueueCount++;
            totalData.QueueCount++;

            // TotalVerifyDataCount only ever grows, apart from ResetValues; dequeuing does not
            // lower it.
            if (verifyData)
            {
                data.TotalVerifyDataCount++;
                totalData.TotalVerifyDataCount++;
            }
        }

        /// <summary>
        /// Update values after the message is dequeued and handled with the started time.
        /// </summary>
        /// <param name="model">Data model of the message</param>
        /// <param name="ms">Elapsed milliseconds</param>
        public void ItemDequeuedAndHandled(ModelBase model, Int32 ms)
        {
            var data = _messageTypeLoggerData[IncomingMessageLogger.GetTypeFromClass(model)];
            var totalData = _messageTypeLoggerData[IncomingMessageLoggerData.Types.Total];

            // For example, two Delivery messages handled in 30 ms and 45 ms give a
            // TotalMessageCount of 2, a TotalElapsedTime of 75 and an average of 37.50.
            totalData.QueueCount--;
            data.QueueCount--;

            totalData.TotalMessageCount++;
            data.TotalMessageCount++;

            totalData.TotalElapsedTime += ms;
            data.TotalElapsedTime += ms;

            // The average is recomputed only after both totals are updated, so it never mixes an
            // old count with a new elapsed time.
            data.UpdateAverage();
            totalData.UpdateAverage();
        }

        /// <summary>
        /// Reset all values.
        /// </summary>
        public void ResetValues()
        {
            // Row ResetValues leaves QueueCount alone, so a message queued before the reset still
            // has a count to subtract when it is handled.
            foreach (var item in this.DataRows)
            {
                item.ResetValues();
            }
        }
    }
}
