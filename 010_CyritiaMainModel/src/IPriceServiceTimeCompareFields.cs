using NodaTime;

namespace Cyritia.Main.Model;

/// <summary>
/// The fields a service-time rule exposes for comparison. PriceServiceTime implements it, so two
/// rules can be compared through this interface without depending on the concrete class.
/// </summary>
public interface IPriceServiceTimeCompareFields
{
    int    PSM_PST_Id                   { get; set; }
    bool   PSM_IsSaturdayWorkingDay     { get; set; }
    bool   PSM_IsSundayWorkingDay       { get; set; }
    string PSM_LikeFrom                 { get; set; }
    string PSM_StartFrom                { get; set; }
    string PSM_StopFrom                 { get; set; }
    string PSM_LikeTo                   { get; set; }
    string PSM_StartTo                  { get; set; }
    string PSM_StopTo                   { get; set; }
    int    PSM_PZO_Id_From              { get; set; }
    int    PSM_PZO_Id_To                { get; set; }
    int    PSM_COU_Id_From              { get; set; }
    int    PSM_COU_Id_To                { get; set; }
    /// <summary>
    /// Each timing limit can come from a minute offset, a fixed LocalTime or a driving-time factor.
    /// Null means that source is not set for the limit.
    /// </summary>
    int?   PSM_PickupEarliestMinutes    { get; set; }
    int?   PSM_PickupLatestMinutes      { get; set; }
    int?   PSM_DeliveryEarliestMinutes  { get; set; }
    int?   PSM_DeliveryLatestMinutes    { get; set; }
    LocalTime? PSM_PickupEarliestFixedTime   { get; set; }
    LocalTime? PSM_PickupLatestFixedTime     { get; set; }
    LocalTime? PSM_DeliveryEarliestFixedTime { get; set; }
    LocalTime? PSM_DeliveryLatestFixedTime   { get; set; }
    decimal?   PSM_DeliveryEarliestDrivingTimeFactor { get; set; }
    decimal?   PSM_DeliveryLatestDrivingTimeFactor   { get; set; }
    /// <summary>
    /// The four Mandatory flags are plain bools and always have a value. That differs from the
    /// nullable limit values above.
    /// </summary>
    bool   PSM_PickupEarliestMandatory   { get; set; }
    bool   PSM_PickupLatestMandatory     { get; set; }
    bool   PSM_DeliveryEarliestMandatory { get; set; }
    bool   PSM_DeliveryLatestMandatory   { get; set; }
}
