namespace Cyritia.Main.Order.AutoDispatching
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Common.CacheItems.DataItems;
    using Common.CacheItems.SelectableItems;
    using Model.Tables;
    using NodaTime;
    using ScheduledObjects;
    using Utility;
    using SelectableRoute = Common.CacheItems.SelectableItems.Route;
    using ObjectSchedule = ScheduledObjects.ObjectSchedule;

    /// <summary>
    /// Class for calculating date for pickups and deliveries
    /// </summary>
    public static class AutoDispatchDatePicker
    {
        /// <summary>
        /// Calculates pickups time for Pickup from Zip code
        /// </summary>
        /// <param name="AUD_EarliestTime_From">Earliest Time of Routes pickup initial time</param>
        /// <param name="AUD_LatestTime_From">Latest Time of Routes pickup initial time</param>
        /// <param name="AUD_DeadlineTime_From">Deadline Time of Routes pickup initial time</param>
        /// <param name="AUD_DayDifference_From">Day Difference pickup initial parameter</param>
        /// <param name="currentRoute">Currently selected Route</param>
        /// <param name="schedule">Currently selected Route schedule</param>
        /// <param name="routeSchemas">Loaded Routes Schema</param>
        /// <param name="time">Initial Time of Forwarding order</param>
        /// <param name="maximumWaitingDays">Maximum Waiting Time Days on Source Terminal</param>
        /// <param name="routeCapacities">The route capacities for the current date</param>
        /// <returns>RoutePickup object with local Numbers, Calculated dates and offsets</returns>
        public static RoutePickup GetPickupFromZipCode(
            LocalTime? AUD_EarliestTime_From,
            LocalTime? AUD_LatestTime_From,
            LocalTime? AUD_DeadlineTime_From,
            int AUD_DayDifference_From,
            SelectableRoute currentRoute,
            ObjectSchedule schedule,
            List<RouteSchema> routeSchemas,
            DateTime time,
            int maximumWaitingDays,
            RouteCapacities routeCapacities)
        {
            // The pickup starts on the day derived from the order time and is moved forward one
            // day per failed loop pass; no hub or off-time applies to zip pickups.
            RoutePickup pickup = new RoutePickup(
                     AUD_EarliestTime_From,
                     AUD_LatestTime_From,
                     AUD_DeadlineTime_From,
                     AUD_DayDifference_From,
                     time,
                     maximumWaitingDays,
                     null /*DestinationHub*/,
                     false/* offTime */);

            // The loop stops either at the first day passing every check or when
            // TryPushPickupToNextDay refuses a further push, so the returned pickup may still hold
            // a day that failed the checks.
            do
            {
                // Capacity is checked first so a full route is logged and skipped before schedule
                // and schema work; a day after OSC_ValidUntilDate is rejected, and an open-ended
                // schedule has no upper bound.
                if (GetRouteHasRemainingCapacityForDay(routeCapacities, currentRoute, pickup.RouteDate) &&
                    schedule.ValidForDay(pickup.RouteDateLocal /*day*/, false/*smsIn*/) &&
                    (!schedule.OSC_ValidUntilDate.HasValue ||
                    pickup.RouteDateLocal <= schedule.OSC_ValidUntilDate.Value))
                {
                    // Here the valid-from day itself is accepted (>=), as in the hub pickup,
                    // which also accepts OSC_ValidFromDate itself.
                    if (pickup.RouteDateLocal >= schedule.OSC_ValidFromDate)
                    {
                        // Only pickup schemas whose latest time is unset or still later than the
                        // route time of day qualify, so a schema whose window has already closed
                        // today cannot govern this day.
                        RouteSchema schema = GetGoverningSchema(routeSchemas, AUT_AutoDispatchRuleType.Pickup, pickup.RouteDate, s => s.AUD_LatestTime == null || s.AUD_LatestTime > pickup.RouteDateTime.ToNodaLocalTime());
                        // The governing schema can still fall back to one not allowed on this day,
                        // so the day check is repeated here before times are taken from it.
                        if (schema != null && schema.AllowedForDay(pickup.RouteDate))
                        {
                            // Times come from the schema, replacing the route's initial values,
                            // only once a day has been accepted.
                            pickup.UpdatePickupTimes(schema);
                            break;
                        }
                    }
                }
            }
            while (pickup.TryPushPickupToNextDay(null /*hub*/, false /*offTime*/));
            return pickup;
        }

        /// <summary>
        /// Calculates pick up time for Pickup from Hub
        /// </summary>
        /// <param name="AUD_EarliestTime_From">Earliest Time of Routes pickup initial time</param>
        /// <param name="AUD_LatestTime_From">Latest Time of Routes pickup initial time</param>
        /// <param name="AUD_DeadlineTime_From">Deadline Time of Routes pickup initial time</param>
        /// <param name="AUD_DayDifference_From">Day Difference pickup initial parameter</param>
        /// <param name="currentRoute">Currently selected Route</param>
        /// <param name="schedule">Currently selected Route schedule</param>
        /// <param name="time">Initial Time of Forwarding order</param>
        /// <param name="maximumWaitingDays">Maximum Waiting Time Days on Source Terminal</param>
        /// <param name="routeCapacities">The route capacities for the current date</param>
        /// <param name="hub">destination hub</param>
        /// <param name="offTime">Check off time</param>
        /// <returns>RoutePickup object with local Numbers, Calculated dates and offsets</returns>
        public static RoutePickup GetPickupFromHub(
            LocalTime? AUD_EarliestTime_From,
            LocalTime? AUD_LatestTime_From,
            LocalTime? AUD_DeadlineTime_From,
            int AUD_DayDifference_From,
            SelectableRoute currentRoute,
            ObjectSchedule schedule,
            DateTime time,
            int maximumWaitingDays,
            RouteCapacities routeCapacities,
            ISelectableHub hub,
            bool offTime)
        {
            // Hub pickups carry the hub and off-time flag so later pushes and time updates can
            // respect the hub's opening hours.
            RoutePickup retVal = new RoutePickup(
                    AUD_EarliestTime_From,
                    AUD_LatestTime_From,
                    AUD_DeadlineTime_From,
                    AUD_DayDifference_From,
                    time,
                    maximumWaitingDays,
                    hub,
                    offTime);

            //Ensure placement on next day if initial time placed delivery too early
            if (retVal.CutoffDateTime < retVal.EarliestTerminalPickup)
            {
                // This one push happens before the loop, so a too-early cutoff costs exactly one
                // day before the regular checks begin.
                retVal.TryPushPickupToNextDay(hub /*hub*/, offTime);
            }

            do
            {
                // Hub opening is checked first; a null hub or a hub without opening hours always
                // passes, so only schedule and capacity then decide.
                if (CheckHubOpenOnDay(hub, retVal.RouteDate, offTime) &&
                    retVal.RouteDateLocal >= schedule.OSC_ValidFromDate &&
                    (!schedule.OSC_ValidUntilDate.HasValue ||
                    retVal.RouteDateLocal <= schedule.OSC_ValidUntilDate.Value) &&
                    schedule.ValidForDay(retVal.RouteDateLocal, false) &&
                    GetRouteHasRemainingCapacityForDay(routeCapacities, currentRoute, retVal.RouteDate))
                {
                    // Pickup times are taken from the hub, not from route schemas.
                    retVal.UpdatePickupTimes(hub /*hub*/, offTime);
                    break;
                }
            }
            while (retVal.TryPushPickupToNextDay(hub /*hub*/, offTime));

            return retVal;
        }

        /// <summary>
        /// Calculates Delivery time and date for Direct Haul
        /// </summary>
        /// <param name="AUD_PlusDays_To">Days Plus of Destination delivery</param>
        /// <param name="AUD_EarliestTime_To">Earliest Time of Destination delivery</param>
        /// <param name="AUD_LatestTime_To">Latest Time of Destination delivery</param>
        /// <param name="currentRoute">Currently selected Route</param>
        /// <param name="schedule">Currently selected Route schedule</param>
        /// <param name="routeSchemas">Loaded Routes Schema</param>
        /// <param name="routeDate">Route Date</param>
        /// <param name="routeDateTime">Route Date Time</param>
        /// <param name="routeDateLocal">Route Date Local</param>
        /// <param name="maximumWaitingDays">Maximum Waiting Time Days on Source Terminal</param>
        /// <param name="routeCapacities">The route capacities for the current date</param>
        /// <returns> RouteDelivery object with local Numbers, Calculated dates and offsets </returns>
        public static RouteDelivery GetDirectHaul(
            int AUD_PlusDays_To,
            LocalTime? AUD_EarliestTime_To,
            LocalTime? AUD_LatestTime_To,
            SelectableRoute currentRoute,
            ObjectSchedule schedule,
            List<RouteSchema> routeSchemas,
            DateTime routeDate,
            DateTime routeDateTime,
            LocalDate routeDateLocal,
            int maximumWaitingDays,
            RouteCapacities routeCapacities)
        {
            // A direct haul checks only its single route day and never moves to another day.
            RouteDelivery retVal = new RouteDelivery(
                    AUD_PlusDays_To,
                    AUD_EarliestTime_To,
                    AUD_LatestTime_To,
                    routeDateLocal,
                    maximumWaitingDays,
                    null /*DestinationHub*/);

            // A schedule not running that day or a full route makes the result invalid instead of
            // trying later days.
            if (!schedule.ValidForDay(routeDateLocal, false) ||
                !GetRouteHasRemainingCapacityForDay(routeCapacities, currentRoute, routeDate))
            {// can not apply route
                // Callers need to read IsValid; the dates on an invalid result are not updated.
                retVal.IsValid = false;
            }
            else
            {
                // Delivery schemas with plus days > 0 always qualify, since delivery falls on a
                // later day and today's time of day does not matter.
                RouteSchema schema = GetGoverningSchema(routeSchemas, AUT_AutoDispatchRuleType.Delivery, routeDate, s => s.AUD_LatestTime == null || s.AUD_PlusDays > 0 || s.AUD_LatestTime > routeDateTime.ToNodaLocalTime());
                // When no schema fits, null is passed so delivery times are worked out without a
                // schema.
                retVal.UpdateDeliveryTimes(schema != null && schema.AllowedForDay(routeDate) ? schema : null, schedule);
            }
            return retVal;
        }

        /// <summary>
        /// Calculates Delivery time and date for Delivery to Hub
        /// </summary>
        /// <param name="AUD_PlusDays_To">Days Plus of Destination delivery</param>
        /// <param name="AUD_EarliestTime_To">Earliest Time of Destination delivery</param>
        /// <param name="AUD_LatestTime_To">Latest Time of Destination delivery</param>
        /// <param name="schedule">Currently selected Route schedule</param>
        /// <param name="routeDateLocal">Route Date Local</param>
        /// <param name="maximumWaitingDays">Maximum Waiting Time Days on Source Terminal</param>
        /// <param name="hub">destination hub</param>
        /// <param name="offTime">Check off time</param>
        /// <returns> RouteDelivery object with local Numbers, Calculated dates and offsets </returns>
        public static RouteDelivery GetDeliveryToHub(
            int AUD_PlusDays_To,
            LocalTime? AUD_EarliestTime_To,
            LocalTime? AUD_LatestTime_To,
            ObjectSchedule schedule,
            LocalDate routeDateLocal,
            int maximumWaitingDays,
            ISelectableHub hub,
            bool offTime)
        {
            // Delivery to a hub uses no route schemas and no capacity check; only schedule and hub
            // opening decide the day.
            RouteDelivery retVal = new RouteDelivery(
                AUD_PlusDays_To,
                AUD_EarliestTime_To,
                AUD_LatestTime_To,
                routeDateLocal,
                maximumWaitingDays,
                hub);

            // The loop ends on the first day both checks pass or when no further push is allowed.
            do
            {
                // check that scheduled route can apply for deliver date
                // to hub open
                // for HUB based routes, only allow Route's created on days the hub opens
                if (schedule.ValidForDay(retVal.LocalDeliveryDate, false) &&
                    CheckHubOpenOnDay(hub, retVal.DeliveryDate, offTime))
                {
                    // No times are updated here; the dates set by the constructor and pushes are
                    // returned as they stand.
                    break;
                }
            }
            while (retVal.TryPushDeliveryToNextDay(hub, offTime, skipToNextOpenDay: false));

            return retVal;
        }

        /// <summary>
        /// Calculates Delivery time and date for Delivery to Zip
        /// </summary>
        /// <param name="AUD_PlusDays_To">Days Plus of Destination delivery</param>
        /// <param name="AUD_EarliestTime_To">Earliest Time of Destination delivery</param>
        /// <param name="AUD_LatestTime_To">Latest Time of Destination delivery</param>
        /// <param name="currentRoute">Currently selected Route</param>
        /// <param name="schedule">Currently selected Route schedule</param>
        /// <param name="routeSchemas">Loaded Routes Schema</param>
        /// <param name="earliestPickUpTime">Earliest Pickup Time</param>
        /// <param name="routeDateLocal">Route Date Local</param>
        /// <param name="maximumWaitingDays">Maximum Waiting Time Days on Source Terminal</param>
        /// <param name="routeCapacities">The route capacities for the current date</param> 
        /// <returns> RouteDelivery object with local Numbers, Calculated dates and offsets </returns>
        public static RouteDelivery GetDeliveryToZipCode(
            int AUD_PlusDays_To,
            LocalTime? AUD_EarliestTime_To,
            LocalTime? AUD_LatestTime_To,
            SelectableRoute currentRoute,
            ObjectSchedule schedule,
            List<RouteSchema> routeSchemas,
            DateTime? earliestPickUpTime,
            LocalDate routeDateLocal,
            int maximumWaitingDays,
            RouteCapacities routeCapacities)
        {
            // Capacity is counted against the delivery date here, not the route date.
            RouteDelivery retVal = new RouteDelivery(
                    AUD_PlusDays_To,
                    AUD_EarliestTime_To,
                    AUD_LatestTime_To,
                    routeDateLocal,
                    maximumWaitingDays,
                    null /*DestinationHub*/);

            // Each failed pass moves delivery forward one day, with smsIn set to true for the
            // push.
            do
            {
                // to zip
                if (GetRouteHasRemainingCapacityForDay(
                    routeCapacities,
                    currentRoute,
                    retVal.DeliveryDate) &&
                    schedule.ValidForDay(
                    retVal.LocalDeliveryDate,
                    false))
                {
                    // A schema qualifies when it has no latest time, no earliest pickup is known,
                    // it adds plus days, or its latest time is after the pickup time of day.
                    RouteSchema schema = GetGoverningSchema(routeSchemas, AUT_AutoDispatchRuleType.Delivery, retVal.DeliveryDate, s => s.AUD_LatestTime == null || !earliestPickUpTime.HasValue || s.AUD_PlusDays > 0 || s.AUD_LatestTime > earliestPickUpTime.ToNodaLocalTime());
                    if (schema != null && schema.AllowedForDay(retVal.DeliveryDate))
                    {
                        // Break only after a schema allowed on this day has set the times;
                        // otherwise the next day is tried.
                        retVal.UpdateDeliveryTimes(schema /*Crit*/, schedule);
                        break;
                    }
                }
            }
            while (retVal.TryPushDeliveryToNextDay(null/*hub*/, false /*offTime*/, skipToNextOpenDay: true));

            return retVal;
        }

        /// <summary>
        /// Returns null only when no schema of the given type passes the constraints; otherwise
        /// always a schema, even one not allowed on the date.
        /// </summary>
        private static RouteSchema GetGoverningSchema(
            List<RouteSchema> routeSchemas,
            AUT_AutoDispatchRuleType type,
            DateTime date,
            Func<RouteSchema, bool> matchesConstraints)
        {
            // The rule type is compared through its integer value against AUD_AUT_Id.
            List<RouteSchema> schemas = routeSchemas
                .Where(s => s.AUD_AUT_Id == (int)type && matchesConstraints(s))
                .ToList();

            // Nothing matched, so callers fall back to their own day checks or to no schema.
            if (schemas.Count == 0)
            {
                return null;
            }

            // choose most specific: non-interval beats interval, then higher specificity
            RouteSchema mostSpecific = schemas
                .OrderBy(s => s.IsInterval)
                .ThenByDescending(s => s.Specificity)
                .First();

            // among schemas with same priority, pick first that applies to the day
            var candidates = schemas
                .Where(s => s.IsInterval == mostSpecific.IsInterval && s.Specificity == mostSpecific.Specificity);

            // If no equally specific schema is allowed on the date, the most specific one is still
            // returned, so callers must call AllowedForDay themselves.
            return candidates.FirstOrDefault(s => s.AllowedForDay(date)) ?? mostSpecific;
        }

        /// <summary>
        /// Checks if the route has remaining capacity for the given day.
        /// If the max capacity is 0, the route is considered to have unlimited capacity.
        /// </summary>
        private static bool GetRouteHasRemainingCapacityForDay(
            RouteCapacities routeCapacities,
            SelectableRoute currentRoute,
            DateTime day)
        {
            // No capacity rows at all, or a max capacity of 0, means the route is never limited.
            if (routeCapacities.Capacities.Count == 0 ||
                currentRoute.ROU_MaxCapacity == 0)
            {
                return true;
            }

            // A route with no row for the day counts as unused; the day is full once used capacity
            // reaches the maximum, e.g. 10 of 10.
            if (routeCapacities.Capacities.TryGetValue((day, currentRoute.ROU_Id), out int currentCapacity) &&
                currentCapacity >= currentRoute.ROU_MaxCapacity)
            {
                // Each full day is logged, so a loop pushing past several full days writes one
                // entry per day.
                ActionLog.AutoDispatch.AddLogEntry($"Route {currentRoute.ROU_Name} has reached its max capacity of {currentRoute.ROU_MaxCapacity} for date {day}");
                return false;
            }

            return true;
        }

        /// <summary>
        /// A null time counts as open, like a missing hub.
        /// </summary>
        private static bool CheckHubOpenOnDay(ISelectableHub hub, DateTime? time, bool offTime)
        {
            // if we do not have a hub, then we can always apply the route
            if (hub == null || !time.HasValue || !hub.UsingOpeningHours())
            {
                return true;
            }

            // The hub counts as open that day if either an opening or a closing time is set; both
            // null means closed.
            HubOpeningHours OpeningHours = hub.GetOpeningHours(time.Value /*day*/, offTime);

            return OpeningHours.HOH_Open != null || OpeningHours.HOH_Close != null;
        }
    }
}
