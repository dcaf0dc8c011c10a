using System;
using System.Collections.Generic;
using System.Text;
using Cyritia.Main.AdjustedTime;
using System.Linq;
using Cyritia.Main.GisProvider.Data;
using Cyritia.Main.Model.Tables;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Cyritia.Main.GisProvider;

/// <summary>
/// Defines how distances and routes should be calculated by base class <see cref="GeoServicesBaseResolver"/> <br />
/// Also base class for <see cref="RoutingParameters"/>
/// </summary>
public class DistanceParameters : VehicleDimensions
{
    /// <summary>
    /// Sets default values on all properties
    /// </summary>
    public DistanceParameters()
    {
        // Departure reference defaults to 11:00 of the current day from the adjusted clock, so a
        // new instance depends on the date it is created.
        ReferenceTime = Time.Today.AddHours(11);
        // 100 and 30 here must match the defaults of the other constructor; the two constructors
        // differ only in how RouteLanguage is set.
        AvoidFerries = 100;
        DistanceTimeWeighting = 30;
        RouteLanguage = "EN";
    }

    /// <summary>
    /// Same defaults as the parameterless constructor, but RouteLanguage is derived from the
    /// terminology id instead of being fixed to "EN".
    /// </summary>
    public DistanceParameters(int DTT_Id)
    {
        ReferenceTime = Time.Today.AddHours(11);
        AvoidFerries = 100;
        DistanceTimeWeighting = 30;
        SetRouteLanguage(DTT_Id);
    }

    /// <summary>
    /// Use this to construct departure time for route
    /// </summary>
    [JsonIgnore]
    public DateTime ReferenceTime { get; set; }
    /// <summary>
    /// No documentation comment; the name suggests waypoints are returned with the result when
    /// true.
    /// </summary>
    public bool IncludeWayPointsInResult { get; set; }

    /// <summary>
    /// Set to indicate to which extend "Ferry" networks should be avoided during routing resolving
    /// </summary>
    public int AvoidFerries { get; set; }

    /// <summary>
    /// Set to indicate, 0-99, and that route optimalization should balance delivery time and distance.
    /// If this is set to 0 and Ferries to not 100 then delivery time will be calculated when constructing the route <see cref="TimePerNetworkClassParameters" />
    /// </summary>
    public int DistanceTimeWeighting { get; set; }

    /// <summary>
    /// Set to indicate whether Toll should be calculated during a route
    /// </summary>
    public bool TollCalculationEnabled { get; set; }
    /// <summary>
    /// Defaults to false like the other toll flags; only the constructor-set properties get
    /// non-default values.
    /// </summary>
    public bool TollConsiderVehicleDimensions { get; set; }

    /// <summary>
    /// Set to indicate whether Toll should be considered the global currency USD (or if false the currency in the region where the route takes place)
    /// </summary>
    public bool TollLocalCurrency { get; set; }

    /// <summary>
    /// Normally this is taken from the location of original toll calculation. If CurrencyCode is determined to be other than USD, please set TollLocalCurrency=False to get correct results
    /// </summary>
    public string CurrencyCode { get; set; }

    /// <summary>
    /// Indicates that the route return back (circular roundtrip)
    /// </summary>
    public bool TollCalculateRoundTrip { get; set; }

    /// <summary>
    /// langCode =3 lettered language code like EN,SV,FR,NO,DE,IT,ES,DA,FI,PT and
    /// </summary>
    public string RouteLanguage { get; set; }

    /// <summary>
    /// Disable cache lookup in the chosen service
    /// </summary>
    public bool DisableLocationCache { get; set; }

    /// <summary>
    /// Disable cache lookup if the chosen service has one for distance calculations
    /// </summary>
    public bool DisableDistanceCache { get; set; }

    /// <summary>
    /// Used in Cyritia Connectivity.CyritiaConfiguration.LoadDbPlugInShipmentsForAllSelectedVehicles code.  Query truck_attributes_more map layer to determine if shipment stop locations or Charger stations locations are within any of the restriction lines.  It will return a custom indicator to use in routing guide in mobile device.
    /// </summary>
    public bool UseTruckAttributesMapLayer { get; set; }

    /// <summary>
    /// Indicates whether routing shall create a violation message if roundtrip constraint is violated
    /// </summary>
    public bool EnableViolations { get; set; }

    /// <summary>
    /// Use this to indicate certain road types that a route should preferably use in "auto" routing. 
    /// Set this together with <see cref="PreferredRoutePenalty"/> to increase the penalty in the routing 
    /// and force the routing to choose the preferred routes
    /// supported values: “StateRoad” or “E-Road” or “ToolRoad” or “HasDTrafficRestrictions”
    /// "StateRoad,E-Road,ToolRoad,HasDTrafficRestrictions"
    /// </summary>
    public string PreferredRouteTypes { get; set; }
    /// <summary>
    /// Used together with <see cref="PreferredRouteTypes"/> <br/>
    /// Use this to set a value for the preferred routes to be chosen during "auto" routing
    /// Valid values: 0 - 100
    /// </summary>
    public int? PreferredRoutePenalty { get; set; }

    /// <summary>
    /// Used to get only locationcache info
    /// </summary>
    [JsonIgnore]
    public LocationParameters GeoCodingParameters => new LocationParameters { DisableLocationCache = this.DisableLocationCache };
    #region dont know  
    /// <summary>
    /// requires billing
    /// For each of the five axle load classes you can enter a list of toll subscriptions to be used.
    /// <para>example: </para>
    /// <para>TollSubscriptions TOTAL 100 </para>
    /// <para>TollSubscription EC 101 </para>
    /// <para>This means that in calculations of the toll we will add a subscription with the specified price and costs (TOTAL) and with a following EC code of (101) and a EC price code of (100). </para>
    /// <para>The purpose of all these codes is that the transporter and the sub supplier will 
    /// be able to calculate their toll costs and do the billing of the toll costs by a simple 
    /// script vs. each other.</para>
    /// </summary>
    public List<string> TollSubscriptions { get; set; }
    /// <summary>
    /// “member variable not used in XTour“
    /// </summary>
    public List<string> MinimumDistancesFromWaypoint { get; set; }
    /// <summary>
    ///  A list of routing network penalty values to be used in the calculation of the four types of networks: Road, Toll Road, Ferry, or Other. 
    /// Enter them in the order 1, 2, 3, 4, for instance, PenaltiesByNetworkClass 0 0 300 500.
    /// </summary>
    public List<int> PenaltiesByNetworkClass { get; set; }

    /// <summary>
    /// Null unless set; serialized only when non-null because default values are skipped when
    /// writing JSON.
    /// </summary>
    public List<double> MaximumSpeeds { get; set; }

    public List<double> MinimumSpeeds { get; set; }
    #endregion
    /// <summary>
    /// Changes the <see cref="RouteLanguage"/> according to DTT_Terminology 
    /// </summary>
    /// <param name="DTT_Id"></param>
    public void SetRouteLanguage(int DTT_Id)
    {
        // The int is cast straight to the enum, so an id with no matching member falls through to
        // the default branch and gives "EN".
        switch ((DTT_Terminology)DTT_Id)
        {
            case DTT_Terminology.Norwegian:
                // Norwegian terminology maps to "SV" rather than "NO".
                RouteLanguage = "SV";//<-routing doesnt support NO        
                break;
            case DTT_Terminology.English:
            case DTT_Terminology.Swedish:
            case DTT_Terminology.Finnish:
                // English, Swedish and Finnish all route in "EN"; Swedish terminology does not get
                // "SV" here.
                RouteLanguage = "EN";//<-routing doesnt support FI
                break;
            case DTT_Terminology.Danish:
                RouteLanguage = "DA";
                break;
            default:
                RouteLanguage = "EN";
                break;
        }
    }

    /// <summary>
    /// Replaces any previous CombinedTransport object rather than updating it.
    /// </summary>
    public void SetCombinedTransport(string Id, string Name, Coordinate departureLocation)
    {
        CombinedTransport = new CombinedTransportParameters
        {
            Id = Id,
            Name = Name,
            Coordinate = departureLocation
        };
    }

    /// <summary>
    /// A public field, not a property; it still takes part in the JSON used for GetHashCode because
    /// IncludeFields is on.
    /// </summary>
    public Dictionary<string, Dictionary<string, string>> CountryParamaters;

    public CombinedTransportParameters CombinedTransport { get; set; }

    #region Json Functions
    /// <summary>
    /// Shared options for the hash JSON: default values are left out and public fields are
    /// included, so CountryParamaters affects the hash.
    /// </summary>
    private static readonly JsonSerializerOptions _jsonOptions = new()
    {
        DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingDefault,
        IncludeFields = true,
    };

    /// <summary>
    /// Properties marked JsonIgnore (ReferenceTime, GeoCodingParameters) are not in this JSON, so
    /// they never change the hash.
    /// </summary>
    private string ToJSON()
    {
        return JsonSerializer.Serialize(this, _jsonOptions);
    }
    /// <summary>
    /// The hash is computed from the serialized state, so it changes whenever a serialized property
    /// changes; instances used as dictionary keys must not be mutated while stored.
    /// </summary>
    public override int GetHashCode()
    {
        string s = ToJSON();
        // A fixed byte-level hash of the JSON gives the same value across processes for equal
        // content, unlike string.GetHashCode.
        return ComputeDeterministicHash(s);
    }
    private static int ComputeDeterministicHash(string input)
    {
        // Serialize never returns null for an object, so this branch only guards the helper
        // itself.
        if (input is null)
            return 0;

        // unchecked lets the multiplication wrap modulo 2^32 as FNV-1a requires, even in a checked
        // build.
        unchecked
        {
            uint hash = 2166136261;              // FNV-1a offset basis
            foreach (var b in Encoding.UTF8.GetBytes(input))
            {
                hash ^= b;                       // XOR with byte
                hash *= 16777619;                // FNV-1a prime
            }

            // The uint bits are reinterpreted as int, so hashes above int.MaxValue become
            // negative.
            return (int)hash;
        }
    }
    #endregion
}
/// <summary>
/// Record type, so two instances with equal Id, Name and Coordinate compare equal.
/// </summary>
public record CombinedTransportParameters
{
    public string Id { get; set; }
    public string Name { get; set; }
    public Coordinate Coordinate { get; set; }
}
