/*
 * Loads the current usage count for each route and date of an office and keeps it keyed by (date,
 * route id). SetRouteCapacities gathers the route ids of all given plans, queries the data source
 * from the start date over the extra days, and replaces Capacities with the result. The date
 * picker reads this dictionary to compare a route's count with its maximum capacity.
 */
namespace Cyritia.Main.Order.AutoDispatching
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using NodaTime;
    using Utility;
    using AutoDispatching = Server.Interfaces.Orders.IAutoDispatch;

    /// <summary>
    /// Represents the route capacities for a multi route plan
    /// </summary>
    public class RouteCapacities
    {
        protected readonly AutoDispatching _autoDispatchDataSource;

        /// <summary>
        /// Starts empty; the date picker treats an empty dictionary as no capacity limit at all.
        /// </summary>
        public Dictionary<(DateTime RouteDate, int RouteId), int> Capacities { get; set; } = new Dictionary<(DateTime RouteDate, int RouteId), int>();

        public RouteCapacities(AutoDispatching autoDispatchDataSource)
        {
            this._autoDispatchDataSource = autoDispatchDataSource;
        }

        /// <summary>
        /// Sets the route capacities for multi route plan based on the extra days,
        /// the office id, the route plans and the auto dispatch start time.
        /// </summary>
        public void SetRouteCapacities(int OFF_Id, int extraDays, List<RoutePlan> routesPlans, DateTime autoDispatchStartTime)
        {
            HashSet<int> routeIds = new ();

            // The HashSet drops ids shared by several plans, so each route is requested once.
            routesPlans.ForEach(plan => routeIds.UnionWith(plan.Routes.Select(route => route.ROU_Id)));
            Capacities = GetRoutesCapacities(OFF_Id, extraDays, autoDispatchStartTime.ToNodaLocalDate(), routeIds.ToList());
        }

        /// <summary>
        /// Retrieves the capacities of the routes.
        /// </summary>
        public Dictionary<(DateTime ShipmentDate, int RouteId), int> GetRoutesCapacities(int OFF_Id, int extraDays, LocalDate startDate, List<int> ROU_Ids)
        {
            IEnumerable<Model.AutoDispatch.RouteCapacity> routeCapacities = this._autoDispatchDataSource.GetRoutesCapacitiesModel(OFF_Id, extraDays, startDate, ROU_Ids);

            // A null or empty result gives an empty dictionary, never null.
            if (routeCapacities == null || routeCapacities.Count() == 0)
            {
                return new Dictionary<(DateTime ShipmentDate, int RouteId), int>();
            }
            else
            {
                Dictionary<(DateTime ShipmentDate, int RouteId), int> result = new();
                foreach (Model.AutoDispatch.RouteCapacity row in routeCapacities)
                {
                    DateTime shipmentDate = row.SHI_ShipmentDate;
                    int shipmentRouteId = row.SHI_ROU_Id;
                    int currentCapacity = row.CurrentCapacity;

                    // TryAdd keeps the first count for a repeated (date, route) pair and ignores
                    // later rows.
                    result.TryAdd((shipmentDate, shipmentRouteId), currentCapacity);
                }

                return result;
            }
        }
    }
}
