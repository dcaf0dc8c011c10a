/*
 * Carries one shipment's from and to address indexes, its manual and automatic estimated pickup
 * and delivery times, SHI_Changed and a byte update counter, all copied from a row by Load. It
 * implements IShipmentSortingAndEstimatedTimesData, the same interface ShipmentUpdate implements,
 * and is marked Serializable.
 */
using System;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Dispatch;

[Serializable]
public class ShipmentSortingAndEstimatedTimes : ModelBase, IShipmentSortingAndEstimatedTimesData
{
    public int SHI_Id { get; set; }
    public int? SHI_AddressIndexFrom { get; set; }
    public int? SHI_AddressIndexTo { get; set; }
    public DateTime? SHI_EstimatedPickupTime { get; set; }
    public DateTime? SHI_EstimatedDeliveryTime { get; set; }
    public DateTime? SHI_AutomaticEstimatedPickupTime { get; set; }
    public DateTime? SHI_AutomaticEstimatedDeliveryTime { get; set; }
    public DateTime SHI_Changed { get; set; }
    public byte SHI_SortingAndEstimatedTimesUpdateCounter { get; set; }
    public int REG_Id { get; set; }

    public ShipmentSortingAndEstimatedTimes()
    {
    }

    /// <summary>
    /// The new modifier hides the LoadAsSearchResult inherited from ModelBase, so the call at the
    /// start of Load binds to this static, bodiless version.
    /// </summary>
    public static new void LoadAsSearchResult(DataRow dr)
    {
    }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        OFF_Id = (int)dr["OFF_Id"];
        SHI_Id = (int)dr["SHI_Id"];
        SHI_AddressIndexFrom = Util.CheckForNullableInteger(dr["SHI_AddressIndexFrom"]);
        SHI_AddressIndexTo = Util.CheckForNullableInteger(dr["SHI_AddressIndexTo"]);
        SHI_EstimatedPickupTime = Util.CheckForNullableDate(dr["SHI_EstimatedPickupTime"]);
        SHI_EstimatedDeliveryTime = Util.CheckForNullableDate(dr["SHI_EstimatedDeliveryTime"]);
        SHI_AutomaticEstimatedPickupTime = Util.CheckForNullableDate(dr["SHI_AutomaticEstimatedPickupTime"]);
        SHI_AutomaticEstimatedDeliveryTime =
            Util.CheckForNullableDate(dr["SHI_AutomaticEstimatedDeliveryTime"]);
        SHI_Changed = (DateTime)dr["SHI_Changed"];
        // The counter is unboxed as byte, so the column must arrive as System.Byte; a wider
        // integer type would throw InvalidCastException.
        SHI_SortingAndEstimatedTimesUpdateCounter = (byte)dr["SHI_SortingAndEstimatedTimesUpdateCounter"];
        REG_Id = (int)dr["REG_Id"];
    }
}
