/*
 * Plans one vehicle's tour. It builds a request from the shipments and the vehicle, sends it to
 * the remote "/planTours/" endpoint, and turns the response into a result that holds routed and
 * unrouted shipments. OptimizeShipments runs one planning pass and then hands that result to
 * ReOptimize. ReOptimize runs more passes while orders stay unscheduled or shipments are delayed,
 * and it relaxes the inputs step by step: it extends latest times, then unfixes the station order,
 * then ignores time constraints. Every pass reads and changes the same shipments list and the same
 * RoutingParameters, so each pass sees the changes made before it.
 */
using Newtonsoft.Json;
using Cyritia.Main.GisProvider.Data;
using Cyritia.Main.GisProvider.Interfaces;
using Cyritia.Main.GisProvider.Provider.MapNGuide.API;
using Cyritia.Main.Utility;
using System.Diagnostics;
using System.Net.Http;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide
{
    public class XTour2SingleVehicleRouting : XTour2Base, ISingleVehicleRoutingProvider
    {
        /// <summary>
        /// Configures the request sender in a fixed order: URL and token first, then Init, then a
        /// 30-second timeout. Each planning pass calls Init again and replaces the timeout.
        /// </summary>
        public XTour2SingleVehicleRouting(ICyritiaLogger cyritiaLogger, RoutingAttributes ra, IRequestSender _requestSender, string OFF_Guid) : base(cyritiaLogger)
        {
            RequestSender = _requestSender;
            RequestSender.SetCustomUrl(ra.GetValue("GeoService.Routing.Url"));
            RequestSender.SetCustomToken(ra.GetValue("GeoService.Routing.Token"));
            RequestSender.Init();
            RequestSender.SetTimeout(30);

            this.OFF_Guid = OFF_Guid;
        }

        /// <summary>
        /// Returns either the first pass's result, if ReOptimize finds no need to re-plan, or the
        /// last result of the re-planning passes, which links back to earlier results through
        /// PreviousResult.
        /// </summary>
        public OptimizeShipmentsSingleVehicleResult OptimizeShipments(List<ShipmentCoordinates> shipments, Data.Vehicle vhc, RoutingParameters parameters, DateTime calculationDate)
        {
            var returnResult = OptimizeShipmentsInternal(shipments, vhc, parameters, calculationDate);

            return ReOptimize(shipments, vhc, parameters, returnResult, calculationDate);
        }

        private OptimizeShipmentsSingleVehicleResult OptimizeShipmentsInternal(List<ShipmentCoordinates> shipments, Data.Vehicle vhc, RoutingParameters parameters, DateTime calculationDate)
        {
            try
            {

                RequestSender.Init();
                // The timeout is the allowed optimization time plus 30 seconds, so 60 s allowed
                // gives a 90-second request timeout.
                RequestSender.SetTimeout(parameters.AllowedOptimizationTimeInSeconds + 30);
                AddAlreadyAssignedShipments(new List<Data.Vehicle> { vhc }, shipments);
                // Location ids are counted from 1. Start and stop locations take the first indexes
                // only when they exist, and the counter goes on by ref into CreateOrderLocations.
                // With both present, order locations start at 3.
                int orderLocationIndex = 1;
                var vehicleStartLocation = CreateVehicleStartLocation(vhc, orderLocationIndex, parameters);
                if (vehicleStartLocation != null)
                {
                    orderLocationIndex++;
                }
                var vehicleStopLocation = CreateVehicleStopLocation(vhc, orderLocationIndex);
                if (vehicleStopLocation != null)
                {
                    orderLocationIndex++;
                }

                if (parameters.RoutingMode == RoutingParameters.RoutingModes.ManualCalculateEta)
                {
                    // The same neighbourIndex goes by ref to both calls, pickups first and
                    // deliveries second, each list sorted by SortOrder. The second call starts
                    // from whatever value the first call leaves behind.
                    int neighbourIndex = 0;
                    CalculateNeighbouringAdressesWithSameAdresses(shipments.Select(s => s.From).OrderBy(s => s.SortOrder).ToList(), ref neighbourIndex);
                    CalculateNeighbouringAdressesWithSameAdresses(shipments.Select(s => s.To).OrderBy(s => s.SortOrder).ToList(), ref neighbourIndex);
                }

                // create HashOrderLocations
                var hashOrderLocations = CreateOrderLocations(shipments, ref orderLocationIndex, parameters);

                // create vehicle
                var fleet = CreateFleet(vhc, vehicleStartLocation, vehicleStopLocation);

                // create orders
                var orders = CreateOrders(shipments, hashOrderLocations, parameters);

                NormalizeServiceTime(hashOrderLocations.Values.ToList());

                // create Locations
                var locations = CombineLocations(vehicleStartLocation, vehicleStopLocation, hashOrderLocations);

                var distanceMode = CreateDistanceMode(locations, vhc, calculationDate, parameters);
                // The id of an existing distance matrix is written to parameters.DimaName, so it
                // stays on the shared parameters for later passes.
                if (distanceMode is ExistingDistanceMatrix edm)
                {
                    parameters.DimaName = edm.Id;
                }

                var firstArrivalMax = GetLastOpeningInterval(calculationDate, hashOrderLocations);

                // This must run after the order locations exist, because it writes trip section
                // numbers onto them. It may also turn StationsAreFixed off for this pass and all
                // later ones.
                SetFixedStation(shipments, hashOrderLocations, parameters);

                var request = CreateRequest(locations, fleet, orders, null, distanceMode, firstArrivalMax, calculationDate, parameters);

                // Request calculation "settings" for defined vehicle type (eg. "HaulerSingle" -> specific vehicle type to be used)
                SetProfileOnRequest(request, vhc, parameters);

                // The request content is kept so its text can be copied into XServerRequest after
                // the call.
                var outputXML = ConvertToHTTPContent(request);
                var timer = new Stopwatch();
                // Timing starts after the request is built, so ExcecutionTimeInMs covers sending
                // the request and converting the result.
                timer.Start();

                var apiResult = SendRequest<ToursResponse>("XTourSingle", "/planTours/", outputXML);
                var returnResult = new OptimizeShipmentsSingleVehicleResult();
                // Without a response object, the result is marked Exception and takes the message
                // from the second tuple item. Such a result has no RoutedShipments, so
                // NeedReOptimization returns false for it.
                if (apiResult?.Result?.Item1 != null)
                {
                    returnResult = CreateResults(shipments, vhc, calculationDate, apiResult.Result.Item1);
                }
                else
                {
                    returnResult.Status = ResultStatus.Exception;
                    returnResult.ErrorMessage = apiResult.Result.Item2;
                }

                timer.Stop();
                returnResult.ExcecutionTimeInMs = timer.ElapsedMilliseconds;
                returnResult.XServerRequest = outputXML.ReadAsStringAsync().Result;

                return returnResult;
            }
            catch (Exception e)
            {
                // An exception anywhere in the pass is logged and returned as an Exception result
                // instead of being thrown, which also ends re-optimization.
                _cyritiaLogger.LogError(e);
                return new OptimizeShipmentsSingleVehicleResult { Status = ResultStatus.Exception, Exception = e };
            }
        }

        /// <summary>
        /// When stations are fixed, copies each pickup and delivery SortOrder onto its customer
        /// site's tripSectionNumber, with null becoming 0. Fixing is turned off, and the reason
        /// recorded, in three cases: valid sort orders repeat, any sort order is null, 0 or 999, or
        /// a shipment not yet picked up has a pickup sort order that is not below its delivery one.
        /// In the last case every trip section number is reset to 0.
        /// </summary>
        private void SetFixedStation(List<ShipmentCoordinates> shipments, Dictionary<ShipmentCoordinate, CustomerSite> orderLocations, RoutingParameters parameters)
        {
            if (!parameters.StationsAreFixed) { return; }
            if (!parameters.StationsAreFixed && parameters.ClearInputPlanIfStationsAreNotFixed) { return; }

            var sortOrders = CreateSortOrderList(shipments);
            // Distinctness is checked first, so repeated values report OutOfSequence even when
            // invalid values are also present.
            if (!ShipmentsHasOnlyDistinctSortOrders(sortOrders))
            {
                parameters.SetStationsAreFixed(false, RoutingParameters.StationsAreFixedSources.OutOfSequence);
            }
            else if (AnyInvalidSortOrder(sortOrders))
            {
                parameters.SetStationsAreFixed(false, RoutingParameters.StationsAreFixedSources.TourPointContainsNull);
            }


            if (parameters.StationsAreFixed)
            {
                var breakInDeliveryOrder = false;
                foreach (var shipment in shipments)
                {
                    // An error on one shipment is logged, and the loop moves on to the next
                    // shipment.
                    try
                    {
                        CustomerSite fromSite;
                        if (shipment.From != null && orderLocations.TryGetValue(shipment.From, out fromSite))
                        {
                            fromSite.tripSectionNumber = shipment.From.SortOrder ?? 0;
                        }

                        CustomerSite toSite;
                        if (orderLocations.TryGetValue(shipment.To, out toSite))
                        {
                            toSite.tripSectionNumber = shipment.To.SortOrder ?? 0;
                        }

                        // Example: pickup 5 and delivery 3 on a shipment not yet picked up break
                        // the order. Checking stops at the first such shipment.
                        if (!shipment.IsPickedUp && shipment?.From?.SortOrder >= shipment.To.SortOrder && shipment?.From?.SortOrder != null && shipment.To.SortOrder != null)
                        {
                            breakInDeliveryOrder = true;
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        _cyritiaLogger.LogError(ex);
                    }
                }

                if (breakInDeliveryOrder)
                {
                    parameters.SetStationsAreFixed(false, RoutingParameters.StationsAreFixedSources.DeliveryBeforePickup);
                    foreach (var c in orderLocations.Values)
                    {
                        c.tripSectionNumber = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Picked-up shipments add only their delivery sort order; the others add pickup and then
        /// delivery.
        /// </summary>
        private static List<int?> CreateSortOrderList(List<ShipmentCoordinates> shipments)
        {
            var sortOrders = new List<int?>();

            foreach (var s in shipments)
            {
                if (!s.IsPickedUp)
                {
                    sortOrders.Add(s.From.SortOrder);
                }
                sortOrders.Add(s.To.SortOrder);
            }

            return sortOrders;
        }

        private static bool AnyInvalidSortOrder(List<int?> sortOrders)
        {
            return sortOrders.Any(InvalidSortOrder);
        }

        private static bool ShipmentsHasOnlyDistinctSortOrders(List<int?> sortOrders)
        {
            var sortOrdersCount = sortOrders.Where(ValidSortOrder).Distinct().Count();
            return sortOrdersCount == sortOrders.Count(ValidSortOrder);
        }

        /// <summary>
        /// True for null, 0 or 999. For example, 5 and -2 are not invalid here, but 999 is.
        /// </summary>
        private static bool InvalidSortOrder(int? f)
        {
            if (f.HasValue && f.GetValueOrDefault() != 999)
            {
                var nullable = f;
                int num = 0;
                return nullable.GetValueOrDefault() == num & nullable.HasValue;
            }
            return true;
        }
        /// <summary>
        /// True only for positive values other than 999, so 0, negatives and null are left out of
        /// the distinctness check.
        /// </summary>
        private static bool ValidSortOrder(int? f)
        {
            var nullable = f;
            int num = 0;
            if (nullable.GetValueOrDefault() > num & nullable.HasValue)
                return f.GetValueOrDefault() != 999;
            return false;
        }

        /// <summary>
        /// Builds a fleet with exactly one vehicle and one driver. The vehicle gets null start or
        /// stop ids when those locations are absent.
        /// </summary>
        private static Fleet CreateFleet(Data.Vehicle vhc, VehicleLocation vehicleStartLocation, VehicleLocation vehicleStopLocation)
        {
            var vehicle = CreateVehicle(vhc, vehicleStartLocation?.id, vehicleStopLocation?.id);
            var driver = CreateDriver(vhc);

            return new Fleet()
            {
                vehicles = new[] { vehicle },
                drivers = new[] { driver },
            };
        }

        /// <summary>
        /// Fills the result from the response: serialized reply, cost totals and the count of
        /// unplanned orders. It works on Copy() results of the input shipments, keyed by Id.
        /// Duplicate Ids make ToDictionary throw, and the pass's catch turns that into an Exception
        /// result. Only the first tour report and the first trip of the first tour are read. Status
        /// is set to Success even when violations exist; ReOptimize may change it to Violation
        /// later.
        /// </summary>
        private OptimizeShipmentsSingleVehicleResult CreateResults(List<ShipmentCoordinates> shipments, Data.Vehicle vhc, DateTime calculationDate, ToursResponse response)
        {
            var result = new OptimizeShipmentsSingleVehicleResult();

            result.XServerReply = JsonConvert.SerializeObject(response, Formatting.Indented);

            result.NumberOfUnscheduledOrders = response?.orderIdsNotPlanned?.Length ?? 0;

            result.TotalDrivingTime = (int)response.costReport.DrivingTime;
            result.TotalTourDistance = (int)response.costReport.Distance;
            result.Vehicle = vhc;

            var copys = new List<ShipmentCoordinates>();
            foreach (var s in shipments)
            {
                copys.Add(s.Copy());
            }
            var routedShipmentDictionary = copys.ToDictionary(k => k.Id, v => v);

            var tripReport = response.tourReports?[0];
            if (tripReport != null)
            {
                // Writes the drive time onto the vehicle object passed in, so the caller's vehicle
                // changes.
                vhc.DriveTimeFromStartingLocation = GetDriveTimeFromStartingLocation(tripReport);
                result.TourReport = CreateOutputTourReport(tripReport, vhc);

                var violations = SerializeViolations(tripReport.ViolationReport);
                if (!string.IsNullOrEmpty(violations))
                {
                    result.Violations = new[] { violations };
                }

                var trip = response.tours[0].Trips[0];
                var counter = 1;
                HandleTrip(trip, vhc, tripReport, routedShipmentDictionary, ref counter, calculationDate);
                // The copies are filled in by HandleTrip through the shared dictionary before the
                // routed list is built from it.
                result.RoutedShipments = HandleRoutedShipments(routedShipmentDictionary, trip);
            }
            else
            {
                result.RoutedShipments = new List<ShipmentCoordinates>();
            }

            // Runs whether or not a tour report exists, using the same dictionary of copies.
            HandleUnroutedShipments(routedShipmentDictionary, result, response);

            result.Status = ResultStatus.Success;
            return result;
        }

        /// <summary>
        /// Start and stop locations go in first. An order location whose id is already present is
        /// skipped, so sites that share an id appear only once.
        /// </summary>
        private static Dictionary<string, Location> CombineLocations(VehicleLocation vehicleStartLocation, VehicleLocation vehicleStopLocation, Dictionary<ShipmentCoordinate, CustomerSite> orderLocations)
        {
            var locations = new Dictionary<string, Location>();
            if (vehicleStartLocation != null)
            {
                locations.Add(vehicleStartLocation.id, vehicleStartLocation);
            }
            if (vehicleStopLocation != null)
            {
                locations.Add(vehicleStopLocation.id, vehicleStopLocation);
            }

            foreach (var hashOrderLocation in orderLocations.Values)
            {
                if (!locations.ContainsKey(hashOrderLocation.id))
                {
                    locations.Add(hashOrderLocation.id, hashOrderLocation);
                }
            }

            return locations;
        }

        /// <summary>
        /// Resets the count and mode flags, then returns at once if no re-planning is needed or the
        /// allowed maximum is 0 or less. When every shipment has the same latest delivery time and
        /// ignoring times is allowed, a single pass ignores only latest times. Otherwise a loop
        /// extends latest times and re-plans. After that, if still needed, automatic-order mode
        /// runs a pass with stations unfixed and the input plan cleared, and then a pass that
        /// ignores all time constraints. These two passes do not check the maximum, so the total
        /// can exceed it by two.
        /// </summary>
        private OptimizeShipmentsSingleVehicleResult ReOptimize(List<ShipmentCoordinates> shipments, Data.Vehicle vhc, RoutingParameters parameters, OptimizeShipmentsSingleVehicleResult returnResult, DateTime calculationDate)
        {
            returnResult.NumberOfReOptimizations = 0;
            returnResult.ReoptimizationModes = ReoptimizationMode.None;
            if (!NeedReOptimization(returnResult, parameters, calculationDate) || returnResult.NumberOfReOptimizations >= parameters.MaxNumberOfReoptimizationsAllowed)
            {
                return returnResult;
            }

            {
                if (CheckShipmentsHaveAllSameLatestTime(shipments) && parameters.IgnoreTimesAfterMaximumAllowedReoptimizations)
                {
                    parameters.IgnoreTimeConstraints = true;
                    parameters.OnlyIgnoreLatestTimes = true;
                    returnResult = ReoptimizeInternal(shipments, returnResult, vhc, parameters, ReoptimizationMode.AllSameLatestTime, calculationDate);
                }
                else
                {
                    // Example: with a maximum of 3 and every pass still late, the loop runs three
                    // passes and the count ends at 3.
                    do
                    {
                        AddTimeToShipments(shipments, calculationDate, parameters);
                        returnResult = ReoptimizeInternal(shipments, returnResult, vhc, parameters, ReoptimizationMode.Loop, calculationDate);
                    }
                    while (NeedReOptimization(returnResult, parameters, calculationDate) && returnResult.NumberOfReOptimizations < parameters.MaxNumberOfReoptimizationsAllowed);
                }

                if (NeedReOptimization(returnResult, parameters, calculationDate) && parameters.RoutingMode == RoutingParameters.RoutingModes.AutomaticCalculateOrder)
                {
                    parameters.ClearInputPlanIfStationsAreNotFixed = true;
                    parameters.SetStationsAreFixed(false, RoutingParameters.StationsAreFixedSources.ReOptOrder);
                    returnResult = ReoptimizeInternal(shipments, returnResult, vhc, parameters, ReoptimizationMode.UnfixedStations, calculationDate);
                }

                if (NeedReOptimization(returnResult, parameters, calculationDate) && parameters.IgnoreTimesAfterMaximumAllowedReoptimizations)
                {
                    parameters.IgnoreTimeConstraints = true;
                    parameters.OnlyIgnoreLatestTimes = false;
                    returnResult = ReoptimizeInternal(shipments, returnResult, vhc, parameters, ReoptimizationMode.IgnoreTimes, calculationDate);
                }
            }

            // A non-null Violations array on the final result turns its status into Violation.
            if (returnResult.Violations != null)
            {
                returnResult.Status = ResultStatus.Violation;
            }

            return returnResult;
        }

        /// <summary>
        /// True only when re-optimization is enabled and the result has routed shipments, is not an
        /// Exception, and has either unscheduled orders or a routed shipment whose active
        /// coordinate has a positive Delay.
        /// </summary>
        private static bool NeedReOptimization(OptimizeShipmentsSingleVehicleResult returnResult, RoutingParameters parameters, DateTime calculationDate)
        {
            if (parameters.DisableReoptimization)
            {
                return false;
            }

            if (returnResult.RoutedShipments == null)
            {
                return false;
            }

            if (returnResult.Status == ResultStatus.Exception)
            {
                return false;
            }

            if (returnResult.NumberOfUnscheduledOrders > 0)
            {
                return true;
            }

            var shipmentWithDelay = returnResult.RoutedShipments.Any(s => s.GetActiveShipmentCoordinate().Delay > 0);
            if (shipmentWithDelay)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Runs a fresh pass on the shipments and parameters as already adjusted. The new result
        /// carries the summed execution time, the previous count plus one, the previous mode flags
        /// ORed with this mode, and a link to the previous result.
        /// </summary>
        private OptimizeShipmentsSingleVehicleResult ReoptimizeInternal(List<ShipmentCoordinates> shipments, OptimizeShipmentsSingleVehicleResult returnResult, Data.Vehicle vhc, RoutingParameters parameters, ReoptimizationMode mode, DateTime calculationDate)
        {
            var tmpReturnResult = OptimizeShipmentsInternal(shipments, vhc, parameters, calculationDate);

            var lastReturnResult = returnResult;
            var count = returnResult.NumberOfReOptimizations;
            var lastReOptimizationMode = returnResult.ReoptimizationModes;

            returnResult = tmpReturnResult;
            returnResult.ExcecutionTimeInMs = lastReturnResult.ExcecutionTimeInMs + returnResult.ExcecutionTimeInMs;
            count++;
            returnResult.NumberOfReOptimizations = count;
            returnResult.ReoptimizationModes = lastReOptimizationMode | mode;
            returnResult.PreviousResult = lastReturnResult;

            return returnResult;
        }

        private static void AddTimeToShipments(List<ShipmentCoordinates> shipments, DateTime calculationDate, RoutingParameters parameters)
        {
            // One amount is computed once and applied to every eligible leg. Pickups of shipments
            // already picked up are skipped.
            var secondsToAdd = CalculateTimeToAdd(shipments, parameters);

            foreach (var shipment in shipments)
            {
                if (!shipment.IsPickedUp)
                {
                    AddTimeToLeg(shipment.From, secondsToAdd, calculationDate, parameters);
                }

                AddTimeToLeg(shipment.To, secondsToAdd, calculationDate, parameters);
            }
        }

        /// <summary>
        /// With the late-only option, only legs that are late at calculationDate are extended;
        /// otherwise every leg that has a latest time is. LatestTime and RelativeLatestTime move by
        /// the same number of seconds, and ReOptAdjustmentAmount keeps the running total. With 600
        /// s, a latest time of 10:00 becomes 10:10.
        /// </summary>
        private static void AddTimeToLeg(ShipmentCoordinate activeLeg, int addTimeInSeconds, DateTime calculationDate, RoutingParameters parameters)
        {
            var addTime = false;
            if (parameters.ReoptimizationAddTimeOnlyToLateShipmens)
            {
                if (activeLeg.IsShipmentLate(calculationDate))
                {
                    addTime = true;
                }
            }
            else if (activeLeg.LatestTime != null)
            {
                addTime = true;
            }

            if (addTime)
            {
                activeLeg.RelativeLatestTime += addTimeInSeconds;
                activeLeg.LatestTime = activeLeg.LatestTime.Value.AddSeconds(addTimeInSeconds);
                activeLeg.ReOptAdjustmentAmount += addTimeInSeconds;
            }
        }

        private static int CalculateTimeToAdd(List<ShipmentCoordinates> shipments, RoutingParameters parameters)
        {
            // Divides the largest active Delay by the number of shipments using integer division.
            // A largest delay of 900 over 4 shipments gives 225. That value, 0 and the configured
            // seconds are passed to Util.Max.
            if (parameters.ReoptimizationCalculateAddTimeFromShipments)
            {
                var shipmentsCount = shipments.Count;
                var totalDelay = shipments.Max(shi => shi.GetActiveShipmentCoordinate().Delay);
                var shipmentsDelay = totalDelay / shipmentsCount;

                return Util.Max(0, parameters.ReoptimizationAddTimeInSeconds, shipmentsDelay);
            }
            return parameters.ReoptimizationAddTimeInSeconds;
        }

        /// <summary>
        /// Returns false for null or empty input. Only the delivery (To) LatestTime is compared,
        /// and nulls compare equal, so all-null latest times count as the same.
        /// </summary>
        private static bool CheckShipmentsHaveAllSameLatestTime(List<ShipmentCoordinates> routedShipments)
        {
            if (routedShipments == null || routedShipments.Count == 0)
            {
                return false;
            }

            var first = routedShipments.FirstOrDefault().To.LatestTime;
            return routedShipments.All(a => a.To.LatestTime == first);
        }
    }
}
