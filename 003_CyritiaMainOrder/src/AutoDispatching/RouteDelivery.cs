/*
 * Tracks a route's delivery window: the delivery date, the earliest and latest delivery times, and
 * whether the date is still within the allowed waiting period. The constructor places the window
 * on the route date. TryPushDeliveryToNextDay moves it forward, optionally skipping days the hub
 * is closed. UpdateDeliveryTimes reapplies times from a route schema, with AddDaysUntilValid
 * finding a day that both the schedule and the route accept. RouteFactory builds Route objects,
 * passing each one the factory and the cache.
 */
using NodaTime;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model.AutoDispatch;
using Cyritia.Main.Order.ScheduledObjects;
using ObjectSchedule = Cyritia.Main.Order.ScheduledObjects.ObjectSchedule;
using Cyritia.Main.Utility;
using System;

namespace Cyritia.Main.Order.AutoDispatching
{
    public class RouteDelivery
    {
        /// <summary>
        /// Last allowed delivery date, the route date plus maximumWaitingDays. For example, the
        /// 10th with 3 waiting days gives the 13th, so a push that lands on the 14th leaves IsValid
        /// false.
        /// </summary>
        private readonly LocalDate _latestDeliveryDate;

        private readonly LocalTime? _earliestTime;
        private readonly LocalTime? _latestTime;
        private readonly int _plusDays;
        /// <summary>
        /// Taken from the constructor's hub. If no hub was given there, it stays false and
        /// TryPushDeliveryToNextDay never skips closed days, even when a hub is passed to it.
        /// </summary>
        private readonly bool _isUsingOpeningHours;

        public LocalDate LocalDeliveryDate { get; private set; }
        public DateTime DeliveryDateTime { get; private set; }
        public DateTime DeliveryDate { get; private set; }
        public DateTime? EarliestDeliveryTime { get; private set; }
        public DateTime? LatestDeliveryTime { get; private set; }
        /// <summary>
        /// Within this class, a push past _latestDeliveryDate, a null schema or AddDaysUntilValid
        /// giving up clears this flag, and only TryPushDeliveryToNextDay sets it again.
        /// </summary>
        public bool IsValid { get; set; } = true;

        public RouteDelivery(int AUD_PlusDays_To, LocalTime? AUD_EarliestTime_To, LocalTime? AUD_LatestTime_To, LocalDate routeDate, int maximumWaitingDays, ISelectableHub hub = null)
        {
            _plusDays = AUD_PlusDays_To;
            _latestDeliveryDate = routeDate.AddDays(maximumWaitingDays);
            _earliestTime = AUD_EarliestTime_To;
            _latestTime = AUD_LatestTime_To;

            LocalDeliveryDate = routeDate;
            DeliveryDateTime = routeDate.ToDateTime();
            DeliveryDate = LocalDeliveryDate.ToDateTime();
            EarliestDeliveryTime = routeDate.ChangeTime(_earliestTime);
            // Only the latest bound gets the plus-days offset here. With plus days 1 and times
            // 08:00 to 17:00 on the 10th, the window runs from 08:00 on the 10th to 17:00 on the
            // 11th.
            LatestDeliveryTime = routeDate.ChangeTime(_latestTime)?.AddDays(_plusDays);

            _isUsingOpeningHours = hub?.UsingOpeningHours() ?? false;
        }

        internal bool TryPushDeliveryToNextDay(ISelectableHub hub = null, bool offTime = false, bool skipToNextOpenDay = true)
        {
            LocalDeliveryDate = LocalDeliveryDate.AddDays(1);
            DeliveryDate = LocalDeliveryDate.ToDateTime();
            DeliveryDateTime = DeliveryDate;

            if (hub != null)
            {
                // The date bound stops this loop one day past _latestDeliveryDate, so a hub that
                // is never open cannot make it run forever.
                while (skipToNextOpenDay && _isUsingOpeningHours && !hub.IsOpen(DeliveryDate, offTime) && LocalDeliveryDate <= _latestDeliveryDate)
                {
                    LocalDeliveryDate = LocalDeliveryDate.AddDays(1);
                    DeliveryDate = LocalDeliveryDate.ToDateTime();
                    DeliveryDateTime = DeliveryDate;
                }
                var hoh = hub.GetOpeningHours(DeliveryDate, offTime);

                // Of the hub opening time and the configured earliest time, the later one is taken,
                // as pickups do for the same bound.
                EarliestDeliveryTime = LocalDeliveryDate.ChangeTime(hoh.HOH_Open.Max(_earliestTime));
                // The plus-days offset is added after capping to the hub close time. If no latest
                // time results, the bound falls back to midnight of the delivery date plus the
                // offset.
                LatestDeliveryTime = LocalDeliveryDate.ChangeTime(hoh.HOH_Close.Min(_latestTime))?.AddDays(_plusDays) ?? DeliveryDate.AddDays(_plusDays);
            }
            else
            {
                // Without a hub, the existing bounds shift by one day and keep their times of day
                // and their earlier offset.
                EarliestDeliveryTime = EarliestDeliveryTime?.AddDays(1);
                LatestDeliveryTime = LatestDeliveryTime?.AddDays(1);
            }

            IsValid = LocalDeliveryDate <= _latestDeliveryDate;

            return IsValid;
        }

        internal void UpdateDeliveryTimes(RouteSchema deliverySchema, ObjectSchedule schedule)
        {
            // A missing schema marks the delivery invalid and leaves the times as they were.
            if (deliverySchema == null)
            {
                IsValid = false;
                return;
            }

            // Each bound is searched on its own, so the earliest and latest bounds may land on
            // different days.
            if (deliverySchema.MovePlusDaysToNextValidDay)
            {
                EarliestDeliveryTime = LocalDeliveryDate.ChangeTime(deliverySchema.AUD_EarliestTime);
                LatestDeliveryTime = LocalDeliveryDate.ChangeTime(deliverySchema.AUD_LatestTime);

                if (EarliestDeliveryTime != null)
                    EarliestDeliveryTime = AddDaysUntilValid(EarliestDeliveryTime.Value, deliverySchema.AUD_PlusDays, deliverySchema, schedule);
                if (LatestDeliveryTime != null)
                    LatestDeliveryTime = AddDaysUntilValid(LatestDeliveryTime.Value, deliverySchema.AUD_PlusDays, deliverySchema, schedule);
            }
            else
            {
                // Unlike in the constructor, both bounds get the offset here, and no schedule or
                // route check is made.
                EarliestDeliveryTime = LocalDeliveryDate.ChangeTime(deliverySchema.AUD_EarliestTime)?.AddDays(deliverySchema.AUD_PlusDays);
                LatestDeliveryTime = LocalDeliveryDate.ChangeTime(deliverySchema.AUD_LatestTime)?.AddDays(deliverySchema.AUD_PlusDays);
            }
        }

        internal DateTime AddDaysUntilValid(DateTime date, int plusdays, RouteSchema route, ObjectSchedule schedule)
        {
            // With zero plus days, the date comes back unchecked, even if that day fails the
            // schedule or the route.
            if (plusdays == 0)
                return date;

            var newDate = date.AddDays(plusdays);
            var attempts = 0;
            while (!schedule.ValidForDay(newDate.ToNodaLocalDate(), false) || !route.AllowedForDay(newDate))
            {
                newDate = newDate.AddDays(1);
                attempts++;

                // For example, Friday plus 2 gives Sunday; if Sunday fails a check, Monday is
                // tried next, and so on. After 366 extra days without a match, the search clears
                // IsValid and returns the unadjusted date plus plusdays.
                if (attempts > 365)
                {
                    IsValid = false;
                    return date.AddDays(plusdays);
                }
            }
            return newDate;
        }
    }

    public class RouteFactory : IRouteFactory
    {
        private readonly ICache _cache;

        public RouteFactory(ICache cache)
        {
            _cache = cache;
        }

        public Route Create(System.Data.DataRow dr)
        {
            return new Route(this, _cache, dr);
        }

        public Route Create()
        {
            return new Route(this, _cache);
        }

        /// <summary>
        /// Fields are copied one to one from the DTO; only ROU_Name gets a default, an empty string
        /// when it is null.
        /// </summary>
        public Route Create(Model.AutoDispatch.Route dto)
        {
            var route = new Route(this, _cache)
            {
                OFF_Id = dto.OFF_Id,
                ROU_Id = dto.ROU_Id,
                ROU_REG_Id = dto.ROU_REG_Id,
                ROU_ROT_Id = dto.ROU_ROT_Id,
                ROU_Date = dto.ROU_Date,
                ROU_Name = dto.ROU_Name ?? string.Empty,
                HUB_Id_From = dto.HUB_Id_From,
                HUB_Id_To = dto.HUB_Id_To,
                AUD_EarliestTime_From = dto.AUD_EarliestTime_From,
                AUD_LatestTime_From = dto.AUD_LatestTime_From,
                AUD_DeadlineTime_From = dto.AUD_DeadlineTime_From,
                AUD_DayDifference_From = dto.AUD_DayDifference_From,
                AUD_EarliestTime_To = dto.AUD_EarliestTime_To,
                AUD_LatestTime_To = dto.AUD_LatestTime_To,
                AUD_PlusDays_To = dto.AUD_PlusDays_To,
                ROU_OFF_Id_Pickup = dto.ROU_OFF_Id_Pickup,
                ROU_EMP_Id_Pickup = dto.ROU_EMP_Id_Pickup,
                ROU_VHC_Id_Pickup = dto.ROU_VHC_Id_Pickup,
                ROU_SCO_Id_Pickup = dto.ROU_SCO_Id_Pickup,
                ROU_OFF_Id_LineHaul = dto.ROU_OFF_Id_LineHaul,
                ROU_EMP_Id_LineHaul = dto.ROU_EMP_Id_LineHaul,
                ROU_VHC_Id_LineHaul = dto.ROU_VHC_Id_LineHaul,
                ROU_SCO_Id_LineHaul = dto.ROU_SCO_Id_LineHaul,
                ROU_OFF_Id_Delivery = dto.ROU_OFF_Id_Delivery,
                ROU_EMP_Id_Delivery = dto.ROU_EMP_Id_Delivery,
                ROU_VHC_Id_Delivery = dto.ROU_VHC_Id_Delivery,
                ROU_SCO_Id_Delivery = dto.ROU_SCO_Id_Delivery,
                ROU_SharingPoints = dto.ROU_SharingPoints,
                ROU_SpecificDeliveryOptionsOnly = dto.ROU_SpecificDeliveryOptionsOnly,
                ROU_ScheduledTemplate = dto.ROU_ScheduledTemplate,
                ROU_OSC_Id = dto.ROU_OSC_Id
            };

            return route;
        }
    }
}
