/*
 * Holds one service-time rule and fills it from a DataRow. Load copies each PSM_ column into the
 * property of the same name. It uses Util helpers for columns read into nullable or defaulted
 * values, and direct casts for OFF_Id, PSM_Id, the bool flags and PSM_Remark, whose columns must
 * therefore hold non-null values of exactly those types. The constructor gives every string
 * property an empty string and ServiceTimeServiceTypes an empty list. Load never fills that list,
 * so related service types are attached by other code.
 */
using System.Collections.Generic;
using System.Data;
using NodaTime;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model;

/// <summary>
/// Implementing IPriceServiceTimeCompareFields lets code that holds only the interface read and
/// compare this rule's fields without referring to the concrete class.
/// </summary>
public class PriceServiceTime : ModelBase, IPriceServiceTimeCompareFields
{
    public int PSM_Id { get; set; }
    public int PSM_PST_Id { get; set; }
    public int PSM_STG_Id { get; set; }
    public int PSM_PZO_Id_From { get; set; }
    public int PSM_PZO_Id_To { get; set; }
    public int PSM_COU_Id_From { get; set; }
    public int PSM_COU_Id_To { get; set; }
    /// <summary>
    /// The minute offsets, fixed times and driving-time factors are nullable, so a rule can leave a
    /// bound unset rather than storing 0 or midnight.
    /// </summary>
    public int? PSM_PickupEarliestMinutes { get; set; }
    public int? PSM_PickupLatestMinutes { get; set; }
    public int? PSM_DeliveryEarliestMinutes { get; set; }
    public int? PSM_DeliveryLatestMinutes { get; set; }
    /// <summary>
    /// NodaTime LocalTime values are times of day with no date or time zone, so they say nothing
    /// about which day they apply to.
    /// </summary>
    public LocalTime? PSM_PickupEarliestFixedTime { get; set; }
    public LocalTime? PSM_PickupLatestFixedTime { get; set; }
    public LocalTime? PSM_DeliveryEarliestFixedTime { get; set; }
    public LocalTime? PSM_DeliveryLatestFixedTime { get; set; }
    public decimal? PSM_DeliveryEarliestDrivingTimeFactor { get; set; }
    public decimal? PSM_DeliveryLatestDrivingTimeFactor { get; set; }
    /// <summary>
    /// The four Mandatory flags are plain bools read with direct casts in Load, so their columns
    /// must never be DBNull.
    /// </summary>
    public bool PSM_PickupEarliestMandatory { get; set; }
    public bool PSM_PickupLatestMandatory { get; set; }
    public bool PSM_DeliveryEarliestMandatory { get; set; }
    public bool PSM_DeliveryLatestMandatory { get; set; }
    /// <summary>
    /// These strings start as empty from the constructor, and Load overwrites them through
    /// CheckForNullString.
    /// </summary>
    public string PSM_LikeFrom { get; set; }
    public string PSM_StartFrom { get; set; }
    public string PSM_StopFrom { get; set; }
    public string PSM_LikeTo { get; set; }
    public string PSM_StartTo { get; set; }
    public string PSM_StopTo { get; set; }
    public LocalTime? PSM_CutOffTime { get; set; }
    public bool PSM_IsSaturdayWorkingDay { get; set; }
    public bool PSM_IsSundayWorkingDay { get; set; }
    public string PSM_Remark { get; set; }
    /// <summary>
    /// Load does not touch this list; it keeps the constructor's empty list until a caller fills
    /// it.
    /// </summary>
    public List<ServiceTimeServiceType> ServiceTimeServiceTypes { get; set; }

    /// <summary>
    /// Setting the strings to empty rather than null lets callers use them on a new, unloaded
    /// instance without null checks.
    /// </summary>
    public PriceServiceTime()
    {
        PSM_LikeFrom = "";
        PSM_StartFrom = "";
        PSM_StopFrom = "";
        PSM_LikeTo = "";
        PSM_StartTo = "";
        PSM_StopTo = "";
        PSM_Remark = "";
        ServiceTimeServiceTypes = [];
    }

    /// <summary>
    /// The row must contain OFF_Id and every PSM_ column named below; a missing column makes the
    /// DataRow indexer throw ArgumentException. A direct cast throws InvalidCastException if its
    /// column is DBNull or of another type.
    /// </summary>
    public void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        PSM_Id = (int)dr["PSM_Id"];
        PSM_PST_Id = Util.CheckForNullInteger(dr["PSM_PST_Id"]);
        PSM_STG_Id = Util.CheckForNullInteger(dr["PSM_STG_Id"]);
        PSM_PZO_Id_From = Util.CheckForNullInteger(dr["PSM_PZO_Id_From"]);
        PSM_PZO_Id_To = Util.CheckForNullInteger(dr["PSM_PZO_Id_To"]);
        PSM_COU_Id_From = Util.CheckForNullInteger(dr["PSM_COU_Id_From"]);
        PSM_COU_Id_To = Util.CheckForNullInteger(dr["PSM_COU_Id_To"]);
        PSM_PickupEarliestMinutes = Util.CheckForNullableInteger(dr["PSM_PickupEarliestMinutes"]);
        PSM_PickupLatestMinutes = Util.CheckForNullableInteger(dr["PSM_PickupLatestMinutes"]);
        PSM_DeliveryEarliestMinutes = Util.CheckForNullableInteger(dr["PSM_DeliveryEarliestMinutes"]);
        PSM_DeliveryLatestMinutes = Util.CheckForNullableInteger(dr["PSM_DeliveryLatestMinutes"]);
        PSM_PickupEarliestFixedTime = Util.CheckForNullableLocalTime(dr["PSM_PickupEarliestFixedTime"]);
        PSM_PickupLatestFixedTime = Util.CheckForNullableLocalTime(dr["PSM_PickupLatestFixedTime"]);
        PSM_DeliveryEarliestFixedTime = Util.CheckForNullableLocalTime(dr["PSM_DeliveryEarliestFixedTime"]);
        PSM_DeliveryLatestFixedTime = Util.CheckForNullableLocalTime(dr["PSM_DeliveryLatestFixedTime"]);
        PSM_DeliveryEarliestDrivingTimeFactor = Util.CheckForNullableDecimal(dr["PSM_DeliveryEarliestDrivingTimeFactor"]);
        PSM_DeliveryLatestDrivingTimeFactor = Util.CheckForNullableDecimal(dr["PSM_DeliveryLatestDrivingTimeFactor"]);
        PSM_PickupEarliestMandatory = (bool)dr["PSM_PickupEarliestMandatory"];
        PSM_PickupLatestMandatory = (bool)dr["PSM_PickupLatestMandatory"];
        PSM_DeliveryEarliestMandatory = (bool)dr["PSM_DeliveryEarliestMandatory"];
        PSM_DeliveryLatestMandatory = (bool)dr["PSM_DeliveryLatestMandatory"];
        PSM_LikeFrom = Util.CheckForNullString(dr["PSM_LikeFrom"]);
        PSM_StartFrom = Util.CheckForNullString(dr["PSM_StartFrom"]);
        PSM_StopFrom = Util.CheckForNullString(dr["PSM_StopFrom"]);
        PSM_LikeTo = Util.CheckForNullString(dr["PSM_LikeTo"]);
        PSM_StartTo = Util.CheckForNullString(dr["PSM_StartTo"]);
        PSM_StopTo = Util.CheckForNullString(dr["PSM_StopTo"]);
        PSM_CutOffTime = Util.CheckForNullableLocalTime(dr["PSM_CutOffTime"]);
        PSM_IsSaturdayWorkingDay = (bool)dr["PSM_IsSaturdayWorkingDay"];
        PSM_IsSundayWorkingDay = (bool)dr["PSM_IsSundayWorkingDay"];
        // Unlike the other string columns, the remark is read with a direct cast, so a DBNull here
        // throws instead of yielding a string.
        PSM_Remark = (string)dr["PSM_Remark"];
    }
}
