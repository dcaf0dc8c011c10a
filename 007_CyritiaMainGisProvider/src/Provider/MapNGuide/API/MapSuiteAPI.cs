/*
 * Enums that name the values exchanged with the routing, tour planning and toll service in this
 * namespace. Enums marked with StringEnumConverter are written by name in Newtonsoft JSON. Enums
 * marked only DataContract are written as numbers by Newtonsoft unless its settings add a string
 * converter. EnumMember without a Value keeps the member name under DataContractSerializer.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// With DataContract alone, Newtonsoft writes this enum as 0, 1 or 2 by default.
    /// </summary>
    [DataContract]
    public enum RoutingType
    {
        [EnumMember]
        CONVENTIONAL,
        [EnumMember]
        HIGH_PERFORMANCE_ROUTING_WITH_FALLBACK_CONVENTIONAL,
        [EnumMember]
        HIGH_PERFORMANCE_ROUTING
    }

    /// <summary>
    /// StringEnumConverter writes and reads this enum as its member name, for example
    /// "PERFORMANCE".
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum TourPlanningCalculationMode
    {
        [EnumMember]
        PERFORMANCE,

        [EnumMember]
        STANDARD,

        [EnumMember]
        QUALITY,

        [EnumMember]
        AVOID_INTERSECTIONS,

        [EnumMember]
        CUSTOM,

        [EnumMember]
        EVALUATE,
    }

    [JsonConverter(typeof(StringEnumConverter))]
    public enum TaskType
    {
        [EnumMember]
        DEFAULT,

        [EnumMember]
        PICKUP,

        [EnumMember]
        DELIVERY,

        [EnumMember]
        VISIT
    }

    /// <summary>
    /// This enum has no DataContract or EnumMember attributes; the JSON converter alone decides its
    /// text.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum FixationType
    {
        VEHICLE_ORDERS,

        TRIP_TO_VEHICLE
    }

    [DataContract]
    public enum SegmentType
    {
        [EnumMember]
        NETWORK_SEGMENT,

        [EnumMember]
        LINK_SEGMENT,

        [EnumMember]
        COMBINED_TRANSPORT,

        [EnumMember]
        NOT_DRIVING
    }

    [DataContract]
    public enum NodeType
    {
        [EnumMember]
        NETWORK_NODE,

        [EnumMember]
        LINK_NODE,

        [EnumMember]
        INPUT_NODE
    }

    [DataContract]
    public enum CombinedTransportType
    {
        [EnumMember]
        BOAT,

        [EnumMember]
        RAIL
    }

    /// <summary>
    /// UNSPECIFIED comes last, so a default value of zero reads as PLANNING_HORIZON, not
    /// UNSPECIFIED.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum TourViolationType
    {
        [EnumMember]
        PLANNING_HORIZON,

        [EnumMember]
        OPERATING_INTERVAL,

        [EnumMember]
        OPENING_INTERVAL,

        [EnumMember]
        MAXIMUM_TRAVEL_TIME_PER_TOUR,

        [EnumMember]
        MAXIMUM_DRIVING_TIME_PER_TOUR,

        [EnumMember]
        REST_POSITION,

        [EnumMember]
        MAXIMUM_QUANTITY_SCENARIO,

        [EnumMember]
        VEHICLE_EQUIPMENT,

        [EnumMember]
        MAXIMUM_TRAVEL_TIME_PER_DRIVER,

        [EnumMember]
        MAXIMUM_DRIVING_TIME_PER_DRIVER,

        [EnumMember]
        UNSPECIFIED,
    }

    /// <summary>
    /// NONE comes last, so an uninitialized FuelType reads as DIESEL.
    /// </summary>
    [DataContract]
    public enum FuelType
    {
        [EnumMember]
        DIESEL,

        [EnumMember]
        GASOLINE,

        [EnumMember]
        COMPRESSED_NATURAL_GAS,

        [EnumMember]
        LIQUEFIED_PETROLEUM_GAS,

        [EnumMember]
        LIQUEFIED_NATURAL_GAS,

        [EnumMember]
        CNG_GASOLINE,

        [EnumMember]
        LPG_GASOLINE,

        [EnumMember]
        ETHANOL,

        [EnumMember]
        NONE
    }

    /// <summary>
    /// NONE comes last, so an uninitialized EngineType reads as COMBUSTION.
    /// </summary>
    [DataContract]
    public enum EngineType
    {
        [EnumMember]
        COMBUSTION,

        [EnumMember]
        ELECTRIC,

        [EnumMember]
        HYBRID,

        [EnumMember]
        NONE
    }

    /// <summary>
    /// The numbers are set explicitly and do not follow declaration order. EURO_5 is 0, so a
    /// default value reads as EURO_5, and NONE is 6. Numeric order therefore says nothing about
    /// member order, so do not compare these values with &lt; or &gt;.
    /// </summary>
    [DataContract]
    public enum EmissionStandardEU
    {     
        [EnumMember]
        NONE = 6,
        [EnumMember]
        EURO_0 = 1,
        [EnumMember]
        EURO_1 = 2,
        [EnumMember]
        EURO_2 = 3,
        [EnumMember]
        EURO_3 = 4,
        [EnumMember]
        EURO_4 = 5,
        [EnumMember]
        EURO_5 = 0,
        [EnumMember]
        EURO_EEV = 7,
        [EnumMember]
        EURO_6 = 8,
        [EnumMember]
        EURO_6c = 9,
        [EnumMember]
        EURO_7 = 10
    }

    [DataContract]
    public enum TollRoadType
    {
        [EnumMember]
        GENERAL,

        [EnumMember]
        CITY,

        [EnumMember]
        BRIDGE,

        [EnumMember]
        TUNNEL,

        [EnumMember]
        FERRY,

        [EnumMember]
        MOUNTAIN_PASS
    }

    /// <summary>
    /// UNSPECIFIED comes last, so a default value reads as ELECTRONIC_TOLL_COLLECTION_SUBSCRIPTION.
    /// </summary>
    [DataContract]
    public enum PaymentMethod
    {
        [EnumMember]
        ELECTRONIC_TOLL_COLLECTION_SUBSCRIPTION,

        [EnumMember]
        ELECTRONIC_TOLL_COLLECTION,

        [EnumMember]
        CASH,

        [EnumMember]
        CREDIT_CARD,

        [EnumMember]
        UNSPECIFIED
    }

    [DataContract]
    public enum EncodedGeometryType
    {
        /// <summary>
        /// Plain, unlike the other members, has no EnumMember, so DataContractSerializer treats it
        /// as outside the contract.
        /// </summary>
        Plain,

        [EnumMember]
        WKB,

        [EnumMember]
        WKT,

        [EnumMember]
        KML,

        [EnumMember]
        GEOJSON
    }

    [DataContract]
    public enum RouteEventType
    {
        [EnumMember]
        MANEUVER_EVENT,

        [EnumMember]
        TOUR_EVENT,

        [EnumMember]
        TOLL_EVENT,

        [EnumMember]
        WAYPOINT_EVENT,

        [EnumMember]
        ROUTE_VIOLATION_EVENT,

        [EnumMember]
        UTC_OFFSET_EVENT,

        [EnumMember]
        COUNTRY_EVENT,

        [EnumMember]
        COMBINED_TRANSPORT_EVENT
    }

    /// <summary>
    /// This enum carries both attributes: DataContractSerializer uses the EnumMember names, and
    /// Newtonsoft writes the same names as strings.
    /// </summary>
    [DataContract]
    [JsonConverter(typeof(StringEnumConverter))]
    public enum TourEventType
    {
        [EnumMember]
        DRIVING,

        [EnumMember]
        SERVICE,

        [EnumMember]
        WAITING,

        [EnumMember]
        BREAK,

        [EnumMember]
        DAILY_REST,

        [EnumMember]
        TRIP_START,

        [EnumMember]
        TRIP_END,

        [EnumMember]
        TOUR_START,

        [EnumMember]
        TOUR_END
    }

    /// <summary>
    /// Without EnumMember, only the StringEnumConverter gives these members their names in JSON.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum ElectricityType
    {
		NONE,
		BATTERY,
        HYDROGEN_FUEL_CELL
    }
}
