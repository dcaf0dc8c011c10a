/*
 * Carries a full shipment record as flat SHI_ properties beside OFF_Id, followed by an internal
 * group of change flags and EDT_Id, and a trailing SHI_Info. Ids are non-nullable ints that read 0
 * when unset, while most prices, times, distances and weights are decimal? so they can stay null.
 * Many figures appear both as an entered value and as a Calculated one. Time-window fields come as
 * a DateTime plus two TTY_TimeType properties each, and the shipment date is a NodaTime LocalDate.
 */
using Cyritia.Main.Model.Tables;
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class OrderDataStructureSaveShipmentParameter
{
    // object id
    public int OFF_Id { get; set; }

    // obj structure
    public int SHI_Id { get; set; }
    public int SHI_DEL_Id { get; set; }
    /// <summary>
    /// Three distinct DEL ids sit side by side: plain SHI_DEL_Id, a _Consignment one and a
    /// _StatisticsConsignment one; each is set on its own.
    /// </summary>
    public int SHI_DEL_Id_Consignment { get; set; }
    public int SHI_DEL_Id_StatisticsConsignment { get; set; }
    public int SHI_STS_Id { get; set; }
    public int SHI_STY_Id { get; set; }
    public int SHI_ADR_Id_From { get; set; }
    public int SHI_ADR_Id_To { get; set; }
    public int SHI_OFF_Id_Resource { get; set; }
    public int SHI_EMP_Id { get; set; }
    public int SHI_VHC_Id { get; set; }
    public int SHI_VHC_Id_Trailer { get; set; }
    public int SHI_WSE_Id { get; set; }
    public int SHI_SCO_Id { get; set; }
    /// <summary>
    /// SHI_ROU_OFF_Id and SHI_ROU_Id form a pair, like the OFF-prefixed ids elsewhere in these
    /// parameters.
    /// </summary>
    public int SHI_ROU_OFF_Id { get; set; }
    public int SHI_ROU_Id { get; set; }
    public int SHI_PST_Id_ResourcePricing { get; set; }
    public int SHI_REG_Id { get; set; }
    public int SHI_TAX_Id { get; set; }
    public int SHI_CUR_Id { get; set; }
    public int SHI_TRA_Id { get; set; }
    public int SHI_FBO_Id { get; set; }
    /// <summary>
    /// These bools all start false, so a flag left out of the object reads as not set.
    /// </summary>
    public bool SHI_Locked { get; set; }
    public bool SHI_Trashed { get; set; }
    public bool SHI_Problem { get; set; }
    public bool SHI_ValidOrder { get; set; }
    public bool SHI_NotToBeCredited { get; set; }
    public bool SHI_ShipmentChecked { get; set; }
    public bool SHI_NoFuelExtra { get; set; }
    public bool SHI_NoCurrencyExtra { get; set; }
    public bool SHI_DoNotAutoConsign { get; set; }
    public int SHI_Order { get; set; }
    public int SHI_ShipmentTypeIndex { get; set; }
    /// <summary>
    /// Manual prices are decimal?, so null is kept apart from an explicit price of 0.
    /// </summary>
    public decimal? SHI_ManualPrice { get; set; }
    public decimal? SHI_SharingFactor { get; set; }
    /// <summary>
    /// This edit flag sits beside SHI_SharingFactor; nothing in the class links the two.
    /// </summary>
    public bool SHI_SharingFactorManualEdit { get; set; }
    public decimal? SHI_CustomerManualPrice { get; set; }
    public decimal? SHI_CancellationReduction { get; set; }
    /// <summary>
    /// SHI_ShipmentDate is a date-only NodaTime LocalDate, while the pickup and delivery bounds
    /// below are DateTime values with a time of day.
    /// </summary>
    public LocalDate? SHI_ShipmentDate { get; set; }
    public DateTime? SHI_EarliestPickupDateTime { get; set; }
    public DateTime? SHI_LatestPickupDateTime { get; set; }
    public DateTime? SHI_EarliestDeliveryDateTime { get; set; }
    public DateTime? SHI_LatestDeliveryDateTime { get; set; }
    public DateTime? SHI_LogPickupTime { get; set; }
    public DateTime? SHI_LogDeliveryTime { get; set; }
    /// <summary>
    /// Eight TTY_TimeType properties, a Date one and a Time one for each of the four earliest and
    /// latest pickup and delivery bounds above.
    /// </summary>
    public TTY_TimeType SHI_TTY_Id_EarliestPickupDate { get; set; }
    public TTY_TimeType SHI_TTY_Id_LatestPickupDate { get; set; }
    public TTY_TimeType SHI_TTY_Id_EarliestDeliveryDate { get; set; }
    public TTY_TimeType SHI_TTY_Id_LatestDeliveryDate { get; set; }
    public TTY_TimeType SHI_TTY_Id_EarliestPickupTime { get; set; }
    public TTY_TimeType SHI_TTY_Id_LatestPickupTime { get; set; }
    public TTY_TimeType SHI_TTY_Id_EarliestDeliveryTime { get; set; }
    public TTY_TimeType SHI_TTY_Id_LatestDeliveryTime { get; set; }
    /// <summary>
    /// Minutes, distances and weights come as entered and Calculated pairs, each decimal? so either
    /// can be null independently.
    /// </summary>
    public decimal? SHI_TimeMinutes { get; set; }
    public decimal? SHI_CustomerTimeMinutes { get; set; }
    public decimal? SHI_CalculatedTimeMinutes { get; set; }
    public decimal? SHI_CalculatedCustomerTimeMinutes { get; set; }
    public decimal? SHI_DrivingTimeMinutes { get; set; }
    public decimal? SHI_CalculatedDrivingTimeMinutes { get; set; }
    public decimal? SHI_DistanceKm { get; set; }
    public decimal? SHI_CalculatedDistanceKm { get; set; }
    public decimal? SHI_CustomerDistanceKM { get; set; }
    public decimal? SHI_CalculatedCustomerDistanceKM { get; set; }
    /// <summary>
    /// Odometer and fuel figures come as start and end pairs; the class stores both and derives
    /// nothing from them.
    /// </summary>
    public decimal? SHI_OdometerStart { get; set; }
    public decimal? SHI_OdometerEnd { get; set; }
    public decimal? SHI_FuelUsageStart { get; set; }
    public decimal? SHI_FuelUsageEnd { get; set; }
    public decimal? SHI_AreaWeight { get; set; }
    public decimal? SHI_VolumeWeight { get; set; }
    public decimal? SHI_LoadMeterWeight { get; set; }
    public decimal? SHI_EmissionEstimate { get; set; }
    public decimal? SHI_CalculatedEmissionEstimate { get; set; }
    public decimal? SHI_ExtraDimension1Weight { get; set; }
    public decimal? SHI_ExtraDimension2Weight { get; set; }
    public decimal? SHI_ExtraDimension3Weight { get; set; }
    public decimal? SHI_ExtraDimension4Weight { get; set; }
    public decimal? SHI_ExtraDimension5Weight { get; set; }
    public decimal? SHI_TripCost { get; set; }
    /// <summary>
    /// Income, cost and resource figures are plain decimals, so unlike the nullable figures above
    /// they read 0 when unset.
    /// </summary>
    public decimal SHI_Income { get; set; }
    public decimal SHI_IndirectIncome { get; set; }
    public decimal SHI_InternalIndirectIncome { get; set; }
    public decimal SHI_Cost { get; set; }
    public decimal SHI_IndirectCost { get; set; }
    public decimal SHI_InternalIndirectCost { get; set; }
    public decimal SHI_ResourceValue { get; set; }
    public decimal SHI_InternalIndirectResourceValue { get; set; }
    public bool SHI_MainShipment { get; set; }
    public decimal? SHI_MainShipmentDeductionShare { get; set; }
    /// <summary>
    /// Declared string? while the other strings here are plain string; the annotation only affects
    /// nullable analysis at compile time.
    /// </summary>
    public string? SHI_SubcontractorResource { get; set; }

    // internal
    public bool priceChanged { get; set; }
    /// <summary>
    /// resourceChanged, routeChanged and lockedChanged join priceChanged as bools that start false;
    /// the class sets none of them itself.
    /// </summary>
    public bool resourceChanged { get; set; }
    public bool routeChanged { get; set; }
    public bool lockedChanged { get; set; }
    public int EDT_Id { get; set; }

    /// <summary>
    /// SHI_Info sits after the internal group as a plain string, null until set.
    /// </summary>
    public string SHI_Info { get; set; }
}
