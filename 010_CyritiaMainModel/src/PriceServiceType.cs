/*
 * Describes a service type: its identifiers, display values, many behaviour flags, SMS time bounds
 * and lists of related records. A search lookup fills only the identity fields through
 * LoadAsSearchResult. Load calls that method first and then reads the remaining columns, so both
 * paths share the reads of OFF_Id, PST_Id, PST_SEL_Id, PST_Name and the default and active flags.
 * Neither loader touches the related lists or AccountingRules, which keep what the constructor
 * gave them: empty lists and null. Three properties are marked to be serialized whatever the
 * serializer's ignore settings.
 */
using System.Collections.Generic;
using System.Data;
using System.Text.Json.Serialization;
using NodaTime;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model;

public class PriceServiceType : ModelBase
{
    /// <summary>
    /// Both accessors forward to ModelBase unchanged, so save handling is the same as in the base
    /// class.
    /// </summary>
    public override SaveActions SaveAction
    {
        get => base.SaveAction;
        set => base.SaveAction = value;
    }

    /// <summary>
    /// Most foreign-key ids below are read through CheckForNullInteger. PST_Id, PST_SEL_Id,
    /// PST_DLC_Id and PST_Order are direct casts, so their columns must be non-null.
    /// </summary>
    public int                                  PST_Id                                    { get; set; }
    public int                                  PST_SEL_Id                                { get; set; }
    public int                                  PST_DLC_Id                                { get; set; }
    public int                                  PST_PTS_Id                                { get; set; }
    public int                                  PST_PDS_Id                                { get; set; }
    public int                                  PST_PDS_Id_Toll                           { get; set; }
    public int                                  PST_WCA_Id                                { get; set; }
    public int                                  PST_ROG_Id                                { get; set; }
    public int                                  PST_HSE_Id                                { get; set; }
    public int                                  PST_PCA_Id_FreightBill                    { get; set; }
    public int                                  PST_PCA_Id_PackageId                      { get; set; }
    public int                                  PST_Order                                 { get; set; }
    
    /// <summary>
    /// JsonIgnoreCondition.Never keeps this property in the JSON even when serializer options would
    /// skip default values. Without it, a stored 0 could be omitted, and reading the JSON back
    /// through the parameterless constructor would leave the constructor's 1.0 instead.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
    public decimal                              PST_EmissionFactor                        { get; set; }
    /// <summary>
    /// Code, name and description start as empty strings. Only PST_Name is set by
    /// LoadAsSearchResult; the other two need the full Load.
    /// </summary>
    public string                               PST_Code                                  { get; set; }
    public string                               PST_Name                                  { get; set; }
    public string                               PST_Descr                                 { get; set; }
    
    /// <summary>
    /// Always serialized, so a color of 0 is written out and not replaced by the constructor's
    /// nonzero default when the object is read back.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
    public int                                  PST_Color                                 { get; set; }
    public int                                  PST_BackgroundColor                       { get; set; }
    public bool                                 PST_AvailInternet                         { get; set; }
    public bool                                 PST_AutoDispatchEnabled                   { get; set; }
    public bool                                 PST_AutoDispatchSingleLeg                 { get; set; }
    public bool                                 PST_OffTimeIntermediate                   { get; set; }
    public bool                                 PST_OffTimePickup                         { get; set; }
    public bool                                 PST_OffTimeDelivery                       { get; set; }
    /// <summary>
    /// These four flags are nullable, read through CheckForNullableBool, so a row can leave them
    /// unset instead of forcing true or false.
    /// </summary>
    public bool?                                PST_ValidOrder                            { get; set; }
    public bool?                                PST_ReadyForInvoicing                     { get; set; }
    public bool?                                PST_NotToBeInvoiced                       { get; set; }
    public bool?                                PST_CyritiaDriverAllowAddPackage            { get; set; }
    public bool                                 PST_ConstructionService                   { get; set; }
    public bool                                 PST_SkipApprovalForChanges                { get; set; }
    public bool                                 PST_NoAutoConsolidation                   { get; set; }
    public bool                                 PST_NoAutoConsignment                     { get; set; }
    public bool                                 PST_NoLoadInDispatchScanningOnly          { get; set; }
    public bool                                 PST_TollCalculationEnabled                { get; set; }
    public bool                                 PST_TollLocalCurrency                     { get; set; }
    public bool                                 PST_TollConsiderVehicleDimensions         { get; set; }
    public bool                                 PST_TollCalculateRoundTrip                { get; set; }
    public bool                                 PST_AllowToRecalculateETAAutomatically    { get; set; }
    public bool                                 PST_AllowToRecalculateRouteAutomatically  { get; set; }
    /// <summary>
    /// Per-stop service times in seconds; null leaves the value unset on this service type.
    /// </summary>
    public int?                                 PST_ServiceTimeFirstStopSeconds           { get; set; }
    public int?                                 PST_ServiceTimeAdditionalStopSeconds      { get; set; }
    public bool                                 PST_DisallowSaveOrderWithoutPriceOnInternet { get; set; }
    public bool                                 PST_AllowSaveOrderWithoutPriceFromEDI     { get; set; }
    
    /// <summary>
    /// Always serialized because the constructor default is true. If a false value were dropped as
    /// a default, deserializing would turn it back into true.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
    public bool                                 PST_UseEmissionPricingWeight              { get; set; }
    /// <summary>
    /// SMS time bounds are times of day without a date, and either can be null.
    /// </summary>
    public LocalTime?                           PST_EarliestSMSTime                       { get; set; }
    public LocalTime?                           PST_LatestSMSTime                         { get; set; }

    /// <summary>
    /// Nullable and never set by the constructor or either loader, so it is null until a caller
    /// assigns it.
    /// </summary>
    public AccountingRuleGroup?                 AccountingRules                   { get; set; }
    /// <summary>
    /// The constructor starts these lists empty and neither loader fills them, so callers can
    /// iterate them without null checks.
    /// </summary>
    public List<EmissionFactor>                 EmissionFactors                   { get; set; }
    public List<RoutingAttribute>               RoutingAttributes                 { get; set; }
    public List<PriceListServiceType>           PriceListServiceTypes             { get; set; }
    public List<PriceServiceVehicle>            PriceServiceVehicles              { get; set; }
    public List<PriceServiceAddService>         PriceServiceAddServices           { get; set; }
    public List<PriceServiceTypeDeliveryOption> PriceServiceTypeDeliveryOptions   { get; set; }

    /// <summary>
    /// Defaults here matter beyond new records: a deserializer that omits a property leaves these
    /// values in place. The defaults are an active record, an emission factor of 1.0, emission
    /// pricing weight on, a nonzero color and empty strings and lists.
    /// </summary>
    public PriceServiceType()
    {
        PST_Color                       = -16777216;
        PST_Code                        = string.Empty;
        PST_Name                        = string.Empty;
        PST_Descr                       = string.Empty;
        IsActive                        = true;
        PST_EmissionFactor              = 1.0m;
        EmissionFactors                 = [];
        RoutingAttributes               = [];
        PriceListServiceTypes           = [];
        PriceServiceVehicles            = [];
        PriceServiceAddServices         = [];
        PriceServiceTypeDeliveryOptions = [];
        PST_UseEmissionPricingWeight    = true;
    }

    /// <summary>
    /// Reads only the columns a search result needs; the row must still carry OFF_Id, PST_Id,
    /// PST_SEL_Id, PST_Name, PST_Default and PST_Active, all non-null, or a cast throws.
    /// </summary>
    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id    = (int)dr["OFF_Id"];
        PST_Id    = (int)dr["PST_Id"];
        PST_SEL_Id = (int)dr["PST_SEL_Id"];
        PST_Name   = (string)dr["PST_Name"];
        IsDefault  = (bool)dr["PST_Default"];
        IsActive   = (bool)dr["PST_Active"];
    }

    /// <summary>
    /// Call this with a full row. It reuses LoadAsSearchResult for the shared columns, so those
    /// reads are not repeated here, and then reads every remaining scalar column.
    /// </summary>
    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        PST_DLC_Id                           = (int)dr["PST_DLC_Id"];
        PST_PTS_Id                           = Util.CheckForNullInteger(dr["PST_PTS_Id"]);
        PST_PDS_Id                           = Util.CheckForNullInteger(dr["PST_PDS_Id"]);
        PST_PDS_Id_Toll                    = Util.CheckForNullInteger(dr["PST_PDS_Id_Toll"]);
        PST_WCA_Id                           = Util.CheckForNullInteger(dr["PST_WCA_Id"]);
        PST_ROG_Id                           = Util.CheckForNullInteger(dr["PST_ROG_Id"]);
        PST_HSE_Id                           = Util.CheckForNullInteger(dr["PST_HSE_Id"]);
        PST_PCA_Id_FreightBill              = Util.CheckForNullInteger(dr["PST_PCA_Id_FreightBill"]);
        PST_PCA_Id_PackageId                = Util.CheckForNullInteger(dr["PST_PCA_Id_PackageId"]);
        PST_Order                            = (int)dr["PST_Order"];
        // Read through CheckForNullDecimal into a non-nullable decimal, so this value replaces the
        // constructor's 1.0 whatever the column holds.
        PST_EmissionFactor                   = Util.CheckForNullDecimal(dr["PST_EmissionFactor"]);
        // Code and description use direct casts, so unlike name lookups through search rows, a
        // full row must have non-null strings for both.
        PST_Code                             = (string)dr["PST_Code"];
        PST_Descr                            = (string)dr["PST_Descr"];
        PST_Color                            = (int)dr["PST_Color"];
        PST_BackgroundColor                  = (int)dr["PST_BackgroundColor"];
        PST_AvailInternet                    = (bool)dr["PST_AvailInternet"];
        PST_AutoDispatchEnabled              = (bool)dr["PST_AutoDispatchEnabled"];
        PST_AutoDispatchSingleLeg            = (bool)dr["PST_AutoDispatchSingleLeg"];
        PST_OffTimeIntermediate              = (bool)dr["PST_OffTimeIntermediate"];
        PST_OffTimePickup                    = (bool)dr["PST_OffTimePickup"];
        PST_OffTimeDelivery                  = (bool)dr["PST_OffTimeDelivery"];
        // These four go through CheckForNullableBool, matching their nullable properties. The
        // other flags in Load are direct bool casts and require non-null columns.
        PST_ValidOrder                       = Util.CheckForNullableBool(dr["PST_ValidOrder"]);
        PST_ReadyForInvoicing                = Util.CheckForNullableBool(dr["PST_ReadyForInvoicing"]);
        PST_NotToBeInvoiced                  = Util.CheckForNullableBool(dr["PST_NotToBeInvoiced"]);
        PST_CyritiaDriverAllowAddPackage       = Util.CheckForNullableBool(dr["PST_CyritiaDriverAllowAddPackage"]);
        PST_ConstructionService              = (bool)dr["PST_ConstructionService"];
        PST_SkipApprovalForChanges           = (bool)dr["PST_SkipApprovalForChanges"];
        PST_NoAutoConsolidation              = (bool)dr["PST_NoAutoConsolidation"];
        PST_NoAutoConsignment                = (bool)dr["PST_NoAutoConsignment"];
        PST_NoLoadInDispatchScanningOnly     = (bool)dr["PST_NoLoadInDispatchScanningOnly"];
        PST_TollCalculationEnabled           = (bool)dr["PST_TollCalculationEnabled"];
        PST_TollLocalCurrency                = (bool)dr["PST_TollLocalCurrency"];
        PST_TollConsiderVehicleDimensions    = (bool)dr["PST_TollConsiderVehicleDimensions"];
        PST_TollCalculateRoundTrip           = (bool)dr["PST_TollCalculateRoundTrip"];
        PST_AllowToRecalculateETAAutomatically = (bool)dr["PST_AllowToRecalculateETAAutomatically"];
        PST_AllowToRecalculateRouteAutomatically = (bool)dr["PST_AllowToRecalculateRouteAutomatically"];
        PST_ServiceTimeFirstStopSeconds      = Util.CheckForNullableInteger(dr["PST_ServiceTimeFirstStopSeconds"]);
        PST_ServiceTimeAdditionalStopSeconds = Util.CheckForNullableInteger(dr["PST_ServiceTimeAdditionalStopSeconds"]);
        PST_DisallowSaveOrderWithoutPriceOnInternet = (bool)dr["PST_DisallowSaveOrderWithoutPriceOnInternet"];
        PST_AllowSaveOrderWithoutPriceFromEDI = (bool)dr["PST_AllowSaveOrderWithoutPriceFromEDI"];
        // Overwrites the constructor's true with the stored value; the column must be non-null.
        PST_UseEmissionPricingWeight         = (bool)dr["PST_UseEmissionPricingWeight"];
        PST_EarliestSMSTime                  = Util.CheckForNullableLocalTime(dr["PST_EarliestSMSTime"]);
        PST_LatestSMSTime                    = Util.CheckForNullableLocalTime(dr["PST_LatestSMSTime"]);
    }
}
