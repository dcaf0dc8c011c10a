/*
 * Turns shipments, vehicles and routing parameters into a tour-planning request for the XTour
 * service, and turns the planned trips and tour reports back into values on the shipments and
 * vehicles. The build methods share a running location id: they number vehicle start and stop
 * locations and customer sites, merge them into one location map, and build orders and a fleet
 * that refer to those ids. A distance mode is chosen either as direct distance, as a named matrix,
 * or as a matrix created through the XDima service, which may use a high performance routing
 * network. Network ids come from a static label-to-id cache filled from the XData service. The
 * result methods copy times, distances and sort order from the service's trips and events onto
 * shipment coordinates.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Cyritia.Main.GisProvider.Data;
using Cyritia.Main.GisProvider.Provider.MapNGuide.API;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide
{
    public partial class XTour2Base
    {
        /// <summary>
        /// Used to log failed service calls and exceptions that are caught in this class.
        /// </summary>
        protected readonly ICyritiaLogger _cyritiaLogger;
        /// <summary>
        /// Prefix of the equipment tag that ties a shipment to one vehicle; a vehicle with id 42
        /// carries "VHC_ID42", and a locked shipment of resource 42 requires the same tag.
        /// </summary>
        const string vehicleIdEquipmentStringTag = "VHC_ID";
        /// <summary>
        /// Must be assigned before any request is sent, because SendRequest calls it directly.
        /// </summary>
        public IRequestSender RequestSender;
        /// <summary>
        /// Maps network labels to network ids. The field is static, so every instance reads and
        /// clears the same cache.
        /// </summary>
        private static ConcurrentDictionary<string, string> HPR_Lookup;

        /// <summary>
        /// Appended to "Cyritia_" and written into the UserLogs of every RequestBase that
        /// ConvertToHTTPContent serializes.
        /// </summary>
        protected string OFF_Guid { get; set; }

        public XTour2Base(ICyritiaLogger cyritiaLogger)
        {
            _cyritiaLogger = cyritiaLogger;
            // The cache is static, so each new instance replaces the cache of all instances, and
            // the next lookup fetches the list of networks again.
            HPR_Lookup = new ConcurrentDictionary<string, string>();
        }

        /// <summary>
        /// Callers in this class read Item1 as the parsed response, or null on failure, and Item2
        /// as the error text they log.
        /// </summary>
        protected async Task<Tuple<R, string>> SendRequest<R>(string service, string operation, HttpContent param)
        {
            return await RequestSender.SendRequest<R>(service, operation, param).ConfigureAwait(false);
        }

        /// <summary>
        /// Serializes a request into a UTF-8 JSON body. TypeNameHandling.Auto writes a $type for
        /// members whose runtime type differs from the declared type, such as OnRoadRouteLocation
        /// under RouteLocation. DefaultValueHandling.Ignore drops zero, false and null values,
        /// except on properties marked Include, such as serviceTimePerStop on Site. Dates are
        /// written to millisecond precision, followed by a literal Z.
        /// </summary>
        protected StringContent ConvertToHTTPContent(object requestObject)
        {
            var jsonSerializerSettings = new JsonSerializerSettings
            {
                TypeNameHandling = TypeNameHandling.Auto,
                NullValueHandling = NullValueHandling.Ignore,
                DefaultValueHandling = DefaultValueHandling.Ignore,
                Converters = new List<JsonConverter>() { new StringEnumConverter() },
                TypeNameAssemblyFormatHandling = TypeNameAssemblyFormatHandling.Simple,
                DateFormatString = "yyyy-MM-ddTHH:mm:ss.fffZ",
            };

            // Changes the caller's object: its UserLogs is replaced before serialization.
            if (requestObject is RequestBase requestBase)
                requestBase.UserLogs = new List<string> { "Cyritia_" + OFF_Guid };
            var json = JsonConvert.SerializeObject(requestObject, Formatting.Indented, jsonSerializerSettings);
            // These replacements shorten each $type to the bare nested type name. For example,
            // "Cyritia.Main.GisProvider.Provider.MapNGuide.XTour2Base+OnRoadRouteLocation,
            // Cyritia.Main.GisProvider" becomes "OnRoadRouteLocation".
            json = json.Replace("Cyritia.Main.GisProvider.Provider.MapNGuide.XTour2+", "");
            json = json.Replace("Cyritia.Main.GisProvider.Provider.MapNGuide.XTour2Base+", "");
            json = json.Replace("Cyritia.Main.GisProvider.Provider.MapNGuide.API.", "");
            json = json.Replace(", Cyritia.Main.GisProvider", "");
            return new StringContent(json, Encoding.UTF8, "application/json");
        }

        /// <summary>
        /// Returns null for null input, so the quantities are left out of the serialized request.
        /// </summary>
        protected static List<double> ConvertIntListToDouble(int[] capacities)
        {
            if (capacities == null)
                return null;
            // Integer division comes first, so fractions are dropped before the cap is applied.
            // For example, 12345 becomes 123 and then 123.0, and any input from 100000100 upward
            // is capped at 1000000.
            return Array.ConvertAll(capacities, x => (double)Math.Min(1000000, x / 100)).ToList();
        }

        /// <summary>
        /// Returns the latest end among the first opening intervals of the sites, but never earlier
        /// than calculationDate. Sites without intervals and non-StartEndInterval entries are
        /// skipped.
        /// </summary>
        protected static DateTime GetLastOpeningInterval(DateTime calculationDate, Dictionary<ShipmentCoordinate, CustomerSite> orderLocations)
        {
            DateTime lastDateTime = calculationDate;
            foreach (CustomerSite site in orderLocations.Values)
            {
                if (site.openingIntervals?.Length > 0)
                {
                    switch (site.openingIntervals[0])
                    {
                        case StartEndInterval interval:
                            // When End is null the comparison is false, so Value is only read when
                            // End has a value.
                            if (interval.End > lastDateTime)
                                lastDateTime = interval.End.Value;
                            break;
                    }
                }
            }
            return lastDateTime;
        }

        /// <summary>
        /// The result becomes the planning horizon of the request built in CreateRequest.
        /// </summary>
        protected static StartEndInterval GetPlanningHorizon(DateTime calculationDate, DateTime lastDateTime, RoutingParameters parameters)
        {

            // Sites built with ignored time constraints may have no window at all, so a fixed
            // horizon of 14 days from calculationDate is used instead of the last opening time.
            if (parameters.IgnoreTimeConstraints)
            {
                return new StartEndInterval { Start = calculationDate, End = calculationDate.AddDays(14) };
            }

            return new StartEndInterval { Start = calculationDate, End = lastDateTime };
        }

        /// <summary>
        /// Removes pickup-delivery orders whose pickup and delivery resolved to the same location
        /// id. That happens when deduplication in CreateLocationAndAddToList maps both coordinates
        /// onto one site.
        /// </summary>
        protected static void RemoveOrdersWithSamePosition(List<Order> orders)
        {
            var toRemove = new List<Order>();
            // Matches are collected first and removed afterwards, because removing items from a
            // List while it is being enumerated throws.
            foreach (var order in orders)
            {
                if (order is PickupDeliveryOrder pdOrder)
                {
                    if (pdOrder.PickupLocationId == pdOrder.DeliveryLocationId)
                        toRemove.Add(pdOrder);
                }
            }
            foreach (var remOrder in toRemove)
            {
                orders.Remove(remOrder);
            }
        }

        /// <summary>
        /// Adds each shipment already assigned to a vehicle to the list, unless a shipment with the
        /// same Id is already there. Each check is a linear scan, so the cost grows with both list
        /// sizes.
        /// </summary>
        protected static void AddAlreadyAssignedShipments(List<Data.Vehicle> vehicles, List<ShipmentCoordinates> shipments)
        {
            bool anyAlreadyAssigned = vehicles.Any(aas => aas?.AlreadyAssignedShipments?.Count > 0);
            // This early return skips the loop below when no vehicle has any. Vehicles with a null
            // AlreadyAssignedShipments list are skipped in the loop.
            if (!anyAlreadyAssigned) return;
            foreach (var vhc in vehicles)
            {
                if (vhc?.AlreadyAssignedShipments == null) continue;
                foreach (var shi in vhc.AlreadyAssignedShipments)
                {
                    // Matching is by Id, so a shipment given both in the input and as already
                    // assigned appears only once.
                    if (!shipments.Any(s => s.Id == shi.Id))
                    {
                        shipments.Add(shi);
                    }
                }
            }
        }

        /// <summary>
        /// Builds one customer site per delivery coordinate, plus one per pickup coordinate for
        /// shipments not yet picked up. locationId continues from the vehicle locations and is
        /// advanced only for sites that are newly kept.
        /// </summary>
        protected static Dictionary<ShipmentCoordinate, CustomerSite> CreateOrderLocations(List<ShipmentCoordinates> shipments, ref int locationId, RoutingParameters parameters)
        {
            var orderLocations = new Dictionary<ShipmentCoordinate, CustomerSite>();
            var hashes = new HashSet<int>();
            foreach (var shi in shipments)
            {
                // The delivery site is always created. A picked-up shipment needs no pickup site,
                // because CreateOrders turns it into a VisitOrder.
                locationId = CreateLocationAndAddToList(locationId, orderLocations, hashes, shi.To, parameters);
                if (!shi.IsPickedUp)
                {
                    locationId = CreateLocationAndAddToList(locationId, orderLocations, hashes, shi.From, parameters);
                }
            }

            // This must run after all sites exist, because it counts matching coordinates across
            // the whole map.
            SetCustomerIdsOnEqualLocations(orderLocations);

            return orderLocations;
        }

        /// <summary>
        /// Builds one vehicle and one driver per input vehicle, at the same index and with the same
        /// id. Start and stop ids are passed only for vehicles that have an entry in the location
        /// maps.
        /// </summary>
        protected static Fleet CreateFleet(List<Data.Vehicle> vehicles, Dictionary<int, Location> vehicleStartLocations, Dictionary<int, Location> vehicleStopLocations)
        {

            var vhcList = new List<XTour2Base.Vehicle>();
            var driverList = new List<Driver>();

            foreach (var vhc in vehicles)
            {
                //start and stop location is only set, when it's forced
                string startLocationId = vehicleStartLocations.TryGetValue(vhc.Id, out var startLocation) ? startLocation.id : null;
                // A missing entry gives null, which is left out of the JSON, so the vehicle has no
                // fixed end location.
                string stopLocationId = vehicleStopLocations.TryGetValue(vhc.Id, out var stopLocation) ? stopLocation.id : null;
                XTour2Base.Vehicle xTourVehicle = CreateVehicle(vhc, startLocationId, stopLocationId);
                Driver driver = CreateDriver(vhc);
                vhcList.Add(xTourVehicle);
                driverList.Add(driver);
            }

            var fleet = new Fleet { vehicles = vhcList.ToArray(), drivers = driverList.ToArray() };
            return fleet;
        }

        protected static Vehicle CreateVehicle(Data.Vehicle vhc, string startLocationId, string endLocationId)
        {
            // A factor of 0 is treated as 1, so an unset factor does not scale order service times
            // to zero.
            double serviceTimeFactor = (double)vhc.ServiceTimeFactor;
            if (serviceTimeFactor == 0)
                serviceTimeFactor = 1;

            // The vehicle id string is used as the single instance id and, through
            // GetVehicleEquipment, as the VHC_ID tag. This ties the vehicle to locked shipments.
            return new Vehicle
            {
                ids = new[] { vhc.Id.ToString() },
                serviceTimeFactorForOrders = serviceTimeFactor,
                startLocationId = startLocationId,
                endLocationId = endLocationId,
                maximumQuantityScenarios = GetVehicleQuantities(vhc),
                equipment = GetVehicleEquipment(vhc),
                tourStartInterval = GetVehicleInterval(vhc)
            };
        }


        /// <summary>
        /// Driver and vehicle share the vehicle id. The operating intervals are empty when
        /// GetVehicleInterval gives no interval.
        /// </summary>
        protected static Driver CreateDriver(Data.Vehicle vhc)
        {
            return new Driver
            {
                Id = vhc.Id.ToString(),
                VehicleId = vhc.Id.ToString(),
                OperatingIntervals = GetVehicleOperatingIntervals(vhc)
            };
        }

        /// <summary>
        /// Returns null unless at least one capacity is positive, so vehicles with all-zero or
        /// missing capacities are sent with no quantity limit.
        /// </summary>
        private static MaximumQuantityScenario[] GetVehicleQuantities(Data.Vehicle vhc)
        {
            MaximumQuantityScenario[] capacity = null;
            if (vhc.Capacities != null && vhc.Capacities.Any(c => c > 0))
                capacity = new[] { new MaximumQuantityScenario { quantities = ConvertIntListToDouble(vhc.Capacities) } };
            return capacity;
        }

        /// <summary>
        /// Creates start locations only for vehicles that have a forced start, or a usable current
        /// position. The running id advances only when a location is created, so ids stay
        /// consecutive; for example, ids 1 and 2 for two such vehicles out of three.
        /// </summary>
        protected static Dictionary<int, Location> CreateVehicleStartLocations(List<Data.Vehicle> vehicles, ref int locationId, RoutingParameters parameters)
        {
            var vehicleStartLocations = new Dictionary<int, Location>();
            foreach (var vhc in vehicles)
            {
                var vhcLocation = CreateVehicleStartLocation(vhc, locationId, parameters);
                if (vhcLocation != null)
                {
                    vehicleStartLocations.Add(vhc.Id, vhcLocation);
                    locationId++;
                }
            }
            return vehicleStartLocations;
        }

        /// <summary>
        /// A forced start location wins over the current position. The current position is used
        /// only when CalculateDrivingTimeFromCurrentPosition is set.
        /// </summary>
        protected static VehicleLocation CreateVehicleStartLocation(Data.Vehicle vhc, int locationId, RoutingParameters parameters)
        {
            // Locations that are null or empty give no start location, so the planner chooses the
            // start freely.
            if (vhc.ForcedStartLocation != null && !vhc.ForcedStartLocation.Value.IsEmpty)
            {
                return CreateVehicleLocation(locationId, vhc.ForcedStartLocation.Value);
            }
            if (parameters.CalculateDrivingTimeFromCurrentPosition && vhc.CurrentLocation != null && !vhc.CurrentLocation.Value.IsEmpty)
            {
                return CreateVehicleLocation(locationId, vhc.CurrentLocation.Value);
            }
            return null;
        }

        private static VehicleLocation CreateVehicleLocation(int locationId, Cyritia.Main.GisProvider.Data.SimpleCoordinate simpleLocation)
        {
            return new VehicleLocation
            {
                id = locationId.ToString(),
                routeLocation = new OnRoadRouteLocation
                {
                    coordinate = new Coordinate
                    {
                        x = (double)simpleLocation.Longitude,
                        y = (double)simpleLocation.Latitude
                    }
                }
            };
        }

        /// <summary>
        /// Like CreateVehicleStartLocations, but only forced stop locations are used, and they
        /// continue the same id sequence.
        /// </summary>
        protected static Dictionary<int, Location> CreateVehicleStopLocations(List<Data.Vehicle> vehicles, ref int locationId)
        {
            var vehicleStopLocations = new Dictionary<int, Location>();
            foreach (var vhc in vehicles)
            {
                var vhcLocation = CreateVehicleStopLocation(vhc, locationId);
                if (vhcLocation != null)
                {
                    vehicleStopLocations.Add(vhc.Id, vhcLocation);
                    locationId++;
                }
            }
            return vehicleStopLocations;
        }

        protected static VehicleLocation CreateVehicleStopLocation(Data.Vehicle vhc, int locationId)
        {
            if (vhc.ForcedStopLocation != null && !vhc.ForcedStopLocation.Value.IsEmpty)
            {
                return CreateVehicleLocation(locationId, vhc.ForcedStopLocation.Value);
            }
            return null;
        }

        /// <summary>
        /// A locked shipment with a positive resource id requires that vehicle's VHC_ID tag. This
        /// restricts it to that one vehicle, and any required equipment it lists is not passed on.
        /// Otherwise its own equipment list is used, or null when it has none.
        /// </summary>
        protected static List<string> GetRequiredVehicleEquipment(ShipmentCoordinates shipment)
        {
            if (shipment.ResourceId > 0 && shipment.IsLocked)
            {
                var res = new List<string> { vehicleIdEquipmentStringTag + shipment.ResourceId.ToString() };

                return res;
            }
            else if (shipment.RequiredVehicleEquipment?.Length > 0)
            {
                return shipment.RequiredVehicleEquipment.ToList();
            }
            else
                return null;
        }

        /// <summary>
        /// Every vehicle gets its own VHC_ID tag after any listed equipment. For example, equipment
        /// ["cool"] on vehicle 7 gives ["cool", "VHC_ID7"].
        /// </summary>
        protected static string[] GetVehicleEquipment(Data.Vehicle vhc)
        {
            if (vhc.Equipment != null)
            {
                var res = new List<string>(vhc.Equipment);
                res.Add(vehicleIdEquipmentStringTag + vhc.Id.ToString());
                return res.ToArray();
            }
            else
                return new[] { vehicleIdEquipmentStringTag + vhc.Id.ToString() };
        }

        /// <summary>
        /// Returns null for vehicles with infinite hours, or with either bound missing, so they get
        /// no tour start limit.
        /// </summary>
        protected static StartEndInterval GetVehicleInterval(Data.Vehicle vhc)
        {
            if (vhc.InfiniteOperatingHours == true)
                return null;
            if (vhc.OperatingHoursFrom != null && vhc.OperatingHoursTo != null)
            {
                return new StartEndInterval { Start = vhc.OperatingHoursFrom.Value, End = vhc.OperatingHoursTo.Value };
            }
            return null;
        }

        /// <summary>
        /// Wraps the vehicle interval into the list the driver needs; the list is empty, not null,
        /// when there is no interval.
        /// </summary>
        protected static List<Interval> GetVehicleOperatingIntervals(Data.Vehicle vhc)
        {
            var interval = GetVehicleInterval(vhc);
            if (interval == null) return new List<Interval>();
            else return new List<Interval> { interval };
        }

        /// <summary>
        /// Computes the delivery and pickup service times for one shipment, in seconds. With
        /// calculated service times, the first stop at an address costs its first-stop time, and
        /// each other shipment at that address adds its additional-stop time. Otherwise both times
        /// are the fixed ServiceTimeInSeconds.
        /// </summary>
        protected static void CalculateServiceTime(RoutingParameters parameters, ShipmentCoordinates shipment, List<ShipmentCoordinates> shipments, out int deliveryServiceTime, out int pickupServiceTime)
        {
            if (parameters.UseCalculatedServiceTimes)
            {
                int shipmentsWithSameAddressCount; //deliveryAddress shipments with same address compared to shi
                int pickupAddressesWithSameAddressCounts;   //Pickup shipments with same address compared to shi

                // In ManualCalculateEta mode the counts come from
                // CalculateNeighbouringAdressesWithSameAdresses, which counts only consecutive
                // shipments at the same address, not all shipments in the list.
                if(parameters.RoutingMode == RoutingParameters.RoutingModes.ManualCalculateEta)   //in Neighbouring shipments ist schon die anzahl gecached
                {
                    shipmentsWithSameAddressCount = shipment.To.NeighbouringShipmentsWithSameAdress;
                    pickupAddressesWithSameAddressCounts = shipment.From.NeighbouringShipmentsWithSameAdress;
                }
                else
                {
                    // The count includes the shipment itself, so it is at least 1 here.
                    shipmentsWithSameAddressCount = shipments.Count(o => o.To.Id == shipment.To.Id);
                    pickupAddressesWithSameAddressCounts = shipments.Count(o => o.From.Id == shipment.From.Id);
                }
                //-1 because it sholdn't count the currently calculated Shipment
                deliveryServiceTime = (shipment.To.CalculatedServiceTimeFirstStopInSeconds ?? 0) + ((shipmentsWithSameAddressCount - 1) * (shipment.To.CalculatedServiceTimeAdditionalStopsInSeconds ?? 0));
                // Worked example for both times: a first-stop time of 300, an additional-stop time
                // of 60 and three shipments to the same address give 300 + 2 × 60 = 420. A missing
                // time counts as 0.
                pickupServiceTime = (shipment.From.CalculatedServiceTimeFirstStopInSeconds ?? 0) + ((pickupAddressesWithSameAddressCounts - 1) * (shipment.From.CalculatedServiceTimeAdditionalStopsInSeconds ?? 0));
            }
            else
            {
                deliveryServiceTime = parameters.ServiceTimeInSeconds;
                pickupServiceTime = parameters.ServiceTimeInSeconds;
            }
        }

        /// <summary>
        /// Merges all locations into one map keyed by location id, for the distance matrix and the
        /// plan request. Vehicle location ids must be distinct, because Add throws on a duplicate
        /// key.
        /// </summary>
        protected static Dictionary<string, Location> CombineLocations(Dictionary<int, Location> vehicleStartLocations, Dictionary<int, Location> vehicleStopLocations, Dictionary<ShipmentCoordinate, CustomerSite> orderLocations)
        {
            var locations = new Dictionary<string, Location>();
            foreach (var vhcLocation in vehicleStartLocations.Values)
            {
                locations.Add(vhcLocation.id, vhcLocation);
            }
            foreach (var vhcLocation in vehicleStopLocations.Values)
            {
                locations.Add(vhcLocation.id, vhcLocation);
            }
            foreach (var orderLoc in orderLocations.Values)
            {
                // Deduplicated coordinates share one CustomerSite object and id, so repeated
                // values are skipped here and each site is sent once.
                if (!locations.ContainsKey(orderLoc.id))
                    locations.Add(orderLoc.id, orderLoc);
            }
            return locations;
        }

        /// <summary>
        /// Creates a site for one coordinate, records it under that coordinate, and returns the
        /// next free location id.
        /// </summary>
        private static int CreateLocationAndAddToList(int locationId, Dictionary<ShipmentCoordinate, CustomerSite> orderLocations, HashSet<int> hashes, ShipmentCoordinate shiCoord, RoutingParameters parameters)
        {
            var customerSite = CreateCustomerSite(locationId, shiCoord, parameters);
            // ManualCalculateEta keeps one site per coordinate without deduplication, so each stop
            // keeps its own location.
            if (parameters.RoutingMode == RoutingParameters.RoutingModes.ManualCalculateEta)
            {
                orderLocations.Add(shiCoord, customerSite);
                locationId++;
            }
            else
            {
                // GetHashCode also sets customerSite.hash from the window, coordinate and service
                // time. Sites that match reuse the first site's object and id, and locationId is
                // not advanced.
                if (hashes.Add(customerSite.GetHashCode()))
                {    //Add site if it's not already in the hashes, otherwise assign with already existing customerSite
                    orderLocations.Add(shiCoord, customerSite);
                    locationId++;
                }
                else
                {
                    // The match is found by comparing the hash strings set during the GetHashCode
                    // calls.
                    var existingSite = orderLocations.Values.FirstOrDefault(site => site.hash == customerSite.hash);
                    orderLocations.Add(shiCoord, existingSite);
                }
            }
            return locationId;
        }

        /// <summary>
        /// Builds an on-road customer site at the coordinate, with longitude as x and latitude as
        /// y. Its opening window depends on how time constraints are ignored.
        /// </summary>
        private static CustomerSite CreateCustomerSite(int locationId, ShipmentCoordinate shipment, RoutingParameters parameters)
        {
            // With time constraints ignored, OnlyIgnoreLatestTimes keeps the earliest time and
            // moves the latest time one year later. Without it, the site gets no window. Otherwise
            // the exact window is used. The branches that build a window need both times to have
            // values.
            Interval[] CreateIntervals(ShipmentCoordinate shipmentCoordinate, RoutingParameters parameters)
            {
                if (parameters.IgnoreTimeConstraints)
                {
                    if (parameters.OnlyIgnoreLatestTimes)
                        return new[] { new StartEndInterval { Start = shipmentCoordinate.EarliestTime.Value, End = shipmentCoordinate.LatestTime.Value.AddYears(1) } };
                    else
                        return null;
                }
                else
                {
                    return new[] { new StartEndInterval { Start = shipmentCoordinate.EarliestTime.Value, End = shipmentCoordinate.LatestTime.Value } }; ;
                }
            }

            //Can happen with "Ignore Time Constraints, if we don't want to ignore them we wouldn't send the missing latestTime to the XTour2 API at all ("null" latestTime)
            if (shipment.LatestTime < shipment.EarliestTime)
            {
                // This changes the caller's coordinate, raising LatestTime to EarliestTime so the
                // window is never reversed.
                shipment.LatestTime = shipment.EarliestTime;
            }

            // Service time is not set here; CreateOrders raises it later. This means the dedup key
            // built during creation sees a service time of 0.
            return new CustomerSite
            {
                id = locationId.ToString(),
                routeLocation = new OnRoadRouteLocation
                {
                    coordinate = new Coordinate
                    {
                        x = (double)shipment.Coordinate.Longitude,
                        y = (double)shipment.Coordinate.Latitude
                    }
                },
                tripSectionNumber = shipment.TripSectionNumber ?? 0,
                neighbouringSequenceId = shipment.NeighbouringShipmentsSequenceId,
                openingIntervals = CreateIntervals(shipment, parameters)
            };
        }

        /// <summary>
        /// Gives a shared customerId to sites that have the same coordinates and the same neighbour
        /// sequence id, when more than one map entry has them. Numbers start at 1 for each new
        /// coordinate. Sites with only one match keep a null customerId, which NormalizeServiceTime
        /// then skips.
        /// </summary>
        private static void SetCustomerIdsOnEqualLocations(Dictionary<ShipmentCoordinate, CustomerSite> orderLocations)
        {
            var comp = new RouteLocationComparer();
            var locationIds = new Dictionary<RouteLocation, int>(comp);

            int currentCustomerNr = 1;
            foreach (var site in orderLocations.Values)
            {
                // Entries are counted, not distinct sites, so one deduplicated site reached from
                // two coordinates counts as 2. The scan over all entries makes this quadratic in
                // the number of coordinates.
                var count = orderLocations.Count(x => comp.Equals(x.Value.routeLocation, site.routeLocation) && x.Value.neighbouringSequenceId == site.neighbouringSequenceId);
                if (count > 1)
                {
                    // The lookup is keyed by coordinate alone. For example, three entries at one
                    // point get "1", and the next point with repeats gets "2", whatever their
                    // sequence ids.
                    if (locationIds.TryGetValue(site.routeLocation, out var customerIdNr))
                    {
                        site.customerId = customerIdNr.ToString();
                    }
                    else
                    {
                        locationIds[site.routeLocation] = currentCustomerNr;
                        site.customerId = currentCustomerNr.ToString();
                        ++currentCustomerNr;
                    }
                }
            }
        }

        /// <summary>
        /// Creates one order per shipment, and raises each site's serviceTimePerStop to the largest
        /// service time of the shipments that use it. Orders whose pickup and delivery share a site
        /// are removed at the end.
        /// </summary>
        protected static List<Order> CreateOrders(List<ShipmentCoordinates> shipments, Dictionary<ShipmentCoordinate, CustomerSite> orderLocations, RoutingParameters parameters)
        {
            var orders = new List<Order>();
            foreach (var shi in shipments)
            {
                CalculateServiceTime(parameters, shi, shipments, out int serviceTime, out int pickupServiceTime);

                // A picked-up shipment only needs its delivery, so it becomes a VisitOrder at the
                // delivery site.
                if (shi.IsPickedUp)
                {
                    var deliveryLocation = orderLocations[shi.To];
                    // Sites can be shared by several shipments, so the maximum is kept rather than
                    // the last value. For example, times of 120 and 300 leave 300.
                    deliveryLocation.serviceTimePerStop = Math.Max(deliveryLocation.serviceTimePerStop, serviceTime);
                    var order = new VisitOrder
                    {
                        Id = shi.Id.ToString(),
                        LocationId = deliveryLocation.id,
                        RequiredVehicleEquipment = GetRequiredVehicleEquipment(shi)
                    };
                    orders.Add(order);
                }
                else
                {
                    var pickupLocation = orderLocations[shi.From];
                    var deliveryLocation = orderLocations[shi.To];
                    pickupLocation.serviceTimePerStop = Math.Max(pickupLocation.serviceTimePerStop, pickupServiceTime);
                    deliveryLocation.serviceTimePerStop = Math.Max(deliveryLocation.serviceTimePerStop, serviceTime);
                    // Quantities are sent only when IsVehicleDevice is set; otherwise the order
                    // has no load, and vehicle capacities do not limit it.
                    var order = new PickupDeliveryOrder
                    {
                        Id = shi.Id.ToString(),
                        PickupLocationId = pickupLocation.id,
                        DeliveryLocationId = deliveryLocation.id,
                        RequiredVehicleEquipment = GetRequiredVehicleEquipment(shi),
                        Quantities = parameters.IsVehicleDevice ? ConvertIntListToDouble(shi.Quantities) : null
                    };
                    orders.Add(order);
                }
            }

            // This must come after the site lookups above, because the match is done on the
            // resolved location ids.
            RemoveOrdersWithSamePosition(orders);

            return orders;
        }

        /// <summary>
        /// Splits the list into runs of consecutive coordinates with the same Id. Each member of a
        /// run gets the run's length and a sequence id, and sequenceIndex continues across calls.
        /// For example, ids [A, A, B, A] starting at 5 give A, A → count 2 and seq 5; B → count 1
        /// and seq 6; A → count 1 and seq 7. sequenceIndex becomes 8, and an empty list leaves it
        /// unchanged.
        /// </summary>
        public static void CalculateNeighbouringAdressesWithSameAdresses(List<ShipmentCoordinate> addresses, ref int sequenceIndex)
        {
            int index = 0;
            int startIndex = sequenceIndex;
            while (index < addresses.Count)
            {
                //first entry is the starting point of the indexes
                int numberofneighbours = 0;

                //not just every single neightbour is changed, because the numberofneighbours has to be changed too
                //counts neighbours and groups them
                List<ShipmentCoordinate> neighbours = new List<ShipmentCoordinate>();
                // The first step compares an element with itself, so each run holds at least one
                // element and the outer loop always advances.
                for (int i = index; i < addresses.Count; i++)
                {
                    if (addresses[index].Id == addresses[i].Id)
                        neighbours.Add(addresses[i]);
                    else
                        break;
                    numberofneighbours++;
                }

                //we have detected all neightbours and can save the relevant information 
                neighbours.ForEach(s => s.NeighbouringShipmentsWithSameAdress = numberofneighbours);
                // Sequence ids tell apart non-adjacent visits to the same address, which
                // SetCustomerIdsOnEqualLocations treats as different customers.
                neighbours.ForEach(s => s.NeighbouringShipmentsSequenceId = startIndex);
                startIndex++;
                //after assigning all values the index is set to the next group of neightbors
                index += numberofneighbours;
            }
            sequenceIndex = startIndex;
        }

        /// <summary>
        /// Gives every site that shares a customerId the highest service time in that group. Sites
        /// without a customerId are left unchanged.
        /// </summary>
        protected static void NormalizeServiceTime(List<CustomerSite> sites)
        {
            var customerDict = new Dictionary<string, double>();
            var sitesWithCustomer = sites.Where(site => !string.IsNullOrEmpty(site.customerId));

            // First pass: the maximum per customer. For example, sites with 120 and 300 for
            // customer "1" give 300.
            foreach (var site in sitesWithCustomer)
            {
                if (customerDict.TryGetValue(site.customerId, out var value))
                {
                    if (value < site.serviceTimePerStop)
                        customerDict[site.customerId] = site.serviceTimePerStop;
                }
                else
                {
                    customerDict[site.customerId] = site.serviceTimePerStop;
                }
            }

            // Second pass: the maximum is written back. The Where query is evaluated again here,
            // and it gives the same sites.
            foreach (var site in sitesWithCustomer)
            {
                if (customerDict.TryGetValue(site.customerId, out var maxServTime))
                {
                    site.serviceTimePerStop = maxServTime;   //alle sites haben nur den höchsten Wert
                }
            }
        }

        /// <summary>
        /// Creates a distance matrix from the locations of allLocations and returns the response.
        /// If a high performance routing matrix cannot be created, the network cache is rebuilt and the request is repeated once.
        /// </summary>
        protected DistanceMatrixResponse CreateDistanceMatrix(Dictionary<string, Location> allLocations, Data.Vehicle vhc, DateTime calculationDate, RoutingParameters parameters, bool retry = false)
        {
            // Only start locations are set. Route locations are deduplicated with
            // RouteLocationComparer, so sites shared by several ids appear once. Destination
            // locations stay null and are left out of the JSON.
            var createDistanceMatrixRequest = new CreateDistanceMatrixRequest
            {
                startLocations = allLocations.Values.Select(l => l.routeLocation).Distinct(new RouteLocationComparer()).ToArray()
            };

            // The profile is read directly from the vehicle, because SetProfileOnRequest only runs
            // in the conventional branch below.
            var hprId = GetHighPerformanceRoutingNetworkId(vhc?.VehicleDimensions?.VehicleProfile ?? ""); //VehicleProfile ist noch nicht gesetzt im SetProfileOnRequest
            // A high performance network is used when one exists for the profile and the truck
            // attribute layer is off, or when ForceHPR is set. In all other cases a conventional
            // matrix is built with the full vehicle profile.
            if ((!string.IsNullOrEmpty(hprId) && !parameters.UseTruckAttributesMapLayer) || parameters.ForceHPR)  //use HPR network
            {
                createDistanceMatrixRequest.distanceMatrixOptions = new DistanceMatrixOptions
                {
                    routingType = RoutingType.HIGH_PERFORMANCE_ROUTING,
                    highPerformanceRoutingNetworkId = hprId
                };
            }
            else //use conventional distance matrix
            {
                // Only conventional matrices carry the vehicle profile, feature layers and course
                // settings.
                SetProfileOnRequest(createDistanceMatrixRequest, vhc, parameters);

                createDistanceMatrixRequest.distanceMatrixOptions = new DistanceMatrixOptions
                {
                    routingType = RoutingType.CONVENTIONAL,
                    timeConsideration = new SnapshotTimeConsideration
                    {
                        referenceTime = calculationDate
                    }
                };
            }

            var httpContent = ConvertToHTTPContent(createDistanceMatrixRequest);
            // Result blocks the calling thread until the service answers.
            var createDistanceMatrixTask = SendRequest<DistanceMatrixResponse>("XDima", "createDistanceMatrix", httpContent);

            // Null checks on the task, tuple and response: any missing part counts as a failure.
            if (createDistanceMatrixTask?.Result?.Item1 != null)
            {
                return createDistanceMatrixTask.Result.Item1;
            }
            // The repeated call returns null on failure without logging or retrying again, so
            // there is at most one retry.
            if (retry)
                return null;
            _cyritiaLogger.LogInformation("CreateDistanceMatrix Error: " + createDistanceMatrixTask?.Result?.Item2);

            //cache is probably outdated
            if (createDistanceMatrixRequest.distanceMatrixOptions.routingType == RoutingType.HIGH_PERFORMANCE_ROUTING)
            {
                _cyritiaLogger.LogInformation("Trying to recreate HPR cache");
                // Clearing the shared cache and filling it again lets a network id that has
                // changed be found before the one retry.
                HPR_Lookup.Clear();
                CacheHighPerformanceNetworkIds();
                return CreateDistanceMatrix(allLocations, vhc, calculationDate, parameters, true);
            }
            return null;
        }

        /// <summary>
        /// Chooses how the planner gets distances. A name of "DirectDistance" gives direct
        /// distance. An empty name creates a new matrix, and falls back to direct distance when
        /// creation fails. Any other name is used as the id of an existing matrix.
        /// </summary>
        protected DistanceMode CreateDistanceMode(Dictionary<string, Location> allLocations, Data.Vehicle vhc, DateTime calculationDate, RoutingParameters parameters)
        {
            if (parameters.DimaName == "DirectDistance")
                return new DirectDistance(); //use direct distance matrix
            if (string.IsNullOrEmpty(parameters.DimaName)) //use new or existing distance matrix
            {
                var matrixResponse = CreateDistanceMatrix(allLocations, vhc, calculationDate, parameters);
                if (matrixResponse != null)
                {
                    return new ExistingDistanceMatrix { Id = matrixResponse.summary.id };
                }
                else
                {
                    return new DirectDistance();
                }
            }
            else return new ExistingDistanceMatrix { Id = parameters.DimaName };
        }

        /// <summary>
        /// Turns a stored profile into a network id through the label mapping and the cache. It
        /// returns an empty string when the profile has no network, when the label is unknown, or
        /// when an exception occurs, and callers then build a conventional matrix.
        /// </summary>
        protected string GetHighPerformanceRoutingNetworkId(string storedProfile)
        {
            try
            {
                // An empty profile uses the car network label.
                var routingNetworkLabel = "ZZ-EUR_car_with_Truck_Attributes"; //by default we use the car network, even if no vehicle profile is specified
                if (!string.IsNullOrEmpty(storedProfile))
                {
                    routingNetworkLabel = GetHPRName(storedProfile);
                }
                if (string.IsNullOrEmpty(routingNetworkLabel))
                {
                    return "";
                }
                // The cache is filled lazily on first use. If filling fails it stays empty, and
                // the next call tries again.
                if (HPR_Lookup.IsEmpty)
                {
                    CacheHighPerformanceNetworkIds();
                }
                if (HPR_Lookup.TryGetValue(routingNetworkLabel, out var networkId))
                {
                    return networkId;
                }
                return "";
            }
            catch (System.Exception e)
            {
                _cyritiaLogger.LogError(e, "");
                return "";
            }
        }

        /// <summary>
        /// Fetches all networks and stores their label-to-id pairs in the shared cache. On failure
        /// only the error text is logged, and the cache is left as it was.
        /// </summary>
        private void CacheHighPerformanceNetworkIds()
        {
            var httpContent = ConvertToHTTPContent(new ListHighPerformanceRoutingNetworksRequest());
            var hprTask = SendRequest<HighPerformanceRoutingNetworksListResponse>("XData", "listHighPerformanceRoutingNetworks", httpContent);
            if (hprTask.Result.Item1 != null)
            {
                var response = hprTask.Result.Item1;
                foreach (var hpr in response.highPerformanceRoutingNetworkInformation)
                {
                    // TryAdd keeps the first id when two networks share a label.
                    HPR_Lookup.TryAdd(hpr.highPerformanceRoutingNetworkDescription.label, hpr.highPerformanceRoutingNetworkDescription.id);
                }
                return;
            }
            // On this path hprTask.Result.Item2 carries the error text from the request sender.
            _cyritiaLogger.LogInformation("GetHighPerformanceRoutingNetworkId Error: " + hprTask.Result.Item2);
        }

        /// <summary>
        /// Gets the stored routing network name from the vehicle profile
        /// This is necessary because we currently cannot name our carfast.xml, carslow.xml, truckfast.xml and truckslow.xml vehicle profiles as HPR networks due to their "gut" default values.
        /// Their purposes are overloaded with "repeat HPR_car queries with these routing parameters"
        /// </summary>
        private static string GetHPRName(string storedProfile)
        {
            // Profiles mapped to an empty label have no network, so they always get a conventional
            // matrix. Names that are not listed are used as the label as they stand.
            return storedProfile switch
            {
                "bicycle" => "",
                "pedestrian" => "",
                "trailertruck" => "",
                "car" => "ZZ-EUR_car_with_Truck_Attributes",
                "van" => "LCV_Light_commercial_vehicle_with_Truck_Attributes",
                "truck7_49t" => "ZZ-EUR_truck7_49t_with_Truck_Attributes",
                "truck11_99t" => "ZZ-EUR_truck11_99t_with_Truck_Attributes",
                "truck40t" => "ZZ-EUR_truck40t_with_Truck_Attributes",
                _ => storedProfile,
            };
        }

        protected static PlanToursRequest CreateRequest(Dictionary<string, Location> allLocations, Fleet fleet, List<Order> orders, InputPlan inputPlan, DistanceMode distMode, DateTime lastOpeningInterval, DateTime calculationDate, RoutingParameters parameters)
        {
            // Builds the plan request with QUALITY mode and one trip per tour. The timeout is in
            // milliseconds, so 30 allowed seconds become 30000. The request has the same course
            // settings as SetProfileOnRequest, but no vehicle profile.
            var request = new PlanToursRequest
            {
                locations = allLocations.Values.ToArray(),
                orders = orders.ToArray(),
                fleet = fleet,
                inputPlan = inputPlan,
                planToursOptions = new PlanToursOptions
                {
                    CalculationMode = TourPlanningCalculationMode.QUALITY,
                    PlanningHorizon = GetPlanningHorizon(calculationDate, lastOpeningInterval, parameters),
                    Restrictions = new TourRestrictions { SingleTripPerTour = true }
                },
                distanceMode = distMode,
                Timeouts = new Timeouts { ComputationTimeout = (decimal)(parameters.AllowedOptimizationTimeInSeconds * 1000) },
                RequestProfile = new RequestProfile
                {
                    FeatureLayerProfile = CreateFeatureLayers(parameters),
                    RoutingProfile = new RoutingProfile
                    {
                        Course = new Course
                        {
                            DistanceTimeWeighting = parameters.DistanceTimeWeighting,
                            CombinedTransport = new API.CombinedTransport { BoatPenalty = parameters.BoatPenalty },
                            Violations = CreateViolations(parameters.EnableViolations)
                        }
                    }
                }
            };
            return request;
        }

        /// <summary>
        /// An object is returned only when violations are disabled. When they are enabled the
        /// result is null, and the property is left out of the serialized request.
        /// </summary>
        protected static Violations CreateViolations(bool enableViolations)
        {
            if (!enableViolations)
                return new Violations { Enabled = enableViolations };
            return null;
        }

        /// <summary>
        /// Copies the plan for one trip onto its shipments: the vehicle id, a sort order that keeps
        /// rising, the arrival time relative to calculationDate, the delay, and the service,
        /// driving and waiting times. It returns the next sort order, so calls for later trips
        /// continue the numbering.
        /// </summary>
        protected static int HandleTrip(Trip trip, Data.Vehicle vehicle, API.TourReport tourReport, Dictionary<int, ShipmentCoordinates> shipmentDicionary, ref int sortOrder, DateTime calculationDate)
        {
            foreach (var stop in trip.Stops)
            {
                // serviceTime is kept across the tasks of one stop, so a task whose service event
                // has zero duration keeps the value of the previous task at that stop.
                int serviceTime = 0;
                foreach (var task in stop.Tasks)
                {
                    if (int.TryParse(task.OrderId, out int shipmentId))
                    {
                        // Every order id that parses as a number must be in the dictionary,
                        // because the indexer throws for a missing key.
                        var shipment = shipmentDicionary[shipmentId];
                        shipment.ResourceId = vehicle.Id;
                        var activeCoordinate = GetActiveCoordinate(task.TaskType, shipment);
                        activeCoordinate.SortOrder = sortOrder;
                        // An event is matched on both order and location, because a
                        // pickup-delivery order has events at two locations.
                        var tourEvent = tourReport.TourEvents.Find(te => te.OrderId == task.OrderId && te.LocationId == stop.LocationId);
                        if (tourEvent != null)
                        {
                            DateTime arrivalTime = tourEvent.StartTime.Value;
                            activeCoordinate.RelativeEstimatedArrivalTime = arrivalTime.Subtract(calculationDate);
                            // Delay is the number of seconds past LatestTime. For example, an
                            // arrival 15 minutes after the latest time gives 900.
                            if (activeCoordinate.IsShipmentLate(calculationDate))
                                activeCoordinate.Delay = (int)arrivalTime.Subtract(activeCoordinate.LatestTime.Value).TotalSeconds;

                            if (tourEvent.EventTypes.Contains(TourEventType.SERVICE))
                            {
                                // Durations of zero or less leave the current serviceTime as it
                                // is, but it is still written to the coordinate.
                                if ((int)tourEvent.Duration > 0)
                                    serviceTime = (int)tourEvent.Duration;
                                activeCoordinate.ServiceTime = serviceTime;
                            }

                            // IndexOf relies on reference equality of the found event, so it gives
                            // the index of that same event.
                            int eventIndex = tourReport.TourEvents.IndexOf(tourEvent);
                            if (eventIndex > 0)
                            {
                                // The search starts at the event itself and goes backwards. If the
                                // event is itself a driving event, its own duration is used.
                                var drivingEvent = FindPreviousDrivingEvent(tourReport.TourEvents, eventIndex);
                                if (drivingEvent != null)
                                {
                                    if (drivingEvent.EventTypes.Contains(TourEventType.DRIVING))
                                        activeCoordinate.DrivingTime = (int)drivingEvent.Duration;
                                    if (drivingEvent.EventTypes.Contains(TourEventType.WAITING))
                                        activeCoordinate.WaitingTime = (int)drivingEvent.Duration;
                                }
                            }
                            // When a leg starts at the event just before this one, its driving
                            // time replaces the value set above. Its distance is set only when no
                            // distance has been recorded yet.
                            if (eventIndex > 0 && tourReport.LegReports != null)
                            {
                                var legReport = tourReport.LegReports.Find(l => l.StartTourEventIndex == eventIndex - 1);
                                if (legReport != null)
                                {
                                    activeCoordinate.DrivingTime = (int)legReport.DrivingTime;
                                    if (activeCoordinate.DrivingDistance == null)
                                        activeCoordinate.DrivingDistance = new Data.Distance { Total = (decimal)legReport.Distance };
                                }
                            }
                        }
                    }
                    // The counter advances for every task, including those whose order id does not
                    // parse, so the numbers can have gaps.
                    sortOrder++;
                }
            }
            return sortOrder;
        }

        /// <summary>
        /// Returns the nearest event at or before startIndex that includes DRIVING, or null if none
        /// does.
        /// </summary>
        private static TourEvent FindPreviousDrivingEvent(List<TourEvent> list, int startIndex)
        {
            for (int i = startIndex; i >= 0; i--)
            {
                if (list[i].EventTypes.Contains(TourEventType.DRIVING))
                    return list[i];
            }
            return null;
        }

        /// <summary>
        /// Returns the pickup or the delivery coordinate for those task types. For a visit the
        /// shipment chooses its active coordinate. Other types give null.
        /// </summary>
        private static ShipmentCoordinate GetActiveCoordinate(TaskType taskType, ShipmentCoordinates shipment)
        {
            switch (taskType)
            {
                case TaskType.PICKUP:
                    return shipment.From;
                case TaskType.DELIVERY:
                    return shipment.To;
                case TaskType.VISIT:
                    return shipment.GetActiveShipmentCoordinate();
                default:
                    return null;
            }
        }

        /// <summary>
        /// Copies cost totals and tour start and end times from the service report. The four cost
        /// values must all be set whenever CostReport is present, because Value is read on each of
        /// them.
        /// </summary>
        protected static Data.TourReport CreateOutputTourReport(API.TourReport tourReport, Data.Vehicle vehicle)
        {
            var outputReport = new Data.TourReport { Vehicle = vehicle };
            if (tourReport.CostReport != null)
            {
                outputReport.TravelTime = (decimal)tourReport.CostReport.TravelTime.Value;
                outputReport.DrivingTime = (decimal)tourReport.CostReport.DrivingTime.Value;
                outputReport.ServiceTime = (decimal)tourReport.CostReport.ServiceTime.Value;
                outputReport.Distance = (decimal)tourReport.CostReport.Distance.Value;
            }
            if (tourReport.TourEvents != null)
            {
                // Both times come from the StartTime of the first TOUR_START and TOUR_END events,
                // and they are left unset when an event is missing.
                var startEvent = tourReport.TourEvents.Find(e => e.EventTypes.Contains(TourEventType.TOUR_START));
                var endEvent = tourReport.TourEvents.Find(e => e.EventTypes.Contains(TourEventType.TOUR_END));
                DateTime? startTime = startEvent?.StartTime;
                DateTime? endTime = endEvent?.StartTime;
                if (startTime.HasValue)
                    outputReport.StartTime = startTime.Value;
                if (endTime.HasValue)
                    outputReport.EndTime = endTime.Value;
            }
            return outputReport;
        }

        /// <summary>
        /// Replaces the unrouted list with the shipments whose order ids the service did not plan.
        /// Ids that do not parse or are not known are skipped.
        /// </summary>
        protected static void HandleUnroutedShipments(Dictionary<int, ShipmentCoordinates> shipmentDicionary, OptimizationResult result, ToursResponse response)
        {
            // The list is reset on every call, so it is empty rather than null when every order
            // was planned.
            result.UnRoutedShipments = new List<ShipmentCoordinates>();
            if (response.orderIdsNotPlanned != null)
            {
                foreach (var orderId in response.orderIdsNotPlanned)
                {
                    if (int.TryParse(orderId, out int shipmentId) && shipmentDicionary.TryGetValue(shipmentId, out var shipment))
                    {
                        result.UnRoutedShipments.Add(shipment);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the driving time of the first leg when that leg starts at a driving event, and 0
        /// otherwise. A non-null LegReports must hold at least one leg.
        /// </summary>
        protected static int GetDriveTimeFromStartingLocation(API.TourReport tourReport)
        {
            if (tourReport.LegReports != null)
            {
                var firstLeg = tourReport.LegReports[0];
                // StartTourEventIndex is used as an index into TourEvents, so it must be a valid
                // position in that list.
                var startEvent = tourReport.TourEvents[firstLeg.StartTourEventIndex];
                if (startEvent.EventTypes.Contains(TourEventType.DRIVING))
                    return (int)firstLeg.DrivingTime;
                return 0;
            }
            return 0;
        }

        /// <summary>
        /// Returns indented JSON of the violation report, or an empty string when the report is
        /// null or serialization throws.
        /// </summary>
        protected string SerializeViolations(TourViolationReport report)
        {
            if (report == null)
                return string.Empty;
            try
            {
                return JsonConvert.SerializeObject(report, Formatting.Indented);
            }
            catch (System.Exception e)
            {
                _cyritiaLogger.LogError(e, "");
                return string.Empty;
            }
        }

        /// <summary>
        /// Collects the distinct shipments served in a trip. A pickup-delivery shipment has two
        /// tasks but is listed once.
        /// </summary>
        protected static List<ShipmentCoordinates> HandleRoutedShipments(Dictionary<int, ShipmentCoordinates> shipmentDicionary, Trip trip)
        {
            // A HashSet removes duplicates but keeps no defined order, so the list does not follow
            // the stop order.
            var routedShipments = new HashSet<ShipmentCoordinates>();
            foreach (var stop in trip.Stops)
            {
                foreach (var task in stop.Tasks)
                {
                    if (int.TryParse(task.OrderId, out int shipmentId) && shipmentDicionary.TryGetValue(shipmentId, out var shipment))
                    {
                        routedShipments.Add(shipment);
                    }
                }
            }
            return routedShipments.ToList();
        }

        /// <summary>
        /// Builds the vehicle profile from the vehicle dimensions, or returns null when none are
        /// given. Each part is built only from values that are set and positive, and otherwise left
        /// null so that it is not serialized.
        /// </summary>
        protected VehicleProfile CreateVehicleProfile(VehicleDimensions parameters)
        {
            Engine CreateEngine()
            {
                // The engine counts as electric either when the CO2 class is 5 or when the
                // emission class parses to EURO_EEV. Only then are a battery type and a
                // consumption value set, and the fuel consumption is used as that electricity
                // consumption.
                var engineType = GetEngineType(parameters);
                return new Engine
                {
                    EngineType = engineType,
                    ElectricityType = engineType == EngineType.ELECTRIC ? ElectricityType.BATTERY : null,
                    ElectricityConsumption = engineType == EngineType.ELECTRIC ? (double?)parameters.FuelConsumption : null,
                    ParticleFilterInstalled = parameters.ParticleFilterInstalled ? true : null,
                    CylinderCapacity = parameters.CylinderCapacity >= 1 ? parameters.CylinderCapacity : null,
                    EmissionStandardEU = GetEmissionClass(parameters.EmissionClass?.ToString()),
                    Co2EmissionClassEU = parameters.Co2EmissionClassEU
                };
            }

            // Both the axle count and the axle load must be positive. A null value fails the
            // comparison, and the axle part is left out.
            Axle CreateAxle()
            {
                if (parameters.NumberOfAxles > 0 && parameters.AxleWeight > 0)
                {
                    return new Axle
                    {
                        NumberOfAxles = parameters.NumberOfAxles.Value,
                        AxleLoad = parameters.AxleWeight.Value
                    };
                }
                return null;
            }

            // A null or non-positive total weight leaves the weight part out.
            Weight CreateWeight()
            {
                if (parameters.TotalWeight > 0)
                {
                    return new Weight { TotalPermittedWeight = parameters.TotalWeight.Value };
                }
                return null;
            }

            // Lifted addition gives null if any of the four values is null, and the comparison is
            // then false. So dimensions are sent only when all four are set and their sum is
            // positive.
            Dimensions CreateDimensions()
            {
                if (parameters.Height + parameters.Length + parameters.Width + parameters.HeightAboveFrontAxle > 0)
                {
                    return new Dimensions
                    {
                        Height = parameters.Height.GetValueOrDefault(),
                        Length = parameters.Length.GetValueOrDefault(),
                        Width = parameters.Width.GetValueOrDefault(),
                        HeightAboveFrontAxle = parameters.HeightAboveFrontAxle.GetValueOrDefault()
                    };
                }
                return null;
            }

            // Takes the dimensions as a parameter, but gets the same object that the outer method
            // received.
            EngineType GetEngineType(VehicleDimensions dimensions)
            {
                if (dimensions.Co2EmissionClassEU == 5)
                    return EngineType.ELECTRIC;
                if (GetEmissionClass(dimensions.EmissionClass?.ToString()) == EmissionStandardEU.EURO_EEV)
                    return EngineType.ELECTRIC;
                return EngineType.COMBUSTION;
            }

            // The null check is placed after the local functions are declared but before any of
            // them run.
            if (parameters == null)
                return null;

            return new VehicleProfile
            {
                Engine = CreateEngine(),
                Axle = CreateAxle(),
                Dimensions = CreateDimensions(),
                Weight = CreateWeight()
            };
        }

        /// <summary>
        /// Parses the emission class name, ignoring case. An empty or unparsable value falls back
        /// to EURO_5, and the parse error is logged.
        /// </summary>
        private EmissionStandardEU GetEmissionClass(string emissionClass)
        {
            if (string.IsNullOrEmpty(emissionClass))
                return EmissionStandardEU.EURO_5;
            try
            {
                // Enum.Parse throws for names that do not exist; the catch turns that into the
                // fallback.
                return Enum.Parse<EmissionStandardEU>(emissionClass, true);
            }
            catch (System.Exception e)
            {
                _cyritiaLogger.LogError(e, "");
                return EmissionStandardEU.EURO_5;
            }
        }

        /// <summary>
        /// Maps profile names to stored profile names. A blank name gives null, and names that are
        /// not listed are passed through unchanged.
        /// </summary>
        protected static string GetStoredProfileName(DistanceParameters parameters)
        {
            if (string.IsNullOrWhiteSpace(parameters.VehicleProfile))
                return null;

            // For example, "carslow" becomes "van" and "truckslow" becomes "truck40t". GetHPRName
            // then turns these into network labels.
            return parameters.VehicleProfile switch
            {
                "bicycle" => "bicycle",
                "pedestrian" => "pedestrian",
                "carfast" => "car",
                "carslow" => "van",
                "truckfast" => "truck7_49t",
                "truckslow" => "truck40t",
                _ => parameters.VehicleProfile,
            };
        }

        /// <summary>
        /// Without the truck attribute layer no feature layer profile is sent, and that includes
        /// the preferred routes layer.
        /// </summary>
        protected static FeatureLayerProfile CreateFeatureLayers(RoutingParameters parameters)
        {
            // Inside this branch the layer list always contains the truck attributes theme, so
            // Themes is never null here.
            if (parameters.UseTruckAttributesMapLayer)
                return new FeatureLayerProfile { Themes = CreateFeatureLayerThemes(parameters) };
            return null;
        }

        protected static List<Theme> CreateFeatureLayerThemes(RoutingParameters parameters)
        {
            return CreateFeatureLayers(parameters.UseTruckAttributesMapLayer, parameters.PreferredRoutePenalty, parameters.PreferredRouteTypes);
        }

        protected static List<Theme> CreateFeatureLayerThemes(DistanceParameters parameters)
        {
            return CreateFeatureLayers(parameters.UseTruckAttributesMapLayer, parameters.PreferredRoutePenalty, parameters.PreferredRouteTypes);
        }

        /// <summary>
        /// Theme ids are the FeatureLayers enum names, such as "PTV_TruckAttributes". Preferred
        /// routes are enabled only when a penalty is set and route types are not blank. An empty
        /// list becomes null, so the property is left out.
        /// </summary>
        private static List<Theme> CreateFeatureLayers(bool useTruckAttributesMapLayer, int? preferredRoutePenalty = null, string preferredRouteTypes = null)
        {
            var themes = new List<Theme>();
            if (useTruckAttributesMapLayer)
            {
                themes.Add(new Theme { Id = FeatureLayers.PTV_TruckAttributes.ToString(), Enabled = true });
            }
            if (preferredRoutePenalty.HasValue && !string.IsNullOrWhiteSpace(preferredRouteTypes))
            {
                themes.Add(new Theme { Id = FeatureLayers.PTV_PreferredRoutes.ToString(), Enabled = true });
            }
            if (themes.Count != 0)
                return themes;
            return null;
        }

        /// <summary>
        /// Replaces the whole request profile with the vehicle profile, the feature layers and the
        /// course settings from the parameters, then adds the preferred route types and the stored
        /// profile name where they apply.
        /// </summary>
        protected void SetProfileOnRequest(RequestBase request, Data.Vehicle vhc, RoutingParameters parameters)
        {
            request.RequestProfile = new RequestProfile
            {
                VehicleProfile = CreateVehicleProfile(vhc?.VehicleDimensions),
                FeatureLayerProfile = CreateFeatureLayers(parameters),
                RoutingProfile = new RoutingProfile
                {
                    Course = new Course
                    {
                        DistanceTimeWeighting = parameters.DistanceTimeWeighting,
                        CombinedTransport = new API.CombinedTransport { BoatPenalty = parameters.BoatPenalty },
                        Violations = CreateViolations(parameters.EnableViolations)
                    }
                }
            };
            // Route types can only be set on an existing vehicle profile, so they are dropped when
            // the vehicle has no dimensions.
            if (!string.IsNullOrEmpty(parameters.PreferredRouteTypes) && request.RequestProfile.VehicleProfile != null)
            {
                request.RequestProfile.VehicleProfile.PreferredRouteTypes = parameters.PreferredRouteTypes;
            }
            var storedProfile = vhc?.VehicleDimensions?.VehicleProfile ?? "";
            if (!string.IsNullOrWhiteSpace(storedProfile))
            {
                // The file extension is removed from the stored profile name, so "truckfast.xml"
                // is sent as "truckfast".
                request.StoredProfile = storedProfile.Replace(".xml", "");
            }
        }
    }
}
