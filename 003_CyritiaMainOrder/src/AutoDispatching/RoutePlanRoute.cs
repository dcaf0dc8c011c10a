/*
 * Represents one leg of a route plan, built from a Route, from a Shipment, or from neither. The
 * two timing methods take the time the previous leg finished and work out this leg's pickup and
 * delivery windows, either from the route's own times or from its schedule. When all checks pass
 * they store those windows and return the time the next leg may start. Otherwise they clear
 * ValidAccordingToSchedule and return early without storing anything. The read-only accessors
 * mostly give the shipment's values first and fall back to the route, while ROU_Id and ROU_Name
 * prefer the route. Clone copies the leg state for RoutePlan.Clone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NodaTime;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Data;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.AutoDispatching
{
    public class RoutePlanRoute
    {
        protected readonly IRoutePlanRouteFactory _routePlanRouteFactory;
        protected readonly IRouteFactory _routeFactory;
        protected readonly IRoutes _routes;
        protected readonly ICache _cache;

        private Route _route;
        private Shipment _shipment;

        /// <summary>
        /// Starts true; the timing methods only ever set it to false.
        /// </summary>
        private bool _validAccordingToSchedule = true;
        private LocalDate _ROU_Date;
        private LocalDate _SHI_ShipmentDate;

        public LocalDate SHI_ShipmentDate
        {
            get { return _SHI_ShipmentDate; }
            set { _SHI_ShipmentDate = value; }
        }

        /// <summary>
        /// While a shipment is attached, the getter returns the shipment date, or the delivery's
        /// order date when that date is missing. The value stored here or by the timing methods is
        /// then not visible.
        /// </summary>
        public LocalDate ROU_Date
        {
            get
            {

                if(_shipment != null)
                {
                    if(_shipment.SHI_ShipmentDate.HasValue)
                    {
                        return _shipment.SHI_ShipmentDate.Value;
                    }
                    else
                    {
                        return _shipment.Delivery.DEL_OrderDate;
                    }

                }

                return _ROU_Date;

            }

            set
            {
                _ROU_Date = value;
            }
        }

        public Route Route2
        {
            get
            {
                return _route;
            }

            set
            {
                _route = value;
            }
        }

        public Shipment Shipment
        {
            get
            {
                return _shipment;
            }

            set
            {
                _shipment = value;
            }
        }

        public int ROU_TempSharingPoints;

        /// <summary>
        /// Filled by RoutePlan.AssignResources, which treats an office id of 0 as not yet set.
        /// </summary>
        public int ROU_OFF_Id_Suggested;
        public int ROU_EMP_Id_Suggested;
        public int ROU_VHC_Id_Suggested;
        public int ROU_SCO_Id_Suggested;

        public DateTime? EarliestPickupTime { get; set; }
        public DateTime? LatestPickupTime { get; set; }
        public DateTime? EarliestDeliveryTime { get; set; }
        public DateTime? LatestDeliveryTime { get; set; }
        /// <summary>
        /// Set to the latest pickup time by the timing methods, or to null when there is none; read
        /// by ValidAutoDispatchStartTime.
        /// </summary>
        public DateTime? CutoffTime { get; set; }
        /// <summary>
        /// Looks the route up in the cache on every read, so it needs a non-null route.
        /// </summary>
        public int ROU_MaxCapacity => _cache.Routes.GetSingle(_route.OFF_Id, _route.ROU_Id, true).ROU_MaxCapacity;
        public int CurrentCapacity { get; set; }
        public bool IsCapacityFull { get; set; }

        public bool ValidAccordingToSchedule
        {
            get
            {
                return _validAccordingToSchedule;
            }

            set
            {
                _validAccordingToSchedule = value;
            }
        }

        /// <summary>
        /// True only when the cutoff falls on today and the current time of day is already past it;
        /// a null cutoff gives false. Example: with a cutoff today at 14:00 and the time now 15:10,
        /// the result is true.
        /// </summary>
        public bool ValidAutoDispatchStartTime { get {

                if (CutoffTime?.Date == Time.Today && Time.Now.TimeOfDay > CutoffTime?.TimeOfDay)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }

        }

        public RoutePlanRoute(IRoutePlanRouteFactory routePlanRouteFactory, IRouteFactory routeFactory, IRoutes routes, ICache cache, Route r)
        {
            _routePlanRouteFactory = routePlanRouteFactory;
            _routeFactory = routeFactory;
            _routes = routes;
            _cache = cache;

            _route = r;
        }

        /// <summary>
        /// A shipment with both an office id and a route id has that route loaded; otherwise a new
        /// route from the factory is used.
        /// </summary>
        public RoutePlanRoute(IRoutePlanRouteFactory routePlanRouteFactory, IRouteFactory routeFactory, IRoutes routes, ICache cache, Shipment shi)
        {
            _routePlanRouteFactory = routePlanRouteFactory;
            _routeFactory = routeFactory;
            _routes = routes;
            _cache = cache;

            _shipment = shi;

            if (_shipment.SHI_ROU_OFF_Id != 0 && _shipment.SHI_ROU_Id != 0)
            {
                _route = _routes.GetRoute(_shipment.SHI_ROU_OFF_Id, shi.SHI_ROU_Id);
            }
            else
            {
                _route = _routeFactory.Create();
            }
        }

        //Constructor, when both route and shipment is null
        public RoutePlanRoute(IRoutePlanRouteFactory routePlanRouteFactory, IRouteFactory routeFactory, IRoutes routes, ICache cache)
        {
            _routePlanRouteFactory = routePlanRouteFactory;
            _routeFactory = routeFactory;
            _routes = routes;
            _cache = cache;
        }

        /// <summary>
        /// The new leg gets a cloned Route2 but shares the same Shipment object. ROU_Date is read
        /// through its getter, so when a shipment is attached the copy stores the shipment's date.
        /// </summary>
        public RoutePlanRoute Clone()
        {
            RoutePlanRoute newRPRoute = _routePlanRouteFactory.Create();
            newRPRoute.Shipment = Shipment;
            newRPRoute.ROU_Date = ROU_Date;
            newRPRoute.SHI_ShipmentDate = SHI_ShipmentDate;
            newRPRoute.Route2 = Route2.Clone();
            newRPRoute.ROU_TempSharingPoints = ROU_TempSharingPoints;
            newRPRoute.ROU_OFF_Id_Suggested = ROU_OFF_Id_Suggested;
            newRPRoute.ROU_EMP_Id_Suggested = ROU_EMP_Id_Suggested;
            newRPRoute.ROU_VHC_Id_Suggested = ROU_VHC_Id_Suggested;
            newRPRoute.ROU_SCO_Id_Suggested = ROU_SCO_Id_Suggested;
            newRPRoute.EarliestPickupTime = EarliestPickupTime;
            newRPRoute.LatestPickupTime = LatestPickupTime;
            newRPRoute.EarliestDeliveryTime = EarliestDeliveryTime;
            newRPRoute.LatestDeliveryTime = LatestDeliveryTime;
            newRPRoute.CutoffTime = CutoffTime;
            newRPRoute.ValidAccordingToSchedule = ValidAccordingToSchedule;
            return newRPRoute;
        }

        /// <summary>
        /// A missing hub or time counts as open. Otherwise the time of day must lie between the
        /// hub's open and close times for that date and offTime flag, and a missing bound is not
        /// checked. Example: open 08:00, close 17:00 and a time of 17:30 give false.
        /// </summary>
        private static bool WithinOpeningHours(ISelectableHub t, DateTime? time, bool offTime)
        {
            if (t == null || time == null)
                return true;


            var hoh = t.GetOpeningHours(time.Value, offTime);

            if (hoh.HOH_Open != null)
            {
                if (hoh.HOH_Open.Value.ToTimeSpan() > time.Value.TimeOfDay)
                    return false;
            }

            if (hoh.HOH_Close != null)
            {
                if (hoh.HOH_Close.Value.ToTimeSpan() < time.Value.TimeOfDay)
                    return false;
            }

            return true;

        }

        [Obsolete("Legacy path for routes never migrated to the schedule+address-row model (ROU_ScheduledTemplate == false) - still called from RoutePlan.CalculateRoutePlanTime")]
        public DateTime SetFirstInstanceValues(DateTime time, bool offTimeFrom, bool offTimeTo)
        {
            LocalDate pickupDate;
            LocalDate deliverDate;

            DateTime? earliestPickupTime = null;
            DateTime? latestPickupTime = null;
            DateTime? earliestDeliveryTime = null;
            DateTime? latestDeliveryTime = null;
            DateTime? tempCutoffTime = null;

            DateTime resultTime;

            // Without a route the result is default(DateTime) and validity is left as it was.
            if (_route == null) { return default(DateTime); }

            ISelectableHub h1 = _cache.Hubs.GetSingle(_route.OFF_Id, _route.HUB_Id_From);
            ISelectableHub h2 = _cache.Hubs.GetSingle(_route.OFF_Id, _route.HUB_Id_To);

            // Handling minutes come from the from-hub only; when that hub is missing they are 0.
            int handlingminutes = 0;
            if (h1 != null)
            {
                handlingminutes = h1.HUB_HandlingTimeMinutes;
            }

            // The latest pickup is the route date shifted by AUD_DayDifference_From days, at
            // AUD_LatestTime_From, or at midnight when that time is missing.
            DateTime latestPickup = _route.ROU_Date.AddDays(_route.AUD_DayDifference_From).ToDateTime();
            if (_route.AUD_LatestTime_From != null)
            {
                latestPickup = latestPickup.AddLocalTime(_route.AUD_LatestTime_From);
            }

            //the time that is input - which is the route for which we will check later plus the time it takes
            //to finish the current route (this time is handling time at the current route's hub)
            if (latestPickup.AddMinutes(handlingminutes) < time)
            {
                // The previous leg finished too late for this one. Example: a latest pickup of
                // 10:00 with 30 handling minutes accepts arrivals up to 10:30, so an incoming
                // 10:45 fails. time is returned unchanged and no window fields are stored.
                _validAccordingToSchedule = false;
                return time;
            }

            // The pickup date follows the shifted latest pickup, while the delivery date stays the
            // route's own date.
            deliverDate = _route.ROU_Date;
            pickupDate = latestPickup.ToNodaLocalDate();


            if (_route.AUD_EarliestTime_From != null)
            {
                earliestPickupTime = pickupDate.ToDateTime().AddLocalTime(_route.AUD_EarliestTime_From);
            }
            // The cutoff equals the latest pickup. When there is no latest pickup time neither is
            // set, and the opening-hours check below then passes.
            if (_route.AUD_LatestTime_From != null)
            {
                latestPickupTime = latestPickup;
                tempCutoffTime = latestPickup;
                
            }
            else
            {
                latestPickupTime = null;
                tempCutoffTime = null;
            }
            
            if (!WithinOpeningHours(h1, latestPickupTime, offTimeFrom))
            {
                _validAccordingToSchedule = false;
                return time;
            }

            // Delivery times fall on the route date plus AUD_PlusDays_To days.
            if (_route.AUD_EarliestTime_To != null)
            {
                earliestDeliveryTime = deliverDate.ToDateTime().AddLocalTime(_route.AUD_EarliestTime_To.GetValueOrDefault()).AddDays(_route.AUD_PlusDays_To);
            }

            if (_route.AUD_LatestTime_To == null)
            {
                latestDeliveryTime = null;
                // With no latest delivery time, the next leg starts at the latest of three times:
                // the latest pickup, midnight of the delivery date, or the incoming time.
                resultTime = latestPickupTime != null && latestPickupTime.Value > time ? latestPickupTime.Value : (deliverDate.ToDateTime() > time ? deliverDate.ToDateTime() : time);
            }
            else
            {

                latestDeliveryTime = deliverDate.ToDateTime().AddLocalTime(_route.AUD_LatestTime_To.GetValueOrDefault()).AddDays(_route.AUD_PlusDays_To);
                resultTime = latestDeliveryTime.Value;
                // A closed to-hub marks the leg invalid but still returns the latest delivery
                // time, not the incoming time.
                if (!WithinOpeningHours(h2, latestDeliveryTime, offTimeTo))
                {
                    _validAccordingToSchedule = false;
                    return resultTime;
                }
            }

            // Fields are written only here, after every check has passed, so an invalid leg keeps
            // whatever window it had before.
            _SHI_ShipmentDate = pickupDate;
            _ROU_Date = deliverDate;
            EarliestPickupTime = earliestPickupTime;
            LatestPickupTime = latestPickupTime;
            EarliestDeliveryTime = earliestDeliveryTime;
            LatestDeliveryTime = latestDeliveryTime;
            CutoffTime = tempCutoffTime;

            return resultTime;
        }

        /// <summary>
        /// Works like SetFirstInstanceValues, but the dates come from the route's schedule and
        /// schemas through AutoDispatchDatePicker, which is given maximumWaitingDays and
        /// routeCapacities. A failed pickup or delivery lookup returns time unchanged and stores
        /// nothing.
        /// </summary>
        public DateTime SetFirstInstanceValuesFromSchema(DateTime time, int maximumWaitingDays, bool offTimeFrom, bool offTimeTo, RouteCapacities routeCapacities)
        {

            if (_route == null) { return default(DateTime); }

            Common.CacheItems.SelectableItems.Route dataRoute = _cache.Routes.GetSingle(_route.OFF_Id, _route.ROU_Id, true);

            RoutePickup pickup;
            // The pickup is chosen either from zip-code schemas or from the from-terminal; only
            // the terminal lookup uses offTimeFrom.
            if (_route.PickupFromZipCode)
            {
                pickup = AutoDispatchDatePicker.GetPickupFromZipCode(
                    _route.AUD_EarliestTime_From, _route.AUD_LatestTime_From, _route.AUD_DeadlineTime_From, _route.AUD_DayDifference_From,
                    dataRoute, _route.Schedule, _route.RouteSchemas,
                    time, maximumWaitingDays, routeCapacities);
            }
            else
            {
                pickup = AutoDispatchDatePicker.GetPickupFromHub(
                    _route.AUD_EarliestTime_From, _route.AUD_LatestTime_From, _route.AUD_DeadlineTime_From, _route.AUD_DayDifference_From,
                    dataRoute, _route.Schedule,
                    time, maximumWaitingDays, routeCapacities, _route.TerminalFrom, offTimeFrom);
            }

            if (!pickup.IsValid)
            {
                _validAccordingToSchedule = false;
                return time;
            }

            RouteDelivery deliver;
            // The delivery is worked out from the pickup's route date. Direct haul and zip-code
            // delivery use the schemas and capacities, while delivery to a hub uses the
            // to-terminal and offTimeTo.
            if (_route.DirectHaul)
            {
                deliver = AutoDispatchDatePicker.GetDirectHaul(
                    _route.AUD_PlusDays_To, _route.AUD_EarliestTime_To, _route.AUD_LatestTime_To,
                    dataRoute, _route.Schedule, _route.RouteSchemas, pickup.RouteDate, pickup.RouteDateTime,
                    pickup.RouteDateLocal, maximumWaitingDays, routeCapacities);
            }
            else if (_route.DeliverToHub)
            {
                deliver = AutoDispatchDatePicker.GetDeliveryToHub(
                    _route.AUD_PlusDays_To, _route.AUD_EarliestTime_To, _route.AUD_LatestTime_To,
                    _route.Schedule,
                    pickup.RouteDateLocal, maximumWaitingDays, _route.TerminalTo, offTimeTo);
            }
            else
            {
                deliver = AutoDispatchDatePicker.GetDeliveryToZipCode(
                    _route.AUD_PlusDays_To, _route.AUD_EarliestTime_To, _route.AUD_LatestTime_To,
                    dataRoute, _route.Schedule, _route.RouteSchemas,
                    pickup.EarliestPickupTime, pickup.RouteDateLocal, maximumWaitingDays, routeCapacities);
            }

            if (!deliver.IsValid)
            {
                _validAccordingToSchedule = false;
                return time;
            }

            // The next leg starts at the latest delivery time if there is one. Otherwise it starts
            // at the latest of the latest pickup time, midnight of the route date, and the
            // incoming time.
            DateTime resultTime = deliver.LatestDeliveryTime
                ?? (pickup.LatestPickupTime != null && pickup.LatestPickupTime > time
                    ? pickup.LatestPickupTime.Value
                    : (pickup.RouteDateLocal.ToDateTime() > time ? pickup.RouteDateLocal.ToDateTime() : time));

            _SHI_ShipmentDate = pickup.ShipmentDate;
            _ROU_Date = pickup.RouteDateLocal;
            EarliestPickupTime = pickup.EarliestPickupTime;
            LatestPickupTime = pickup.LatestPickupTime;
            EarliestDeliveryTime = deliver.EarliestDeliveryTime;
            LatestDeliveryTime = deliver.LatestDeliveryTime;
            // The cutoff is kept only when a latest pickup time exists, as in
            // SetFirstInstanceValues.
            CutoffTime = LatestPickupTime != null ? (DateTime?)pickup.CutoffDateTime : null;

            return resultTime;
        }

        /// <summary>
        /// The route's id wins over the shipment's route id; the result is 0 when neither exists.
        /// </summary>
        public int ROU_Id
        {
            get
            {
                if(_route != null)
                {
                    return _route.ROU_Id;
                }
                else if(_shipment != null)
                {
                    return _shipment.SHI_ROU_Id;
                }

                return 0;
            }
        }

        public int ROU_ROT_Id
        {
            get
            {
                if (_route != null)
                {
                    return _route.ROU_ROT_Id;
                }

                return 0;
            }
        }

        /// <summary>
        /// Returns the route's name first, then the shipment's name, and otherwise an empty string,
        /// which GetDescription pads.
        /// </summary>
        public string ROU_Name
        {
            get
            {
                if (_route != null)
                {
                    return _route.ROU_Name;
                }
                else if (_shipment != null)
                {
                    return _shipment.ROU_Name;
                }

                return "";
            }
        }

        /// <summary>
        /// With a shipment, the code comes from the cached hub of its from address, and a missing
        /// hub gives an empty string without falling back to the route. Without a shipment, the
        /// route's from-terminal supplies the code.
        /// </summary>
        public string HUB_Code_From
        {
            get
            {
                if (_shipment != null)
                {
                    var hub = _cache.Hubs.GetSingle(_shipment.AddressTo.OFF_Id, _shipment.AddressFrom.ADR_HUB_Id);
                    if(hub != null)
                    {
                        return hub.HUB_Code;
                    }
                }
                else if(_route != null)
                {
                    if(_route.TerminalFrom != null)
                    {
                        return _route.TerminalFrom.HUB_Code;
                    }
                }

                return "";
            }
        }

        public string HUB_Code_To
        {
            get
            {
                if (_shipment != null)
                {
                    var hub = _cache.Hubs.GetSingle(_shipment.AddressTo.OFF_Id, _shipment.AddressTo.ADR_HUB_Id);
                    if (hub != null)
                    {
                        return hub.HUB_Code;
                    }
                    
                }
                else if (_route != null)
                {
                    if (_route.TerminalTo != null)
                    {
                        return _route.TerminalTo.HUB_Code;
                    }
                }

                return "";
            }
        }

        /// <summary>
        /// The four AUD_ time accessors take the shipment's pickup and delivery times whenever a
        /// shipment is attached, even when those times are null, and fall back to the route only
        /// when there is no shipment.
        /// </summary>
        public LocalTime? AUD_EarliestTime_From
        {
            get
            {
                if (_shipment != null)
                {
                    return _shipment.EarliestPickupTime;
                }
                else if (_route != null)
                {
                    return _route.AUD_EarliestTime_From;
                }

                return null;
            }
        }

        public LocalTime? AUD_LatestTime_From
        {
            get
            {
                if (_shipment != null)
                {
                    return _shipment.LatestPickupTime;
                }
                else if (_route != null)
                {
                    return _route.AUD_LatestTime_From;
                }

                return null;
            }
        }

        public LocalTime? AUD_EarliestTime_To
        {
            get
            {
                if (_shipment != null)
                {
                    return _shipment.EarliestDeliveryTime;
                }
                else if (_route != null)
                {
                    return _route.AUD_EarliestTime_To;
                }

                return null;
            }
        }

        public LocalTime? AUD_LatestTime_To
        {
            get
            {
                if (_shipment != null)
                {
                    return _shipment.LatestDeliveryTime;
                }
                else if (_route != null)
                {
                    return _route.AUD_LatestTime_To;
                }

                return null;
            }
        }
    }
}
