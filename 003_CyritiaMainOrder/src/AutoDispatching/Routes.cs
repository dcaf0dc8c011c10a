/*
 * Loads auto-dispatch routes from a data source and caches them in memory, with one concurrent
 * dictionary per kind of route and query. Each public getter cleans street numbers and combines
 * its inputs into an integer key. On a cache miss it loads and builds routes through LoadRoutes,
 * then merges in the scheduled routes of the same kind, which are cached under a key without the
 * date. LoadRoutes attaches object schedules, route group ids and schemas, and line-haul results
 * are also chained hub to hub by ConnectRoutes. ClearCache empties every dictionary, and the
 * constructor registers the instance with the shared cache.
 */
using NodaTime;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.AutoDispatch;
using Cyritia.Main.Order.ScheduledObjects;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace Cyritia.Main.Order.AutoDispatching
{
    public class Routes : IClearRouteCache, IRoutes
    {
        #region variable declerations

        protected readonly IObjectScheduleFactory _objectScheduleFactory;
        protected readonly IRouteFactory _routeFactory;
        protected readonly IRouteSchemaFactory _routeSchemaFactory;
        protected readonly ICache _cache;
        protected readonly IAutoDispatch _autoDispatchDataSource;

        private readonly ConcurrentDictionary<int, Route> _idRoutes = new ConcurrentDictionary<int, Route>();
        /// <summary>
        /// These caches key on the query inputs including the route date as a short date string;
        /// the scheduled caches below leave the date out, so one loaded scheduled list serves every
        /// date.
        /// </summary>
        private readonly ConcurrentDictionary<int, List<Route>> _pickupRoutes = new ConcurrentDictionary<int, List<Route>>();
        private readonly ConcurrentDictionary<int, List<Route>> _deliveryRoutes = new ConcurrentDictionary<int, List<Route>>();
        private readonly ConcurrentDictionary<int, List<Route>> _lineHaulRoutes = new ConcurrentDictionary<int, List<Route>>();
        private readonly ConcurrentDictionary<int, List<Route>> _directRoutes = new ConcurrentDictionary<int, List<Route>>();

        private readonly ConcurrentDictionary<int, List<Route>> _scheduledPickupRoutes = new ConcurrentDictionary<int, List<Route>>();
        private readonly ConcurrentDictionary<int, List<Route>> _scheduledDeliveryRoutes = new ConcurrentDictionary<int, List<Route>>();
        private readonly ConcurrentDictionary<int, List<Route>> _scheduledLineHaulRoutes = new ConcurrentDictionary<int, List<Route>>();
        private readonly ConcurrentDictionary<int, List<Route>> _scheduledDirectRoutes = new ConcurrentDictionary<int, List<Route>>();
        /// <summary>
        /// Serialises ConnectRoutes, which rewrites NextRoutes on Route objects that sit in the
        /// shared caches and can be reached by concurrent callers.
        /// </summary>
        private readonly object _connectRoutesLock = new object();

        #endregion

        #region Constructor (+dependencies)
        public Routes(IObjectScheduleFactory objectScheduleFactory, IRouteFactory routeFactory, IRouteSchemaFactory routeSchemaFactory, IAutoDispatch autoDispatchDataSource, ICache cache)
        {
            _objectScheduleFactory = objectScheduleFactory; 
            _routeSchemaFactory = routeSchemaFactory;
            _routeFactory = routeFactory;
            _autoDispatchDataSource = autoDispatchDataSource;
            _cache = cache;

            // Only the first Routes built on a given cache registers itself; later instances do
            // not replace it as the target of ClearRouteCache.
            if (_cache.ClearRouteCache == null)
            {
                _cache.ClearRouteCache = this;
            }
        }  
        #endregion

        #region private get route

        private List<Route> GetScheduledPickupRoutes(int OFF_Id, int COU_Id, string ZipCode, string City, string Street, string StreetNo)
        {
            // Cleaning comes before the key is built, so street numbers that differ only in
            // letters or punctuation share one cache entry and one query.
            StreetNo = CleanStreetNumber(StreetNo);

            var hash = System.HashCode.Combine(OFF_Id, COU_Id, ZipCode, City, Street, StreetNo);
             
            return _scheduledPickupRoutes.GetOrAdd(hash, _ =>
            {
                var scheduledPickupRoutesModel = _autoDispatchDataSource.GetScheduledPickupRoutesModel(OFF_Id, COU_Id, ZipCode, City, Street, StreetNo);
                return LoadRoutes(scheduledPickupRoutesModel);
            });
        }

        private List<Route> GetScheduledDeliveryRoutes(int OFF_Id, int COU_Id, string ZipCode, string City, string Street, string StreetNo)
        {
            StreetNo = CleanStreetNumber(StreetNo);

            var hash = System.HashCode.Combine(OFF_Id, COU_Id, ZipCode, City, Street, StreetNo);

            return _scheduledDeliveryRoutes.GetOrAdd(hash, _ =>
            {
                var scheduledDeliveryRoutesModel = _autoDispatchDataSource.GetScheduledDeliveryRoutesModel(OFF_Id, COU_Id, ZipCode, City, Street, StreetNo);
                return LoadRoutes(scheduledDeliveryRoutesModel);
            });
        }

        private List<Route> GetScheduledDirectRoutes(int OFF_Id, LocalDate date, int COU_Id_From, string ZipCode_From, string City_From, string Street_From, string StreetNo_From, int COU_Id_To, string ZipCode_To, string City_To, string Street_To, string StreetNo_To)
        {
            StreetNo_From = CleanStreetNumber(StreetNo_From);
            StreetNo_To = CleanStreetNumber(StreetNo_To);

            // HashCode.Combine takes at most eight values, so the eleven inputs go through the
            // list-based GetHashCode below.
            var hash = GetHashCode(
                [
                    OFF_Id,
                    COU_Id_From,
                    ZipCode_From,
                    City_From,
                    Street_From,
                    StreetNo_From,
                    COU_Id_To,
                    ZipCode_To,
                    City_To,
                    Street_To,
                    StreetNo_To
                ]);


            return _scheduledDirectRoutes.GetOrAdd(hash, _ =>
            {
                var scheduledDirectRoutesModel = _autoDispatchDataSource.GetScheduledDirectRoutesModel(OFF_Id, COU_Id_From, ZipCode_From, City_From, Street_From, StreetNo_From, COU_Id_To, ZipCode_To, City_To, Street_To, StreetNo_To);
                return LoadRoutes(scheduledDirectRoutesModel);
            });
        }

        private List<Route> GetScheduledLineHaulRoutes(int OFF_Id)
        {
            return _scheduledLineHaulRoutes.GetOrAdd(OFF_Id, _ =>
            {
                var scheduledLineHaulRoutesModel = _autoDispatchDataSource.GetScheduledLineHaulRoutesModel(OFF_Id);
                return LoadRoutes(scheduledLineHaulRoutesModel);
            });
        }

        /// <summary>
        /// Returns a new list, so callers can change it without touching the cached lists. The
        /// dated routes go in first as the cached instances themselves, and each scheduled route
        /// follows as its Clone().
        /// </summary>
        private static List<Route> MergeRoutes(List<Route> routes1, List<Route> scheduledRoutes)
        {
            var result = new List<Route>();
            if (routes1 != null)
            {
                result.AddRange(routes1);
            }
            if (scheduledRoutes != null)
            {
                foreach (var scheduledRoute in scheduledRoutes)
                {
                    result.Add(scheduledRoute.Clone());
                }
            }

            return result; 
        }

        public List<Route> GetPickupRoutes(int OFF_Id, int COU_Id, LocalDate ROU_Date, int instanceRouteDays, string ZipCode, string City, string Street, string StreetNo)
        {      
            StreetNo = CleanStreetNumber(StreetNo);

            var hash = System.HashCode.Combine(OFF_Id, NodaTimeExtensions.ToShortDateString(ROU_Date), COU_Id, ZipCode, City, Street, StreetNo);
            var routes = _pickupRoutes.GetOrAdd(hash, _ =>
            {
                var routesResult = _autoDispatchDataSource.GetPickupRoutesModel(OFF_Id, COU_Id, ROU_Date, instanceRouteDays, ZipCode, City, Street, StreetNo);
                return LoadRoutes(routesResult);
            });

            return MergeRoutes(routes, GetScheduledPickupRoutes(OFF_Id, COU_Id, ZipCode, City, Street, StreetNo));
        }

        public List<Route> GetDeliveryRoutes(int OFF_Id, int COU_Id, LocalDate ROU_Date, int instanceRouteDays, string ZipCode, string City, string Street, string StreetNo)
        {          
            StreetNo = CleanStreetNumber(StreetNo);
                       
            var hash = System.HashCode.Combine(OFF_Id, NodaTimeExtensions.ToShortDateString(ROU_Date), COU_Id, ZipCode, City, Street, StreetNo);
            var routes = _deliveryRoutes.GetOrAdd(hash, _ =>
            {
                var routesResult = _autoDispatchDataSource.GetDeliveryRoutesModel(OFF_Id, COU_Id, ROU_Date, instanceRouteDays, ZipCode, City, Street, StreetNo);
                return LoadRoutes(routesResult);
            });

            return MergeRoutes(routes, GetScheduledDeliveryRoutes(OFF_Id, COU_Id, ZipCode, City, Street, StreetNo));
        }

        public List<Route> GetDirectRoutes(int OFF_Id, LocalDate ROU_Date, int instanceRouteDays, int COU_Id_From, string ZipCode_From, string City_From, string Street_From, string StreetNo_From, int COU_Id_To, string ZipCode_To, string City_To, string Street_To, string StreetNo_To)
        {
            StreetNo_From = CleanStreetNumber(StreetNo_From);
            StreetNo_To = CleanStreetNumber(StreetNo_To);

            // The cleaned street numbers are part of this key, as the query below receives them.
            var hash = GetHashCode(
                [
                    OFF_Id,
                    NodaTimeExtensions.ToShortDateString(ROU_Date),
                    COU_Id_From,
                    ZipCode_From,
                    City_From,
                    Street_From,
                    StreetNo_From,
                    COU_Id_To,
                    ZipCode_To,
                    City_To,
                    Street_To,
                    StreetNo_To
                ]);

            var routes = _directRoutes.GetOrAdd(hash, _ =>
            {
                var routesResult = _autoDispatchDataSource.GetDirectRoutesModel(OFF_Id, ROU_Date, instanceRouteDays, COU_Id_From, ZipCode_From, City_From, Street_From, StreetNo_From, COU_Id_To, ZipCode_To, City_To, Street_To, StreetNo_To);
                return LoadRoutes(routesResult);
            });

            return MergeRoutes(routes, GetScheduledDirectRoutes(OFF_Id, ROU_Date, COU_Id_From, ZipCode_From, City_From, Street_From, StreetNo_From, COU_Id_To, ZipCode_To, City_To, Street_To, StreetNo_To));
        }

        /// <summary>
        /// Feeds each element to one System.HashCode in list order, so equal values in the same
        /// order give the same key within a process; value-type entries are boxed into the object
        /// list.
        /// </summary>
        private static int GetHashCode(params List<object> list)
        {
            var hc = new System.HashCode();

            foreach (var obj in list)
            {
                hc.Add(obj);
            }

            return hc.ToHashCode();
        }


        public List<Route> GetLineHaulRoutes(int OFF_Id, LocalDate ROU_Date, int instanceRouteDays)
        {
            // Keyed by office and date only, since this query takes no address.
            var routes = _lineHaulRoutes.GetOrAdd(System.HashCode.Combine(OFF_Id, NodaTimeExtensions.ToShortDateString(ROU_Date)), _ =>
            {
                var routesResult = _autoDispatchDataSource.GetLineHaulRoutesModel(OFF_Id, ROU_Date, instanceRouteDays);
                return LoadRoutes(routesResult);
            });

            // The merged list belongs to this call, but the dated Route objects in it are the
            // cached instances, so the linking below changes them for every other holder too.
            routes = MergeRoutes(routes, GetScheduledLineHaulRoutes(OFF_Id));

            lock (_connectRoutesLock)
            {
                ConnectRoutes(routes);
            }
            return routes;
        }

        public Route GetRoute(int OFF_Id, int ROU_Id)
        {
            // Caches the first route the query returns for this office and route id; every caller
            // gets that same Route instance, not a clone.
            return _idRoutes.GetOrAdd(System.HashCode.Combine(OFF_Id, ROU_Id), _ =>
            {
                var routesResult = _autoDispatchDataSource.GetRouteModel(OFF_Id, ROU_Id);
                var routes = LoadRoutes(routesResult);
                return routes[0];
            });
        }
        #endregion

        #region private functions

        /// <summary>
        /// Builds Route objects from one query result in four steps: it converts each model,
        /// attaches its object schedule, adds the ids of its route groups and appends its schemas.
        /// A missing or empty route list gives an empty list, which the callers still cache.
        /// </summary>
        private List<Route> LoadRoutes(RoutesResult res)
        {
            if (res.Routes == null || res.Routes.Count == 0)
            {
                return new List<Route>();
            }

            var routes = res.Routes.ConvertAll(_routeFactory.Create);
            // The batch schedule load below uses the office of the first route for every schedule
            // id in the list.
            var OFF_Id = routes[0].OFF_Id;

            var ROS_Ids = routes.Select(r => r.ROU_OSC_Id).Distinct().ToList();
            // Loads all needed object schedules in one call before the per-route GetSingle
            // lookups; the id list may contain 0, but only routes with a non-zero ROU_OSC_Id get a
            // Schedule.
            _cache.ObjectSchedules.EnsureDataLoaded(OFF_Id, ROS_Ids, null);

            foreach (var route in routes.Where(r => r.ROU_OSC_Id != 0))
            {
                route.Schedule = _objectScheduleFactory.Create(_cache.ObjectSchedules.GetSingle(route.OFF_Id, route.ROU_OSC_Id, true));
            }

            // Route group rows are matched to routes on the route id plus both hub ids, so a route
            // id with several hub legs gets only the groups of its own leg. A route in several
            // groups collects every ROG_Id, and a group row with no matching route is dropped.
            var linkRoutes = res.RouteGroups
                .Select(rg => (key: GetKey(rg.ROU_Id, rg.HUB_Id_From, rg.HUB_Id_To), rg.ROG_Id))
                .Join(routes,
                    rg => rg.key,
                    hub => GetKey(hub.ROU_Id, hub.HUB_Id_From, hub.HUB_Id_To),
                    (rg, hub) => (hub, rg.ROG_Id));

            foreach (var (route, rog_id) in linkRoutes)
            {
                route.RouteGroupIds.Add(rog_id);
            }

            if (res.Schemas == null || res.Schemas.Count == 0)
            {
                return routes;
            }

            // Schemas are grouped by AUD_ROU_Id and matched on the route id alone, so every Route
            // with that ROU_Id gets the same RouteSchema objects, whatever its hubs.
            var routeSchemas = res.Schemas.Select(_routeSchemaFactory.Create).GroupBy(s => s.AUD_ROU_Id, s => s).ToDictionary(s => s.Key, s => s.ToList());

            foreach (var route in routes.Where(r => routeSchemas.ContainsKey(r.ROU_Id)))
            {
                route.RouteSchemas.AddRange(routeSchemas[route.ROU_Id]);
            }

            return routes;
        }

        /// <summary>
        /// The dashes keep the parts apart: route 1 from hub 23 gives 1-23-x and route 12 from hub
        /// 3 gives 12-3-x, which would both read 123x without them.
        /// </summary>
        static string GetKey(int ROU_Id, int HUB_Id_From, int HUB_Id_To)
        {
            return ROU_Id.ToString() + "-" + HUB_Id_From.ToString() + "-" + HUB_Id_To.ToString();
        }

        /// <summary>
        /// Links each route to the routes that start where it ends, matching HUB_Id_To to
        /// HUB_Id_From. Example: A from hub 1 to 2, B from 2 to 3 and C from 2 to 5 give
        /// A.NextRoutes = [B, C], while B and C get none. Returns false only for a null list.
        /// </summary>
        private static bool ConnectRoutes(List<Route> routes)
        {
            if (routes == null)
            {
                return false;
            }

            // först clear next routes
            foreach (Route route in routes)
            {
                // Cached routes pass through here on every GetLineHaulRoutes call, and without
                // this step each call would append the same links again.
                route.NextRoutes.Clear();
            }

            Dictionary<int, List<Route>> routesByFromHubNumber = new Dictionary<int, List<Route>>();
            foreach (Route route in routes)
            {
                // Hub 0 is left out of the index, so a route whose HUB_Id_To is 0 gets no next
                // routes, and a route whose HUB_Id_From is 0 is never a next route.
                if (route.HUB_Id_From != 0)
                {
                    if (!routesByFromHubNumber.TryGetValue(route.HUB_Id_From, out List<Route> r))
                    {
                        r = new List<Route>();
                        routesByFromHubNumber[route.HUB_Id_From] = r;
                    }
                    r.Add(route);
                }
            }

            foreach (Route route in routes)
            {
                if (routesByFromHubNumber.TryGetValue(route.HUB_Id_To, out List<Route> routesWith))
                {
                    Route fromRoute = route;
                    foreach (Route toRoute in routesWith)
                    {
                        // The reference check keeps a route from hub 2 to hub 2 out of its own
                        // NextRoutes, while two distinct routes with those same hubs still link to
                        // each other.
                        if (toRoute != fromRoute)   // ska aldrig vara samma route
                        {
                            fromRoute.NextRoutes.Add(toRoute);
                        }
                    }
                }
            }

            return true;
        }

        private static string CleanStreetNumber(string StreetNo)
        {
            // Keeps only the digits, so 12B becomes 12 and 4-6 becomes 46.
            return new string(StreetNo.Where(char.IsDigit).ToArray());
        }

        /// <summary>
        /// Drops every cached route list and single route, so the next call to each getter queries
        /// the data source again; Route objects already returned to callers are left as they are.
        /// </summary>
        public void ClearCache()
        {
            _idRoutes.Clear();
            _pickupRoutes.Clear();
            _deliveryRoutes.Clear();
            _lineHaulRoutes.Clear();
            _directRoutes.Clear();
            _scheduledPickupRoutes.Clear();
            _scheduledDeliveryRoutes.Clear();
            _scheduledLineHaulRoutes.Clear();
            _scheduledDirectRoutes.Clear();
        }

        #endregion private functions
    }
}
