/*
 * Holds one logged route-optimization entry for an order office: resource office, employee,
 * vehicle and shipment ids, a description, an automatic flag, the log time, estimated pickup and
 * delivery times, and a from/to address index pair. A new instance is stamped with Time.Now. Load
 * instead fills every field from a DataRow and then records original values.
 */
using System;
using System.Data;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Order;

public class DeliveryRouteOptimizationLog : OrderModelBase
{
    /// <summary>
    /// Id and ETA_Id share one backing value, so setting either one changes both.
    /// </summary>
    public override int Id
    {
        get { return ETA_Id; }
        set { ETA_Id = value; }
    }

    public int ETA_Id { get; set; }
    public int ETA_OFF_Id_Resource { get; set; }
    public int ETA_EMP_Id { get; set; }
    public int ETA_VHC_Id { get; set; }
    public int ETA_SHI_Id { get; set; }
    public string? ETA_Description { get; set; }
    public bool ETA_Automatic { get; set; }
    public DateTime? ETA_LogTime { get; set; }
    public DateTime? ETA_EstimatedPickupTime { get; set; }
    public DateTime? ETA_EstimatedDeliveryTime { get; set; }
    public int? ETA_AddressIndexFrom { get; set; }
    public int? ETA_AddressIndexTo { get; set; }

    public DeliveryRouteOptimizationLog()
    {
        // Load overwrites this stamp with the row's value, so it only remains on entries built in
        // code.
        ETA_LogTime = Time.Now;
    }

    public void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        ETA_Id = (int)dr["ETA_Id"];
        ETA_OFF_Id_Resource = (int)dr["ETA_OFF_Id_Resource"];
        // The employee and vehicle ids go through Util helpers, while the other int columns are
        // cast directly; a direct cast throws InvalidCastException when the column holds DBNull.
        ETA_EMP_Id = Util.CheckForNullInteger(dr["ETA_EMP_Id"]);
        ETA_VHC_Id = Util.CheckForNullInteger(dr["ETA_VHC_Id"]);
        ETA_SHI_Id = (int)dr["ETA_SHI_Id"];
        ETA_Description = Util.CheckForNullableString(dr["ETA_Description"]);
        ETA_LogTime = Util.CheckForNullableDate(dr["ETA_LogTime"]);
        ETA_Automatic = (bool)dr["ETA_Automatic"];
        ETA_EstimatedPickupTime = Util.CheckForNullableDate(dr["ETA_EstimatedPickupTime"]);
        ETA_EstimatedDeliveryTime = Util.CheckForNullableDate(dr["ETA_EstimatedDeliveryTime"]);
        ETA_AddressIndexFrom = Util.CheckForNullableInteger(dr["ETA_AddressIndexFrom"]);
        ETA_AddressIndexTo = Util.CheckForNullableInteger(dr["ETA_AddressIndexTo"]);
        // Comes last, so every field already holds its row value when this call runs.
        this.SetOriginalValues<DeliveryRouteOptimizationLog>(null);
    }
}
