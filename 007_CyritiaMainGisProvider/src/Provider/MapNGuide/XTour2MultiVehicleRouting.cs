/*
 * Plans tours for several vehicles in one optimisation by building a tour-planning request from
 * shipments and vehicles, sending it to the remote "/planTours/" endpoint and mapping the reply
 * back onto the caller's shipment and vehicle objects. The main method builds start, stop and
 * order locations with one shared running index, then the fleet, orders and distance mode. When
 * any shipments are locked, it first sends a smaller request for just those shipments and passes
 * the resulting tours to the main request as an input plan with fixations. Replies are resolved
 * through dictionaries keyed by shipment and vehicle id. Failures come back as a result with
 * Exception status rather than as a thrown exception.
 */
using Newtonsoft.Json;
using Cyritia.Main.GisProvider.Data;
using Cyritia.Main.GisProvider.Interfaces;
using Cyritia.Main.GisProvider.Provider.MapNGuide.API;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using static Cyritia.Main.GisProvider.Provider.MapNGuide.XTour2Base;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide
{
    /// <summary>
    /// Implements multi-vehicle routing using the request, location and reply helpers of
    /// XTour2Base; the request sender passed in is configured in the constructor and initialised
    /// again on every optimisation.
    /// </summary>
    public class XTour2MultiVehicleRouting : XTour2Base, IMultiVehicleRoutingProvider
    {
        public XTour2MultiVehicleRouting(ICyritiaLogger cyritiaLogger,
        Model.Tables.GIP_GISProvider GIP_Id,
        RoutingAttributes ra,
        IRequestSender _requestSender, string OFF_Guid) : base(cyritiaLogger)
        {
            RequestSender = _requestSender;
            // The endpoint URL and token are read from the routing attributes under the
            // "GeoService.MultiRouting" keys.
            RequestSender.SetCustomUrl(ra.GetValue("GeoService.MultiRouting.Url"));
            RequestSender.SetCustomToken(ra.GetValue("GeoService.MultiRouting.Token"));
            // Init runs after the custom URL and token have been set.
            RequestSender.Init();
            this.OFF_Guid = OFF_Guid;
        }

        public OptimizeShipmentsMultipleVehiclesResult OptimizeShipmentsMultipleVehicles(List<ShipmentCoordinates> shipments, List<Data.Vehicle> vehicles, MultiRoutingParameters parameters, DateTime calculationDate)
        {
            try
            {
                RequestSender.Init();
                // The HTTP timeout is the allowed optimisation time plus 30 seconds, so 120 s
                // allowed gives 150 s, leaving the server time to finish and reply.
                RequestSender.SetTimeout(parameters.AllowedOptimizationTimeInSeconds + 30);
                // Runs before the id dictionaries are built, so any shipments it adds to the list
                // can be looked up by id later.
                AddAlreadyAssignedShipments(vehicles, shipments);
                // ToDictionary throws on a duplicate id; the outer catch then turns this into an
                // Exception result.
                Dictionary<int, ShipmentCoordinates> shipmentDictionary = shipments.ToDictionary(k => k.Id, v => v);
                Dictionary<int, Data.Vehicle> vehicleDictionary = vehicles.ToDictionary(k => k.Id, v => v);

                // The index starts at 1 and is passed by ref through the three location builders
                // in turn, so start, stop and order locations continue one numbering sequence;
                // changing the call order changes the numbers.
                int locationIndex = 1;
                Dictionary<int, Location> vehicleStartLocations = CreateVehicleStartLocations(vehicles, ref locationIndex, parameters);
                Dictionary<int, Location> vehicleStopLocations = CreateVehicleStopLocations(vehicles, ref locationIndex);
                Dictionary<ShipmentCoordinate, CustomerSite> orderLocations = CreateOrderLocations(shipments, ref locationIndex, parameters);
                var fleet = CreateFleet(vehicles, vehicleStartLocations, vehicleStopLocations);
                List<Order> orders = CreateOrders(shipments, orderLocations, parameters);
                NormalizeServiceTime(orderLocations.Values.ToList());
                Dictionary<string, Location> locations = CombineLocations(vehicleStartLocations, vehicleStopLocations, orderLocations);
                // Only locked shipments are passed; the method returns null when none are locked
                // or the preliminary request fails, and the request is then built with a null
                // input plan.
                InputPlan inputPlan = CreateInputPlanFromAssignedShipments(shipments.Where(s => s.IsLocked).ToList(), parameters, calculationDate, vehicleStartLocations, vehicleStopLocations, orderLocations, orders, shipmentDictionary, vehicleDictionary);
                DistanceMode distanceMode = CreateDistanceMode(locations, null, calculationDate, parameters);
                DateTime lastOpeningHourOfDay = GetLastOpeningInterval(calculationDate, orderLocations);

                PlanToursRequest request = CreateRequest(locations, fleet, orders, inputPlan, distanceMode, lastOpeningHourOfDay, calculationDate, parameters);
                // The objective tweaks are set after CreateRequest, replacing whatever value the
                // request was built with.
                request.planToursOptions.TweaksToObjective = GetTweaks(parameters);
                var httpContent = ConvertToHTTPContent(request);
                var sw = new Stopwatch();
                sw.Start();
                // The task yields a tuple whose Item1 is the parsed reply and whose Item2 is the
                // error text used when Item1 is null.
                var responsetask = SendRequest<ToursResponse>("XTourMulti", "/planTours/", httpContent);
                // The serialised request is stored on the result whatever the outcome; reading
                // Result blocks until the content is read.
                OptimizeShipmentsMultipleVehiclesResult result = new OptimizeShipmentsMultipleVehiclesResult() { XServerRequest = httpContent.ReadAsStringAsync().Result };
                List<string> violations = new List<string>();
                // Reading Result blocks until the reply arrives; a missing reply takes the else
                // branch.
                if (responsetask?.Result?.Item1 != null)
                {
                    sw.Stop();
                    // The measured time spans sending the request to receiving the parsed reply.
                    result.ExcecutionTimeInMs = sw.ElapsedMilliseconds;
                    ToursResponse response = responsetask.Result.Item1;
                    result.XServerReply = JsonConvert.SerializeObject(response, Formatting.Indented);
                    // An absent list of unplanned orders counts as zero.
                    result.NumberOfUnscheduledOrders = response?.orderIdsNotPlanned?.Length ?? 0;
                    // The casts to int drop any fractional part of the reported driving time and
                    // distance.
                    result.TotalDrivingTime = (int)response.costReport.DrivingTime;
                    result.TotalTourDistance = (int)response.costReport.Distance;
                    List<Data.Vehicle> plannedVehicles = new List<Data.Vehicle>();
                    List<ShipmentCoordinates> plannedShipments = new List<ShipmentCoordinates>();
                    if (response.tours != null)
                    {
                        result.NumberOfTours = response.tours.Length;
                        result.TourReports = new List<Data.TourReport>();
                        foreach (var tour in response.tours)
                        {
                            // Each tour appends its vehicle and its routed shipments to the shared
                            // planned lists and any violation text to the shared violations list.
                            result.TourReports.Add(HandleTourResult(calculationDate, shipmentDictionary, vehicleDictionary, violations, response, plannedVehicles, plannedShipments, tour));
                        }
                    }
                    HandleUnroutedShipments(shipmentDictionary, result, response);
                    HandleUnroutedVehicles(vehicleDictionary, result, response);
                    result.Status = ResultStatus.Success;
                    result.RoutedVehicles = plannedVehicles;
                    result.RoutedShipments = plannedShipments;
                    result.Violations = violations.ToArray();
                }
                else
                {
                    sw.Stop();
                    result.Status = ResultStatus.Exception;
                    result.ErrorMessage = responsetask.Result.Item2;
                }
                return result;
            }
            catch (Exception ex)
            {
                return new OptimizeShipmentsMultipleVehiclesResult()
                {
                    Status = ResultStatus.Exception,
                    Exception = ex
                };
            }
        }

        private static TweaksToObjective GetTweaks(MultiRoutingParameters parameters)
        {
            // Balancing mode turns off minimising the number of tours; without it the planner is
            // told to use as few tours as it can.
            var tweaks = new TweaksToObjective()
            {
                MinimizeNumberOfTours = !parameters.UseBalancingMode
            };
            return tweaks;
        }

        private static void HandleUnroutedVehicles(Dictionary<int, Data.Vehicle> vehicleDictionary, OptimizeShipmentsMultipleVehiclesResult result, ToursResponse response)
        {
            // Always set to a list, empty when the reply names no unplanned vehicles.
            result.UnRoutedVehicles = new List<Data.Vehicle>();
            if (response.vehicleIdsNotPlanned != null)
            {
                foreach (var id in response.vehicleIdsNotPlanned)
                {
                    result.UnRoutedVehicles.Add(GetVehicle(vehicleDictionary, id));
                }
            }
        }

        private Data.TourReport HandleTourResult(DateTime calculationDate, Dictionary<int, ShipmentCoordinates> shipmentDictionary, Dictionary<int, Data.Vehicle> vehicleDictionary, List<string> violationsList, ToursResponse response, List<Data.Vehicle> plannedVehicles, List<ShipmentCoordinates> plannedShipments, Tour tour)
        {
            // Trip numbering restarts at 1 for each tour and is advanced by HandleTrip through the
            // ref parameter across that tour's trips.
            int tourNumber = 1;
            Data.Vehicle vehicle = GetVehicle(vehicleDictionary, tour.VehicleId);
            // The tour report is taken from the same position in tourReports as the tour has in
            // tours, so the two arrays must line up.
            int tourCounter = Array.IndexOf(response.tours, tour);
            var tourReport = response.tourReports[tourCounter];
            // This sets a property on the vehicle object found in the dictionary, which is the
            // caller's own object when the id matched.
            vehicle.DriveTimeFromStartingLocation = GetDriveTimeFromStartingLocation(tourReport);
            Data.TourReport tr = CreateOutputTourReport(tourReport, vehicle);

            string violations = SerializeViolations(tourReport.ViolationReport);
            // Tours whose serialised violation text is empty add nothing to the list.
            if (!string.IsNullOrEmpty(violations))
            {
                violationsList.Add(violations);
            }
            plannedVehicles.Add(vehicle);
            foreach (var trip in tour.Trips)
            {
                HandleTrip(trip, vehicle, tourReport, shipmentDictionary, ref tourNumber, calculationDate);
                plannedShipments.AddRange(HandleRoutedShipments(shipmentDictionary, trip));
            }
            return tr;
        }

        private static Data.Vehicle GetVehicle(Dictionary<int, Data.Vehicle> vehicleDictionary, string vehicleId)
        {
            if (int.TryParse(vehicleId, out int tourVehicleId))
            {
                if (vehicleDictionary.TryGetValue(tourVehicleId, out Data.Vehicle tourVehicle))
                {
                    return tourVehicle;
                }
            }
            // Ids not found in the dictionary give a new vehicle carrying only the id; a
            // non-numeric id makes int.Parse throw here.
            return new Data.Vehicle() { Id = int.Parse(vehicleId) };
        }

        /// <summary>
        /// Plans only the locked orders on the vehicles they are assigned to, in a separate
        /// request, and returns the resulting tours as an input plan with each tour's vehicle fixed
        /// to its orders. Returns null when no order is locked, when the reply is missing, or after
        /// logging an exception.
        /// </summary>
        private InputPlan CreateInputPlanFromAssignedShipments(List<ShipmentCoordinates> lockedShipments, MultiRoutingParameters parameters, DateTime calculationDate, Dictionary<int, Location> vehicleStartLocations, Dictionary<int, Location> vehicleStopLocations, Dictionary<ShipmentCoordinate, CustomerSite> orderLocations, List<Order> orders, Dictionary<int, ShipmentCoordinates> shipmentDictionary, Dictionary<int, Data.Vehicle> vehicleDictionary)
        {
            try
            {
                // An order counts as locked only if its id parses as an int that names a locked
                // shipment.
                List<Order> filteredOrders = orders.Where(o => IsOrderLocked(shipmentDictionary, o)).ToList();
                if (filteredOrders.Count == 0)
                {
                    return null;
                }

                // Identify relevant vehicles and their locations
                HashSet<Data.Vehicle> relevantVehicles = new HashSet<Data.Vehicle>();
                foreach (var ot in shipmentDictionary.Values)
                {
                    // A locked shipment contributes its vehicle only when ResourceId is positive
                    // and that id is in the vehicle dictionary.
                    if (ot.IsLocked && ot.ResourceId > 0 && vehicleDictionary.TryGetValue(ot.ResourceId, out var vehicle))
                    {
                        relevantVehicles.Add(vehicle);
                    }
                }

                // Create dictionaries for relevant vehicles
                Dictionary<int, Location> relevantVehicleStartLocations = new Dictionary<int, Location>();
                Dictionary<int, Location> relevantVehicleStopLocations = new Dictionary<int, Location>();
                foreach (var vehicle in relevantVehicles)
                {
                    // Every relevant vehicle must have a start location, or the indexer throws and
                    // the method returns null; stop locations are optional.
                    relevantVehicleStartLocations[vehicle.Id] = vehicleStartLocations[vehicle.Id];
                    if (vehicleStopLocations.TryGetValue(vehicle.Id, out var stopLocation))
                    {
                        relevantVehicleStopLocations[vehicle.Id] = stopLocation;
                    }
                }

                // Create dictionaries for relevant orders
                Dictionary<ShipmentCoordinate, CustomerSite> relevantOrderLocations = new Dictionary<ShipmentCoordinate, CustomerSite>();
                foreach (var shipment in lockedShipments)
                {
                    // The destination is always included, while the origin is added only while the
                    // shipment is not yet picked up.
                    relevantOrderLocations[shipment.To] = orderLocations[shipment.To];
                    if (!shipment.IsPickedUp)
                    {
                        relevantOrderLocations[shipment.From] = orderLocations[shipment.From];
                    }
                }

                // Combine locations and create fleet
                var combinedLocations = CombineLocations(relevantVehicleStartLocations, relevantVehicleStopLocations, relevantOrderLocations);
                var fleet = CreateFleet(relevantVehicles.ToList(), relevantVehicleStartLocations, relevantVehicleStopLocations);

                DistanceMode distanceMode = CreateDistanceMode(combinedLocations, null, calculationDate, parameters);
                DateTime lastOpeningHourOfDay = GetLastOpeningInterval(calculationDate, relevantOrderLocations);

                // No input plan is passed here, so this request is planned without prior tours.
                PlanToursRequest request = CreateRequest(combinedLocations, fleet, filteredOrders, null, distanceMode, lastOpeningHourOfDay, calculationDate, parameters);
                var httpContent = ConvertToHTTPContent(request);
                var responseTask = SendRequest<ToursResponse>("XTourMulti", "/planTours/", httpContent);
                if (responseTask?.Result?.Item1 != null)
                {
                    ToursResponse response = responseTask.Result.Item1;
                    List<Fixation> fixations = new List<Fixation>();
                    // One fixation is created per returned tour, keyed by that tour's vehicle id.
                    foreach (var t in response.tours)
                    {
                        fixations.Add(new Fixation()
                        {
                            Id = t.VehicleId,
                            FixationType = FixationType.VEHICLE_ORDERS
                        });
                    }
                    return new InputPlan()
                    {
                        Tours = response.tours.ToList(),
                        Fixations = fixations
                    };
                }
                return null;
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
                return null;
            }
        }

        protected static InputPlan CreateInputPlan(List<ShipmentCoordinates> shipments,
        List<Order> orders,
        Dictionary<ShipmentCoordinate, CustomerSite> orderLocations,
        List<Data.Vehicle> vehicles,
        Dictionary<int, Location> vehicleLocations, MultiRoutingParameters parameters)
        {
            return null;
        }

        private static bool IsOrderLocked(Dictionary<int, ShipmentCoordinates> shipments, Order o)
        {
            // Any order id that is not numeric, not in the dictionary, or belongs to an unlocked
            // shipment yields false.
            return int.TryParse(o.Id, out var id)
                   && shipments.TryGetValue(id, out var sc)
                   && sc.IsLocked;
        }
    }
}
