/*
 * Holds the statistics for one message type, and each property raises PropertyChanged only when
 * its value actually changes. IncomingMessageLogger changes the counters directly. UpdateAverage
 * then derives TotalAverageTime from TotalElapsedTime and TotalMessageCount.
 */
using System;
using System.ComponentModel;
using Cyritia.Main.Common.ClientUtil;

namespace Cyritia.Main.Order.DispatchV2
{
    public class IncomingMessageLoggerData : INotifyPropertyChanged
    {
        /// <summary>
        /// GetTypeFromClass maps models onto these members up to Unknown. Total is used only for
        /// the aggregate row.
        /// </summary>
        public enum Types
        {
            FreeTextMessage,
            ShipmentChange,
            PositionLog,
            QueuePosition,
            WorkingSession,
            Delivery,
            ShipmentCost,
            ShipmentSortingAndEstimatedTimes,
            Customer,
            DeliveryScanningStub,
            ShipmentUpdate,
            ResourceSuggestion,
            OptimizationReport,
            Unknown,
            Total
        }

        private Types _type;
        private Int32 _totalMessageCount;
        private Int32 _queueCount;
        /// <summary>
        /// Sum of the milliseconds passed to ItemDequeuedAndHandled.
        /// </summary>
        private Int32 _totalElapsedTime;
        private decimal _totalAverageTime;
        private Int32 _totalVerifyDataCount;

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(String propertyName) => ClientUtil.HandleOnPropertyChanged(this, PropertyChanged, propertyName);

        public Types Type
        {
            get
            {
                return _type;
            }
            set
            {
                if (_type != value)
                {
                    _type = value;

                    OnPropertyChanged("Type");
                }
            }
        }

        /// <summary>
        /// Gives the enum member's own name, for example "ShipmentCost", as the row's display name.
        /// </summary>
        public String Name { get { return _type.ToString(); } }

        public Int32 TotalMessageCount
        {
            get
            {
                return _totalMessageCount;
            }
            set
            {
                if (_totalMessageCount != value)
                {
                    _totalMessageCount = value;

                    OnPropertyChanged("TotalMessageCount");
                }
            }
        }

        public Int32 QueueCount
        {
            get
            {
                return _queueCount;
            }
            set
            {
                if (_queueCount != value)
                {
                    _queueCount = value;

                    OnPropertyChanged("QueueCount");
                }
            }
        }

        public Int32 TotalElapsedTime
        {
            get
            {
                return _totalElapsedTime;
            }
            set
            {
                if (_totalElapsedTime != value)
                {
                    _totalElapsedTime = value;

                    OnPropertyChanged("TotalElapsedTime");
                }
            }
        }

        public decimal TotalAverageTime
        {
            get
            {
                return _totalAverageTime;
            }
            set
            {
                if (_totalAverageTime != value)
                {
                    _totalAverageTime = value;

                    OnPropertyChanged("TotalAverageTime");
                }
            }
        }

        public Int32 TotalVerifyDataCount
        {
            get { return _totalVerifyDataCount; }
            set
            {
                if (_totalVerifyDataCount != value)
                {
                    _totalVerifyDataCount = value;
                    OnPropertyChanged("TotalVerifyDataCount");
                }
            }
        }

        /// <summary>
        /// The early return stops a division by zero. While no message has been handled, the
        /// average keeps its current value.
        /// </summary>
        public void UpdateAverage()
        {
            if (TotalMessageCount == 0)
                return;

            // Dividing as decimals keeps the fraction. Math.Round on decimal rounds half to even.
            // For example, 100 ms over 3 messages gives 33.333…, which becomes 33.33.
            TotalAverageTime = Math.Round((decimal)TotalElapsedTime / (decimal)TotalMessageCount, 2);
        }

        /// <summary>
        /// The average is set to zero directly because UpdateAverage would skip at a zero count.
        /// QueueCount and Type are not touched.
        /// </summary>
        public void ResetValues()
        {
            TotalMessageCount = 0;
            TotalElapsedTime = 0;
            TotalAverageTime = 0;
            TotalVerifyDataCount = 0;
        }
    }
}
