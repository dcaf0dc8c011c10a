using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;
using Cyritia.Main.GisProvider.Data;
using Cyritia.Main.GisProvider.Provider.MapNGuide.API;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Serialization;
using System.Text;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide
{
    public partial class XTour2Base
    {

        /// <summary>
        /// A waypoint that combines an actual input waypoint with interaction parameters about the waypoint.
        /// </summary>
        [DataContract]
        public class CombinedTransportViaWaypoint : InputWaypoint
        {
            /// <summary>
            /// An identifier that should be present in a waypoint list exactly twice, providing the mode changer locations to be used.
            /// </summary>
            [DataMember(Name = "combinedTransportId", EmitDefaultValue = false)]
            [JsonProperty("combinedTransportId")]
            public string CombinedTransportId { get; set; }
        }



        /// <summary>
        /// The flags of standard feature layers enabled by default
        /// </summary>
        [Flags]
        public enum FeatureLayers : int
        {
            /// <summary>
            /// Only the names of these flags are sent, as theme ids; their numeric values are not
            /// used here.
            /// </summary>
            PTV_PreferredRoutes = 1 << 0,

            PTV_RestrictionZones = 1 << 1,

            PTV_SpeedPatterns = 1 << 2,

            PTV_TimeZones = 1 << 3,

            PTV_TruckAttributes = 1 << 4,

            PTV_TrafficIncidents = 1 << 5
        }

        public class PlanToursRequest : RequestBase
        {
            public Location[] locations { get; set; }

            public Order[] orders { get; set; }

            public Fleet fleet { get; set; }

            public InputPlan inputPlan { get; set; }

            public PlanToursOptions planToursOptions { get; set; }

            public DistanceMode distanceMode { get; set; }
        }

        public class Location
        {
            public string id { get; set; }

            public RouteLocation routeLocation { get; set; }

            /// <summary>
            /// Used only inside this program to group sites; it is never sent to the service.
            /// </summary>
            [JsonIgnore]
            public int neighbouringSequenceId { get; set; }
        }

        public class RouteLocation
        {
        }

        public class OffRoadRouteLocation : RouteLocation
        {
            public Coordinate offRoadCoordinate { get; set; }

            public Coordinate roadAccessCoordinate { get; set; }

            /// <summary>
            /// This throws if either coordinate is null.
            /// </summary>
            public override int GetHashCode()
            {
                return offRoadCoordinate.GetHashCode() ^ roadAccessCoordinate.GetHashCode();
            }
        }

        public class OnRoadRouteLocation : RouteLocation
        {
            public Coordinate coordinate { get; set; }

            public override int GetHashCode()
            {
                return coordinate.GetHashCode();
            }
        }

        public class Coordinate
        {
            public double x { get; set; }

            public double y { get; set; }

            public override int GetHashCode()
            {
                return HashCode.Combine(x, y);
            }
        }

        /// <summary>
        /// Compares locations by coordinate value rather than by reference, so equal points are
        /// treated as one both in the matrix start list and when grouping customers.
        /// </summary>
        internal class RouteLocationComparer : IEqualityComparer<RouteLocation>
        {
            public bool Equals(RouteLocation a, RouteLocation b)
            {
                if (a == null && b == null)
                    return true;
                if (a == null || b == null)
                    return false;
                if (a is OnRoadRouteLocation a1 && b is OnRoadRouteLocation b1)
                    return a1.coordinate.x == b1.coordinate.x && a1.coordinate.y == b1.coordinate.y;
                if (a is OffRoadRouteLocation a2 && b is OffRoadRouteLocation b2)
                    return a2.roadAccessCoordinate.x == b2.roadAccessCoordinate.x
                        && a2.roadAccessCoordinate.y == b2.roadAccessCoordinate.y
                        && a2.offRoadCoordinate.x == b2.offRoadCoordinate.x
                        && a2.offRoadCoordinate.y == b2.offRoadCoordinate.y;
                // Mixed subtypes fall back to reference equality, which is false for distinct
                // instances.
                return a.Equals(b);
            }

            public int GetHashCode(RouteLocation obj)
            {
                if (obj is OnRoadRouteLocation obj1)
                    return obj1.GetHashCode();
                if (obj is OffRoadRouteLocation obj2)
                    return obj2.GetHashCode();
                return obj.GetHashCode();
            }
        }

        public class Site : Location
        {
            public Interval[] openingIntervals { get; set; }

            /// <summary>
            /// Always serialized, so a service time of 0 is still sent even though default values
            /// are ignored.
            /// </summary>
            [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
            public double serviceTimePerStop { get; set; }

            [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
            public bool ignoreVehicleDependentServiceTimeFactorForOrders { get; set; }
        }

        
        /// <summary>
        /// The basic data for a customer site. A vehicle delivers to such a customer site or picks up from such a customer site.
        /// </summary>
        public class CustomerSite : Site
        {
            /// <summary>
            /// Set as a side effect of GetHashCode and read back by CreateLocationAndAddToList to
            /// find the site it merges into.
            /// </summary>
            [JsonIgnore]
            public string hash { get; set; }

            [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
            public string customerId { get; set; }

            [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
            public int tripSectionNumber { get; set; }

            /// <summary>
            /// JsonIgnore wins over the JsonProperty attribute, so the name is never sent.
            /// </summary>
            [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
            [JsonIgnore]
            public string name { get; set; }

            /// <summary>
            /// Builds the deduplication key from the first opening interval, the coordinate and the
            /// service time. Only on-road sites work here, and sites without a start/end first
            /// interval use an empty interval. The string hash varies between processes, so the key
            /// is only valid within one run. Service times are usually still 0 when this is called.
            /// </summary>
            public override int GetHashCode()
            {
                var interval = openingIntervals?.FirstOrDefault() as StartEndInterval
                    ?? new StartEndInterval();
                var coord = routeLocation as OnRoadRouteLocation;
                var servicetime = serviceTimePerStop;
                var hashraw = new StringBuilder();
                hashraw.Append(interval.Start);
                hashraw.Append(interval.End);
                hashraw.Append(coord.coordinate.x);
                hashraw.Append(coord.coordinate.y);
                hashraw.Append(servicetime);
                hash = hashraw.ToString();
                return hash.GetHashCode();
            }
        }
        /// <summary>
        /// The start or stop location of a vehicle.
        /// </summary>
        public class VehicleLocation : Location
        {
        }

        public class Fleet
        {
            /// <summary>
            /// The list of vehicles of the fleet in this request.
            /// </summary>
            public Vehicle[] vehicles { get; set; }

            public Driver[] drivers { get; set; }
        }

        public class Vehicle
        {
            /// <summary>
            /// The ids of the vehicle instances represented by this vehicle.
            /// If more than one id is used, the vehicle instances having an id of this list must have the same configurations except possibly their ids.
            /// </summary>
            public string[] ids { get; set; }

            /// <summary>
            /// The time interval during which the vehicle is allowed to deliver orders. The tour start time and tour end time refer to this tour start interval. Specifically, the vehicle cannot leave before the start of the interval and cannot arrive later than into the interval.
            /// </summary>
            public StartEndInterval tourStartInterval;
            public MaximumQuantityScenario[] maximumQuantityScenarios { get; set; }

            public string distanceMatrixId { get; set; }

            public string startLocationId { get; set; }

            public string endLocationId { get; set; }

            /// <summary>
            /// Serialized even at its default, but CreateVehicle never leaves it at 0.
            /// </summary>
            public double serviceTimeFactorForOrders { get; set; }

            public double serviceTimePerStop { get; set; }

            /// <summary>
            /// If vehicles are not used, this property can be left empty and an empty id list can be used. The plan tours service then uses only the number of vehicles determined by these lists.
            /// </summary>
            public string[] equipment { get; set; }

            public string[] orderGroupIds { get; set; }
        }

        public class MaximumQuantityScenario
        {
            public List<double> quantities { get; set; }
        }

        public class ToursResponse
        {
            // Cost report of this tour plan (valid only if orders have been planned).
            public CostReport costReport { get; set; }

            // The list of tours if orders have been planned
            public Tour[] tours { get; set; }

            // List of reports for more detailed information about the planned tours.
            public API.TourReport[] tourReports { get; set; }

            // The orders that has not been planned to any tour.
            public string[] orderIdsNotPlanned { get; set; }

            // The vehicles that has not been planned to any tour.
            public string[] vehicleIdsNotPlanned { get; set; }

            // The list of vehicle ids that should be considered with caution, because the calculated tours have
            // legal violations. For more details, search the result for the term TourViolation.
            public string[] vehicleIdsWithTourViolations { get; set; }

            // The list of vehicle ids that should be considered with caution, because time cost for some part of the
            // calculated route are not valid.
            public string[] vehicleIdsWithRouteViolations { get; set; }

            // The list of vehicle ids that should be considered with caution, because time and distance between
            // locations are based on a direct distance and not on time dependent information.
            public string[] vehicleIdsWithDirectDistanceEstimation { get; set; }

            // True, if there are tour violations.
            public bool violated { get; set; }

            // True, if the therse are tour route violations.
            public bool routeViolated { get; set; }

            // The stored request id that can be used with the loadRequest operation.
            public string storedRequestId { get; set; }
        }

        public class Job
        {
            /// <summary>
            /// The id of the job which can be used for further operations and watching for the progress of the job.
            /// </summary>
            public string id { get; set; }

            /// <summary>
            /// The status of the job.
            /// </summary>
            public JobStatus status { get; set; }

            /// <summary>
            /// Further information about the progress of a job which is in the state RUNNING.
            /// </summary>
            public JobProgress progress { get; set; }

            /// <summary>
            /// The elapsed time in milliseconds within the implementation instance that handles the job and where an instance may restart and loose the previous elapsed time or may begin with a value greater than 0..
            /// </summary>
            public int elapsedTime { get; set; }
        }

        /// <summary>
        /// Enum values travel as their names, so renaming a member breaks the mapping.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum JobStatus
        {
            QUEUING,
            RUNNING,
            STOPPING,
            SUCCEEDED,
            FAILED,
            DELETED,
            UNKNOWN
        }

        public class JobProgress
        {
        }

        public class TourPlanProgress : JobProgress
        {
        }
        /// <summary>
        /// A watch request to get a new status of a given job.
        /// </summary>
        public class WatchRequest
        {
            /// <summary>
            /// The job id of the watched job.
            /// </summary>
            public string id { get; set; }
        }
        /// <summary>
        /// A job request operation to get a new status of a given job.
        /// </summary>
        public class JobRequest
        {
            /// <summary>
            /// The job id of the watched job.
            /// </summary>
            public string id { get; set; }
        }

        public class CreateDistanceMatrixRequest : RequestBase
        {
            public RouteLocation[] startLocations { get; set; }

            public RouteLocation[] destinationLocations { get; set; }

            public string label { get; set; }


            public DistanceMatrixOptions distanceMatrixOptions { get; set; }
        }

        public class DistanceMatrixOptions
        {
            public TimeConsideration timeConsideration { get; set; }

            public string contentSnapshotId { get; set; }

            public GeographicRestrictions geographicRestrictions { get; set; }

            public double detourFactor { get; set; }

            public double averageSpeed { get; set; }

            public RoutingType routingType { get; set; }

            public string highPerformanceRoutingNetworkId { get; set; }
        }

        /// <summary>
        /// The service matches these names as text, so their spelling must stay as it is.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum RoutingType
        {
            CONVENTIONAL,
            HIGH_PERFORMANCE_ROUTING_WITH_FALLBACK_CONVENTIONAL,
            HIGH_PERFORMANCE_ROUTING
        }

        /// <summary>
        /// Its subclasses are told apart through the $type hint that ConvertToHTTPContent writes.
        /// </summary>
        public abstract class TimeConsideration
        {
            protected TimeConsideration() { }
        }

        public class ExactTimeConsiderationAtArrival : TimeConsideration
        {
            public DateTime referenceTime { get; set; }
        }

        public class ExactTimeConsiderationAtStart : TimeConsideration
        {
            public DateTime referenceTime { get; set; }
        }

        public class MultipleTravelTimesConsideration : TimeConsideration
        {
            public StartEndInterval horizon { get; set; }
        }

        public class OptimisticTimeConsideration : TimeConsideration
        { }

        public class SnapshotTimeConsideration : TimeConsideration
        {
            public DateTime referenceTime { get; set; }
        }

        public class TimeSpanConsideration : TimeConsideration
        {
            public DateTime referenceTime { get; set; }

            public double timeSpan { get; set; }
        }

        public class GeographicRestrictions
        {
            public string[] allowedCountries { get; set; }

            public string[] prohibitedCountries { get; set; }
        }

        public class ListHighPerformanceRoutingNetworksRequest : RequestBase
        {
            /// <summary>
            /// If not set or empty, all networks will be returned. Else the networks of given ids will be returned (if they match the other filters set).
            /// </summary>
            public string[] ids { get; set; }
            /// <summary>
            /// If set to true, then the response contains only the information requested by the request parameters.
            /// </summary>
            public bool returnOnlyMatchingNetworks { get; set; }
        }

        public class DistanceMatrixResponse
        {
            public DistanceMatrixSummary summary { get; set; }

            public DistanceMatrixContents contents { get; set; }
        }

        public class DistanceMatrixSummary
        {
            public string id { get; set; }

            public int numberOfStartLocations { get; set; }

            public int numberOfDestinationLocations { get; set; }

            public double percentageOfDirectDistanceRelations { get; set; }

            public RoutingType routingType { get; set; }

            public string label { get; set; }
        }

        public abstract class DistanceMatrixContents
        {
            protected DistanceMatrixContents() { }
        }

        /// <summary>
        /// Simple arrays of arrays containing the real values.
        /// </summary>
        public class DistanceMatrixContentsArrays : DistanceMatrixContents
        {
            public double[] distances { get; set; }

            public double[] travelTimes { get; set; }

            public bool[] violated { get; set; }


            public bool[] estimatedByDirectDistance { get; set; }


            public double[] tollCosts { get; set; }
        }

        /// <summary>
        /// Arrays of arrays encoded as byte arrays, which can be added to each other.
        /// </summary>
        public class DistanceMatrixContentsEncodedArrays : DistanceMatrixContents
        {
            public byte[] distances { get; set; }

            public byte[] travelTimes { get; set; }

            public byte[] violated { get; set; }

            public byte[] estimatedByDirectDistance { get; set; }

            public byte[] tollCosts { get; set; }
        }

        public class HighPerformanceRoutingNetworksListResponse
        {
            public HighPerformanceRoutingNetworkInformation[] highPerformanceRoutingNetworkInformation { get; set; }
        }

        public class HighPerformanceRoutingNetworkInformation
        {
            public HighPerformanceRoutingNetworkDescription highPerformanceRoutingNetworkDescription { get; set; }
        }

        public class HighPerformanceRoutingNetworkDescription
        {
            public string id { get; set; }

            public string label { get; set; }

            public HighPerformanceRoutingNetworkOptions highPerformanceRoutingNetworkOptions { get; set; }

            public string tenant { get; set; }

            public string scope { get; set; }
        }

        public class HighPerformanceRoutingNetworkOptions
        {
            /// <summary>
            /// This member is private, so Newtonsoft does not deserialize it by default.
            /// </summary>
            TimeConsideration timeConsideration { get; set; }

            public string contentSnapshotId { get; set; }

            public GeographicRestrictions geographicRestrictions { get; set; }
        }
    }
}
