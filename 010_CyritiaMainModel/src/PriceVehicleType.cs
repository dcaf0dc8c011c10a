/*
 * Describes a vehicle type: identifiers, display values, routing and toll strings, dimensions,
 * weights, emission data and per-stop service times. LoadAsSearchResult reads the identity, name
 * and default and active flags for search results. Load calls it first and then reads the other
 * columns. The constructor sets non-empty defaults, including a nonzero color and a route penalty
 * of -75, and creates the two lists. Neither loader fills the lists or AccountingRules. Three
 * properties are always serialized so their values survive a JSON round trip.
 */
using System.Collections.Generic;
using System.Data;
using System.Text.Json.Serialization;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model;

public class PriceVehicleType : ModelBase
{
    /// <summary>
    /// PVT_Id, PVT_SEL_Id and PVT_Order come from direct casts, so those columns must be non-null;
    /// the three ids further down go through CheckForNullInteger.
    /// </summary>
    public int                          PVT_Id                         { get; set; }
    public int                          PVT_SEL_Id                     { get; set; }
    public int                          PVT_Order                      { get; set; }
    
    /// <summary>
    /// Always serialized. The constructor default is -75, so if a 0 were dropped as a default
    /// value, reading the JSON back would give -75 instead of 0.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
    public int                          PVT_PreferredRoutesPenalty     { get; set; }
    /// <summary>
    /// All six strings start empty and are read with direct casts in Load, so their columns must be
    /// non-null.
    /// </summary>
    public string                       PVT_Code                       { get; set; }
    public string                       PVT_Name                       { get; set; }
    public string                       PVT_Descr                      { get; set; }
    public string                       PVT_VehicleProfile             { get; set; }
    public string                       PVT_VehicleTollSubscriptions   { get; set; }
    public string                       PVT_PreferredRoutes            { get; set; }
    
    /// <summary>
    /// Always serialized, so a color of 0 survives a round trip instead of turning into the
    /// constructor's nonzero value.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
    public int                          PVT_Color                      { get; set; }
    public int                          PVT_BackgroundColor            { get; set; }
    public bool                         PVT_AvailInternet              { get; set; }
    public bool                         PVT_UseTruckAttributesMapLayer { get; set; }
    public int                          PVT_TEV_Id                     { get; set; }
    public int                          PVT_EMC_Id                     { get; set; }
    public int                          PVT_FUE_Id                     { get; set; }
    public int                          PVT_Co2EmissionClassEU         { get; set; }
    /// <summary>
    /// Dimensions and weights are nullable and read through CheckForNullableInteger, so a vehicle
    /// can leave any of them unset.
    /// </summary>
    public int?                         PVT_TotalWeight                { get; set; }
    public int?                         PVT_AxleWeight                 { get; set; }
    public int?                         PVT_NumberOfAxles              { get; set; }
    public int?                         PVT_Height                     { get; set; }
    public int?                         PVT_Length                     { get; set; }
    public int?                         PVT_Width                      { get; set; }
    public int?                         PVT_CylinderCapacity           { get; set; }
    public int?                         PVT_HeightAboveFrontAxle       { get; set; }
    public bool                         PVT_ParticleFilterInstalled    { get; set; }
    
    /// <summary>
    /// Always serialized, so the property appears in the JSON even when it is null.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
    public decimal?                     PVT_EmissionGramPerKM          { get; set; }
    public decimal?                     PVT_FuelConsumption            { get; set; }
    public decimal?                     PVT_EmissionPricingWeightCapacity { get; set; }
    /// <summary>
    /// Per-stop service times in seconds. Nullable, so a vehicle type can leave them unset.
    /// </summary>
    public int?                         PVT_ServiceTimeFirstStopSeconds { get; set; }
    public int?                         PVT_ServiceTimeAdditionalStopSeconds { get; set; }

    /// <summary>
    /// Created empty by the constructor and not filled by either loader.
    /// </summary>
    public List<PriceServiceVehicle>    PriceServiceVehicles           { get; set; }
    /// <summary>
    /// Not set by the constructor or the loaders, so it stays null until assigned.
    /// </summary>
    public AccountingRuleGroup?         AccountingRules                { get; set; }
    public List<RoutingAttribute>       RoutingAttributes              { get; set; }

    /// <summary>
    /// These defaults also apply to a deserialized object whenever a property is missing from the
    /// JSON.
    /// </summary>
    public PriceVehicleType()
    {
        PVT_Color                    = -16777216;
        PVT_Code                     = string.Empty;
        PVT_Name                     = string.Empty;
        PVT_Descr                    = string.Empty;
        PVT_VehicleProfile           = string.Empty;
        PVT_VehicleTollSubscriptions = string.Empty;
        PVT_PreferredRoutes          = string.Empty;
        PVT_PreferredRoutesPenalty   = -75;
        IsActive                     = true;

        PriceServiceVehicles = new List<PriceServiceVehicle>();
        RoutingAttributes    = new List<RoutingAttribute>();
    }

    /// <summary>
    /// Needs OFF_Id, PVT_Id, PVT_SEL_Id, PVT_Name, PVT_Default and PVT_Active, all non-null, or a
    /// cast throws.
    /// </summary>
    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id    = (int)dr["OFF_Id"];
        PVT_Id    = (int)dr["PVT_Id"];
        PVT_SEL_Id = (int)dr["PVT_SEL_Id"];
        PVT_Name   = (string)dr["PVT_Name"];
        IsDefault  = (bool)dr["PVT_Default"];
        IsActive   = (bool)dr["PVT_Active"];
    }

    /// <summary>
    /// Runs LoadAsSearchResult first, so a full row must also include every search-result column.
    /// </summary>
    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        PVT_Order = (int)dr["PVT_Order"];
        PVT_Code = (string)dr["PVT_Code"];
        PVT_Descr = (string)dr["PVT_Descr"];
        PVT_VehicleProfile = (string)dr["PVT_VehicleProfile"];
        PVT_VehicleTollSubscriptions = (string)dr["PVT_VehicleTollSubscriptions"];
        PVT_PreferredRoutes = (string)dr["PVT_PreferredRoutes"];
        PVT_Color = (int)dr["PVT_Color"];
        PVT_BackgroundColor = (int)dr["PVT_BackgroundColor"];
        PVT_AvailInternet = (bool)dr["PVT_AvailInternet"];
        PVT_UseTruckAttributesMapLayer = (bool)dr["PVT_UseTruckAttributesMapLayer"];
        PVT_TEV_Id = Util.CheckForNullInteger(dr["PVT_TEV_Id"]);
        PVT_EMC_Id = Util.CheckForNullInteger(dr["PVT_EMC_Id"]);
        PVT_FUE_Id = Util.CheckForNullInteger(dr["PVT_FUE_Id"]);
        PVT_Co2EmissionClassEU = Util.CheckForNullInteger(dr["PVT_Co2EmissionClassEU"]);
        PVT_TotalWeight = Util.CheckForNullableInteger(dr["PVT_TotalWeight"]);
        PVT_AxleWeight = Util.CheckForNullableInteger(dr["PVT_AxleWeight"]);
        PVT_NumberOfAxles = Util.CheckForNullableInteger(dr["PVT_NumberOfAxles"]);
        PVT_Height = Util.CheckForNullableInteger(dr["PVT_Height"]);
        PVT_Length = Util.CheckForNullableInteger(dr["PVT_Length"]);
        PVT_Width = Util.CheckForNullableInteger(dr["PVT_Width"]);
        // Replaces the constructor's -75 with the stored value, which must be non-null.
        PVT_PreferredRoutesPenalty = (int)dr["PVT_PreferredRoutesPenalty"];
        PVT_CylinderCapacity = Util.CheckForNullableInteger(dr["PVT_CylinderCapacity"]);
        PVT_HeightAboveFrontAxle = Util.CheckForNullableInteger(dr["PVT_HeightAboveFrontAxle"]);
        PVT_ParticleFilterInstalled = (bool)dr["PVT_ParticleFilterInstalled"];
        PVT_EmissionGramPerKM = Util.CheckForNullableDecimal(dr["PVT_EmissionGramPerKM"]);
        PVT_FuelConsumption           = Util.CheckForNullableDecimal(dr["PVT_FuelConsumption"]);
        PVT_EmissionPricingWeightCapacity = Util.CheckForNullableDecimal(dr["PVT_EmissionPricingWeightCapacity"]);
        PVT_ServiceTimeFirstStopSeconds = Util.CheckForNullableInteger(dr["PVT_ServiceTimeFirstStopSeconds"]);
        PVT_ServiceTimeAdditionalStopSeconds = Util.CheckForNullableInteger(dr["PVT_ServiceTimeAdditionalStopSeconds"]);
        // These repeat reads already done in LoadAsSearchResult with the same columns, so the
        // result is unchanged.
        IsDefault = (bool)dr["PVT_Default"];
        IsActive = (bool)dr["PVT_Active"];
    }
}
