namespace Cyritia.Main.Order.AutoDispatching
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using Common;
    using Common.CacheItems.SelectableItems;
    using NodaTime;
    using ScheduledObjects;
    using ObjectSchedule = ScheduledObjects.ObjectSchedule;
    using Utility;

    /// <summary>
    /// class for representing route from logic side
    /// </summary>
    public class Route
    {
        /// <summary>
        /// Used by Clone to create the copy, so copies come from the same factory.
        /// </summary>
        protected readonly IRouteFactory _routeFactory;

        /// <summary>
        /// Represent a container to track what routes from the incoming connections
        /// are going to deliver a shipment
        /// </summary>
        public HashSet<int> RouteGroupIds { get; private set; } = new HashSet<int>();

        /// <summary>
        /// route schemas applied to this route
        /// </summary>
        public List<RouteSchema> RouteSchemas { get; private set; } = new List<RouteSchema>();

        /// <summary>
        /// List of routes that follows current route
        /// </summary>
        public SynchronizedCollection<Route> NextRoutes = new SynchronizedCollection<Route>();

        /// <summary>
        /// Cache used by the lazy lookups for delivery options and terminals; these are read on
        /// each access, not stored.
        /// </summary>
        protected readonly ICache _cache;

        /// <summary>
        /// Dispatching type of route
        /// </summary>
        public enum Types
        {
            PointToPoint,
            Pickup,
            Delivery,
            LineHaul
        }

        /// <summary>
        /// Route Schedule
        /// </summary>
        public ObjectSchedule Schedule;

        /// <summary>
        /// Office number
        /// </summary>
        public int OFF_Id;

        /// <summary>
        /// Route id
        /// </summary>
        public int ROU_Id;

        /// <summary>
        /// Order template id
        /// </summary>
        public int ROU_REG_Id;

        /// <summary>
        /// Route type id
        /// </summary>
        public int ROU_ROT_Id { get; set; }

        /// <summary>
        /// Route date
        /// </summary>
        public LocalDate ROU_Date { get; set; }

        /// <summary>
        /// Route name
        /// </summary>
        public string ROU_Name { get; set; }

        /// <summary>
        /// Source terminal id
        /// </summary>
        public int HUB_Id_From { get; set; }

        /// <summary>
        /// Earliest time of dispatch if 0 means no terminal dispatch is possible
        /// </summary>
        public LocalTime? AUD_EarliestTime_From { get; set; }

        /// <summary>
        /// Latest time of dispatch pickup for shipments from zip
        /// </summary>
        public LocalTime? AUD_LatestTime_From { get; set; }

        /// <summary>
        /// Deadline Time
        /// </summary>
        public LocalTime? AUD_DeadlineTime_From { get; set; }

        /// <summary>
        /// Difference in day between Arrival date and route date
        /// </summary>
        public int AUD_DayDifference_From { get; set; }

        /// <summary>
        /// Get delivery options forced by route
        /// </summary>
        public IEnumerable<int> DeliveryOptions
        {
            get
            {
                // Read from the cache on every access; the result is not kept.
                return this._cache.RouteDeliveryOptions.GetAll(this.OFF_Id /*offId*/, this.ROU_Id /*rouId*/)
                    .Select(x => x.RDO_DEO_Id);
            }
        }

        /// <summary>
        /// Destination terminal id
        /// </summary>
        public int HUB_Id_To { get; set; }

        /// <summary>
        /// Earliest time of shipment delivery to terminal
        /// </summary>
        public LocalTime? AUD_EarliestTime_To { get; set; }

        /// <summary>
        /// Latest time of shipment delivery to terminal
        /// </summary>
        public LocalTime? AUD_LatestTime_To { get; set; }

        /// <summary>
        /// Plus days in delivery to terminal
        /// </summary>
        public int AUD_PlusDays_To { get; set; }

        /// <summary>
        /// Get Origin terminal
        /// </summary>
        public ISelectableHub TerminalFrom
        {
            get
            {
                // Loaded into the cache when missing; null when no such hub exists.
                return this._cache.Hubs.GetSingle(this.OFF_Id /*offId*/, this.HUB_Id_From /*hubId*/, loadIfNotExists: true);
            }
        }

        /// <summary>
        /// Get Destination terminal
        /// </summary>
        public ISelectableHub TerminalTo
        {
            get
            {
                return this._cache.Hubs.GetSingle(this.OFF_Id /*offId*/, this.HUB_Id_To /*hubId*/, loadIfNotExists: true);
            }
        }

        /// <summary>
        /// pickup pickup from ZIP code flag
        /// </summary>
        public bool PickupFromZipCode
        {
            // A hub id of 0 marks a zip-code end, which drives PickupFromZipCode, DeliverToZipCode
            // and Type.
            get { return HUB_Id_From == 0; }
        }

        /// <summary>
        /// deliver to ZIP code flag
        /// </summary>
        public bool DeliverToZipCode
        {
            get { return HUB_Id_To == 0; }
        }

        /// <summary>
        /// Direct haul flag
        /// </summary>
        public bool DirectHaul
        {
            get { return PickupFromZipCode && DeliverToZipCode; }
        }

        /// <summary>
        /// Pickup from terminal flag
        /// </summary>
        public bool PickupFromTerminal
        {
            // Depends on a hub being found in the cache, so an id set without a cached hub is not
            // a terminal pickup.
            get { return HUB_Id_From >= 0 && this.TerminalFrom != null; }
        }

        /// <summary>
        /// Deliver to terminal flag
        /// </summary>
        public bool DeliverToHub
        {
            get { return HUB_Id_To >= 0 && this.TerminalTo != null; }
        }

        /// <summary>
        /// Route dispatching type
        /// </summary>
        public Types Type
        {
            get
            {
                // Type follows from which ends are hubs: both is LineHaul, only from is Delivery,
                // only to is Pickup, neither is PointToPoint.
                if (HUB_Id_From != 0 && HUB_Id_To != 0)
                    return Types.LineHaul;
                if (HUB_Id_From != 0)
                    return Types.Delivery;
                if (HUB_Id_To != 0)
                    return Types.Pickup;
                return Types.PointToPoint;
            }
        }

        /// <summary>
        /// Route share points
        /// </summary>
        public int ROU_SharingPoints { get; set; }

        /// <summary>
        /// specfic delivery options only flag
        /// </summary>
        public bool ROU_SpecificDeliveryOptionsOnly { get; set; }

        #region Resources

        public int ROU_OFF_Id_Pickup = 0;

        public int ROU_EMP_Id_Pickup = 0;

        public int ROU_VHC_Id_Pickup = 0;

        public int ROU_SCO_Id_Pickup = 0;

        public int ROU_OFF_Id_LineHaul = 0;

        public int ROU_EMP_Id_LineHaul = 0;

        public int ROU_VHC_Id_LineHaul = 0;

        public int ROU_SCO_Id_LineHaul = 0;

        public int ROU_OFF_Id_Delivery = 0;

        public int ROU_EMP_Id_Delivery = 0;

        public int ROU_VHC_Id_Delivery = 0;

        public int ROU_SCO_Id_Delivery = 0;

        #endregion

        public bool ROU_ScheduledTemplate;

        /// <summary>
        /// Route Schedule Id if scheduled template
        /// </summary>
        public int ROU_OSC_Id;

        /// <summary>
        /// The chained constructor already sets the factory and cache; the row then overwrites
        /// defaults like the empty name.
        /// </summary>
        public Route(IRouteFactory routeFactory, ICache cache, DataRow dr)
            : this(routeFactory, cache)
        {
            _routeFactory = routeFactory;
            this._cache = cache;
            LoadFromDB(dr);
        }

        /// <summary>
        /// constructor for auto dispatch logic route
        /// </summary>
        public Route(IRouteFactory routeFactory, ICache cache)
        {
            _routeFactory = routeFactory;
            _cache = cache;
            // Starts as an empty string so appending to the name never meets null.
            ROU_Name = ""; // so that we can concatenate with empty string without +="" errors
        }

        /// <summary>
        /// loads route data from Database
        /// </summary>
        /// <param name="dr">data row containing route data</param>
        public bool LoadFromDB(DataRow dr)
        {
            // Nullable columns come in as 0 or null; a missing column or failed conversion leaves
            // fields partly set and returns false.
            try
            {
                this.OFF_Id = Convert.ToInt32(dr["OFF_Id"]);
                this.ROU_Id = Convert.ToInt32(dr["ROU_Id"]);
                this.ROU_REG_Id = Util.CheckForNullInteger(dr["ROU_REG_Id"]);
                this.ROU_ROT_Id = Convert.ToInt32(dr["ROU_ROT_Id"]);
                this.ROU_Date = Util.CheckForNullLocalDate(dr["ROU_Date"]);
                this.ROU_Name = Convert.ToString(dr["ROU_Name"]);
                this.HUB_Id_From = Util.CheckForNullInteger(dr["HUB_Id_From"]);
                this.HUB_Id_To = Util.CheckForNullInteger(dr["HUB_Id_To"]);
                this.AUD_EarliestTime_From = Util.CheckForNullableLocalTime(dr["AUD_EarliestTime_From"]);
                this.AUD_LatestTime_From = Util.CheckForNullableLocalTime(dr["AUD_LatestTime_From"]);
                this.AUD_EarliestTime_To = Util.CheckForNullableLocalTime(dr["AUD_EarliestTime_To"]);
                this.AUD_LatestTime_To = Util.CheckForNullableLocalTime(dr["AUD_LatestTime_To"]);
                this.AUD_DeadlineTime_From = Util.CheckForNullableLocalTime(dr["AUD_DeadlineTime_From"]);
                this.AUD_DayDifference_From = Util.CheckForNullInteger(dr["AUD_DayDifference_From"]);
                this.AUD_PlusDays_To = Util.CheckForNullInteger(dr["AUD_PlusDays_To"]);
                this.ROU_OFF_Id_Pickup = Util.CheckForNullInteger(dr["ROU_OFF_Id_Pickup"]);
                this.ROU_EMP_Id_Pickup = Util.CheckForNullInteger(dr["ROU_EMP_Id_Pickup"]);
                this.ROU_VHC_Id_Pickup = Util.CheckForNullInteger(dr["ROU_VHC_Id_Pickup"]);
                this.ROU_SCO_Id_Pickup = Util.CheckForNullInteger(dr["ROU_SCO_Id_Pickup"]);
                this.ROU_OFF_Id_LineHaul = Util.CheckForNullInteger(dr["ROU_OFF_Id_LineHaul"]);
                this.ROU_EMP_Id_LineHaul = Util.CheckForNullInteger(dr["ROU_EMP_Id_LineHaul"]);
                this.ROU_VHC_Id_LineHaul = Util.CheckForNullInteger(dr["ROU_VHC_Id_LineHaul"]);
                this.ROU_SCO_Id_LineHaul = Util.CheckForNullInteger(dr["ROU_SCO_Id_LineHaul"]);
                this.ROU_OFF_Id_Delivery = Util.CheckForNullInteger(dr["ROU_OFF_Id_Delivery"]);
                this.ROU_EMP_Id_Delivery = Util.CheckForNullInteger(dr["ROU_EMP_Id_Delivery"]);
                this.ROU_VHC_Id_Delivery = Util.CheckForNullInteger(dr["ROU_VHC_Id_Delivery"]);
                this.ROU_SCO_Id_Delivery = Util.CheckForNullInteger(dr["ROU_SCO_Id_Delivery"]);
                this.ROU_SharingPoints = Util.CheckForNullInteger(dr["ROU_SharingPoints"]);
                this.ROU_SpecificDeliveryOptionsOnly = Convert.ToBoolean(dr["ROU_SpecificDeliveryOptionsOnly"]);
                this.ROU_ScheduledTemplate = Convert.ToBoolean(dr["ROU_ScheduledTemplate"]);
                this.ROU_OSC_Id = Util.CheckForNullInteger(dr["OSC_Id"]);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Values are copied, but Schedule and NextRoutes are shared with the original; group ids
        /// and schemas get new collections so editing the copy leaves them alone.
        /// </summary>
        public Route Clone()
        {
            Route route = this._routeFactory.Create();
            route.Schedule = this.Schedule;
            route.OFF_Id = this.OFF_Id;
            route.ROU_Id = this.ROU_Id;
            route.ROU_REG_Id = this.ROU_REG_Id;
            route.ROU_ROT_Id = this.ROU_ROT_Id;
            route.ROU_Date = this.ROU_Date;
            route.ROU_Name = this.ROU_Name;
            route.HUB_Id_From = this.HUB_Id_From;
            route.HUB_Id_To = this.HUB_Id_To;
            route.AUD_EarliestTime_From = this.AUD_EarliestTime_From;
            route.AUD_LatestTime_From = this.AUD_LatestTime_From;
            route.AUD_DeadlineTime_From = this.AUD_DeadlineTime_From;
            route.AUD_DayDifference_From = this.AUD_DayDifference_From;
            route.AUD_EarliestTime_To = this.AUD_EarliestTime_To;
            route.AUD_LatestTime_To = this.AUD_LatestTime_To;
            route.AUD_PlusDays_To = this.AUD_PlusDays_To;
            route.ROU_OFF_Id_Pickup = this.ROU_OFF_Id_Pickup;
            route.ROU_EMP_Id_Pickup = this.ROU_EMP_Id_Pickup;
            route.ROU_VHC_Id_Pickup = this.ROU_VHC_Id_Pickup;
            route.ROU_SCO_Id_Pickup = this.ROU_SCO_Id_Pickup;
            route.ROU_OFF_Id_LineHaul = this.ROU_OFF_Id_LineHaul;
            route.ROU_EMP_Id_LineHaul = this.ROU_EMP_Id_LineHaul;
            route.ROU_VHC_Id_LineHaul = this.ROU_VHC_Id_LineHaul;
            route.ROU_SCO_Id_LineHaul = this.ROU_SCO_Id_LineHaul;
            route.ROU_OFF_Id_Delivery = this.ROU_OFF_Id_Delivery;
            route.ROU_EMP_Id_Delivery = this.ROU_EMP_Id_Delivery;
            route.ROU_VHC_Id_Delivery = this.ROU_VHC_Id_Delivery;
            route.ROU_SCO_Id_Delivery = this.ROU_SCO_Id_Delivery;
            route.ROU_SharingPoints = this.ROU_SharingPoints;
            route.ROU_SpecificDeliveryOptionsOnly = this.ROU_SpecificDeliveryOptionsOnly;
            route.RouteGroupIds = new HashSet<int>(this.RouteGroupIds);
            // The same collection is shared, so routes added to one are seen by all clones.
            route.NextRoutes = this.NextRoutes;
            route.ROU_ScheduledTemplate = this.ROU_ScheduledTemplate;
            route.ROU_OSC_Id = this.ROU_OSC_Id;
            route.RouteSchemas = new List<RouteSchema>(this.RouteSchemas);

            return route;
        }
    }
}
