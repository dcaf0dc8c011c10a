/*
 * Holds the helper types nested in the partial Delivery class: an equality comparer for
 * notification preference selections, small holders for notification requests and computed pickup
 * and delivery times, enums for check flags, pending worker tasks, save outcomes, directions, time
 * kinds and ferry booking states, plus a payer totals struct and a route plan event delegate. The
 * time holders keep a NodaTime date and time apart and rebuild a DateTime from them only when a
 * date is set.
 */
using NodaTime;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.GisProvider;
using Cyritia.Main.GisProvider.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order;
using Cyritia.Main.Order.AutoDispatching;
using Cyritia.Main.Order.Price;
using Cyritia.Main.Server;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using System.Collections.Concurrent;
using System.ComponentModel.DataAnnotations;
using static Cyritia.Main.Model.Order.Shipment;
using NotificationPreference = Cyritia.Main.Common.CacheItems.DataItems.NotificationPreference;

namespace Cyritia.Main.Order.Data
{
    public partial class Delivery : OrderDataItem<Main.Model.Order.Delivery>, IDisposable
    {

        /// <summary>
        /// Treats two selections as equal when all four NPS id fields match, so sets and Distinct
        /// calls using this comparer collapse selections with the same ids.
        /// </summary>
        public class NotificationPreferenceSelectionEqualityComparer : IEqualityComparer<Main.Common.CacheItems.SelectableItems.NotificationPreferenceSelection>
        {
            public bool Equals(Main.Common.CacheItems.SelectableItems.NotificationPreferenceSelection? x, Main.Common.CacheItems.SelectableItems.NotificationPreferenceSelection? y)
            {
                return x!.NPS_DAT_Id == y!.NPS_DAT_Id
                       && x.NPS_POT_Id == y.NPS_POT_Id
                       && x.NPS_STS_Id == y.NPS_STS_Id
                       && x.NPS_QUS_Id == y.NPS_QUS_Id;
            }

            /// <summary>
            /// Combines the same four ids that Equals compares, by repeated multiply-and-add, so
            /// equal selections hash equal; a field added to Equals must be added here too.
            /// </summary>
            public int GetHashCode(Main.Common.CacheItems.SelectableItems.NotificationPreferenceSelection obj)
            {
                int hash = -1410360895;
                hash = hash * -1521134295 + obj.NPS_DAT_Id.GetHashCode();
                hash = hash * -1521134295 + obj.NPS_POT_Id.GetHashCode();
                hash = hash * -1521134295 + obj.NPS_STS_Id.GetHashCode();
                hash = hash * -1521134295 + obj.NPS_QUS_Id.GetHashCode();
                return hash;
            }
        }
        private class NotificationRequestHolder
        {
            public NotificationPreference NotificationPreference { get; set; } = null!;
            public NotificationRequest.Types Type { get; set; }
            public string? Address { get; set; }
            /// <summary>
            /// Normalises the address taken from the preference: null, empty or whitespace becomes
            /// an empty string, so Address is never null after this call.
            /// </summary>
            public void SetAddress()
            {
                if (!string.IsNullOrWhiteSpace(NotificationPreference.NOP_Address))
                {
                    Address = NotificationPreference.NOP_Address;
                }
                else
                {
                    Address = string.Empty;
                }
            }
        }
        private class TimeResults
        {
            public TimeResult? EarliestPickup { get; set; }
            public TimeResult? LatestPickup { get; set; }
            public TimeResult? EarliestDelivery { get; set; }
            public TimeResult? LatestDelivery { get; set; }
            public int? offset1;
            public int? offset2;
            public int? offset3 = null;
        }
        private class TimeResult
        {
            public LocalDate? Date { get; set; }
            public LocalTime? Time { get; set; }

            /// <summary>
            /// With no Date this yields default(DateTime), which the other members treat as
            /// "unset"; otherwise the date is combined with Time through AddLocalTime.
            /// </summary>
            public DateTime DateAndTime
            {
                get
                {
                    return Date.HasValue ? Date.Value.ToDateTime().AddLocalTime(Time) : default;
                }
            }

            /// <summary>
            /// A null argument clears both Date and Time, so DateAndTime goes back to default.
            /// </summary>
            public void SetTime(DateTime? time)
            {
                Time = time?.ToNodaLocalTime();
                Date = time?.ToNodaLocalDate();
            }

            /// <summary>
            /// Raises the time to the given bound only if it is earlier and already set: 08:00
            /// against 09:30 becomes 09:30, 10:00 stays 10:00, and an unset time (default) stays
            /// unset instead of taking on the bound.
            /// </summary>
            public void MakeSureThanTimeIsNotEarlierThan(DateTime? time)
            {
                if (DateAndTime < time!.Value)
                {
                    if (DateAndTime != default)
                    {
                        SetTime(time);
                    }
                }
            }
        }
        public enum FlagsToCheck
        {
            All,
            ServiceType
        }
        public enum PendingWorkerTimerTaskTypes
        {
            Weight,
            Distance,
            Price,
            AutoDispatch,
            DurationTime,
            TimeSuggestions,
            Zone,
            PositionAccuracy,
            ServiceTime,
            Emission
        }
        private struct PayerStruct
        {
            public decimal invoiceAmount;
            public int invoiceCount;
            public decimal deliveryAmount;
            public double deliveryCount;
            public decimal totalAmount;
            public int daysLate;
            public int daysLateAllowed;
            public bool creditWorthy;
            public decimal unusedCredit;
            public decimal CUS_CreditLimit;
        }
        public enum SaveStatus
        {
            Failure,
            Success,
            Canceled
        }
        public enum Directions
        {
            Before,
            After
        }
        public enum TimeTypes
        {
            Pickup,
            Delivery
        }
        /// <summary>
        /// Booking states of a ferry booking as the dispatch sets and tests them (FBT values).
        /// </summary>
        public enum FerryBookingStatus
        {
            NotBooked = (int)FBT_FerryBookingStatus.Planned,
            New = (int)FBT_FerryBookingStatus.Ny
        }
        /// <summary>
        /// Handlers receive the full list of route plans after a change.
        /// </summary>
        public delegate void RoutePlansChangedEventHandler(List<RoutePlan> routePlans);
    }
}
