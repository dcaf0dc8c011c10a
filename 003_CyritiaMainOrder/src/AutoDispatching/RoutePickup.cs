/*
 * Tracks a route's pickup window: the route date, the earliest and latest pickup times, the
 * cutoff, the shipment date and whether the date is still within the waiting period. The
 * constructor fills in the configured times, defaulting them to the hub's opening hours, and then
 * pushes the date forward if the given time is past the cutoff, and again once per day of day
 * difference. TryPushPickupToNextDay advances the date, and the UpdatePickupTimes overloads
 * recompute the bounds from a schema or from hub hours.
 */
using NodaTime;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model.AutoDispatch;
using Cyritia.Main.Utility;
using System;

namespace Cyritia.Main.Order.AutoDispatching
{
    public class RoutePickup
    {
        private readonly LocalDate _latestPickupDate;
        
        private readonly LocalTime? _earliestTime;
        private readonly LocalTime? _latestTime;
        /// <summary>
        /// Taken before the hub defaults are applied below, so it stays null when both the deadline
        /// and the latest time are null.
        /// </summary>
        private readonly LocalTime? _latestTimeOrDeadline;
        private readonly bool _isUsingOpeningHours;

        public DateTime RouteDateTime { get; private set; }
        public LocalDate RouteDateLocal { get; private set; }
        public DateTime RouteDate { get; private set; }
        public DateTime CutoffDateTime { get; private set; }
        public int HandlingDays { get; private set; }
        public DateTime? EarliestPickupTime { get; private set; }
        public DateTime? LatestPickupTime { get; private set; }
        public LocalDate ShipmentDate { get; private set; }
        public bool IsValid { get; private set; } = true;

        /// <summary>
        /// The given time plus the hub's handling minutes, or zero minutes without a hub; later
        /// pushes do not move it.
        /// </summary>
        public DateTime EarliestTerminalPickup { get; }

        public RoutePickup(LocalTime? AUD_EarliestTime_From, LocalTime? AUD_LatestTime_From, LocalTime? AUD_DeadlineTime_From, int AUD_DayDifference_From, DateTime time, int maximumWaitingDays, ISelectableHub hub = null, bool offTime = false)
        {
            RouteDateLocal = time.Date.ToNodaLocalDate();
            RouteDate = RouteDateLocal.ToDateTime();
            RouteDateTime = time;
            _latestPickupDate = RouteDateLocal.AddDays(maximumWaitingDays);
            // LatestPickupTime is not set yet at this point, so ShipmentDate starts as the date of
            // time.
            ShipmentDate = LatestPickupTime?.ToNodaLocalDate() ?? time.ToNodaLocalDate();
            EarliestTerminalPickup = time.AddMinutes(hub?.HUB_HandlingTimeMinutes ?? 0);

            _earliestTime = AUD_EarliestTime_From;
            _latestTime = AUD_LatestTime_From;
            _latestTimeOrDeadline = AUD_DeadlineTime_From ?? _latestTime;

            if (hub != null)
            {
                _isUsingOpeningHours = hub.UsingOpeningHours();
                var hoh = hub.GetOpeningHours(RouteDate, offTime);

                _earliestTime ??= hoh.HOH_Open;
                _latestTime ??= hoh.HOH_Close;

                CutoffDateTime = RouteDateLocal.ChangeTime(_latestTimeOrDeadline) ?? RouteDateTime;
                EarliestPickupTime = RouteDateLocal.ChangeTime(hoh.HOH_Open.Max(_earliestTime));
                LatestPickupTime = RouteDateLocal.ChangeTime(hoh.HOH_Close.Min(_latestTime));
            }
            else
            {
                CutoffDateTime = RouteDateLocal.ChangeTime(_latestTimeOrDeadline) ?? RouteDateTime;
                EarliestPickupTime = RouteDateLocal.ChangeTime(_earliestTime);
                LatestPickupTime = RouteDateLocal.ChangeTime(_latestTime);
            }

            // A time after the route date's cutoff pushes the pickup one day; for example, 18:30
            // with a 17:00 deadline moves to the next day. With no cutoff time, the comparison is
            // against DateTime.MaxValue, so no push happens.
            if (RouteDateTime > RouteDateLocal.ChangeTime(_latestTimeOrDeadline).GetValueOrDefault(DateTime.MaxValue))
            {
                TryPushPickupToNextDay(hub, offTime);
            }

            // The counter steps by the sign of the value, so the loop makes one forward push per
            // unit of its absolute value, and none for zero.
            for (int i = 0; i != AUD_DayDifference_From; i += Math.Sign(AUD_DayDifference_From))
            {
                TryPushPickupToNextDay(hub, offTime);
            }
        }

        internal bool TryPushPickupToNextDay(ISelectableHub hub = null, bool offTime = false)
        {
            RouteDateLocal = RouteDateLocal.AddDays(1);
            RouteDate = RouteDateLocal.ToDateTime();
            RouteDateTime = RouteDate;

            if (hub != null)
            {
                // Closed days are skipped only when the constructor's hub uses opening hours, and
                // the loop stops at most one day past _latestPickupDate.
                while (_isUsingOpeningHours && !hub.IsOpen(RouteDate, offTime) && RouteDateLocal <= _latestPickupDate)
                {
                    RouteDateLocal = RouteDateLocal.AddDays(1);
                    RouteDate = RouteDateLocal.ToDateTime();
                    RouteDateTime = RouteDate;
                }

                var hoh = hub.GetOpeningHours(RouteDate, offTime);
                EarliestPickupTime = RouteDateLocal.ChangeTime(hoh.HOH_Open.Max(_earliestTime));
                LatestPickupTime = RouteDateLocal.ChangeTime(hoh.HOH_Close.Min(_latestTime));
                // Unlike in the constructor, the cutoff here is capped by the hub close time, and
                // it falls back to midnight of the new date.
                CutoffDateTime = RouteDateLocal.ChangeTime(hoh.HOH_Close.Min(_latestTimeOrDeadline)) ?? RouteDate;
            }
            else
            {
                CutoffDateTime = CutoffDateTime.AddDays(1);
                EarliestPickupTime = EarliestPickupTime?.AddDays(1);
                LatestPickupTime = LatestPickupTime?.AddDays(1);
            }

            ShipmentDate = ShipmentDate.AddDays(1);
            IsValid = RouteDateLocal <= _latestPickupDate;
            return IsValid;
        }

        internal bool UpdatePickupTimes(RouteSchema routeSchema)
        {
            // Returns false without changing any time when the schema is null or the date is
            // already past the waiting period.
            if (routeSchema == null || RouteDateLocal > _latestPickupDate)
            {
                IsValid = false;
                return false;
            }

            // A plus-days value of -1 with latest time 16:00 puts the cutoff at 16:00 the day
            // before and sets HandlingDays to 1. Hub opening hours are not consulted here.
            CutoffDateTime = RouteDateLocal.ChangeTime(routeSchema.AUD_LatestTime)?.AddDays(routeSchema.AUD_PlusDays) ?? RouteDate;
            HandlingDays = -routeSchema.AUD_PlusDays;
            EarliestPickupTime = RouteDateLocal.ChangeTime(routeSchema.AUD_EarliestTime);
            LatestPickupTime = RouteDateLocal.ChangeTime(routeSchema.AUD_LatestTime);
            ShipmentDate = LatestPickupTime?.ToNodaLocalDate() ?? RouteDateLocal;
            RouteDateTime = EarliestPickupTime ?? RouteDate;

            return true;
        }

        /// <summary>
        /// Recomputes the bounds from the current date's hub hours without moving the date or
        /// touching IsValid; hub must not be null.
        /// </summary>
        internal bool UpdatePickupTimes(ISelectableHub hub, bool offTime)
        {
            var hoh = hub.GetOpeningHours(RouteDate, offTime);
            EarliestPickupTime = RouteDateLocal.ChangeTime(hoh.HOH_Open.Max(_earliestTime));
            LatestPickupTime = RouteDateLocal.ChangeTime(hoh.HOH_Close.Min(_latestTime));
            CutoffDateTime = RouteDateLocal.ChangeTime(hoh.HOH_Close.Min(_latestTimeOrDeadline)) ?? RouteDate;

            return true;
        }
    }
}
