/*
 * Snapshot of one shipment row. Load copies the required ids, the optional link ids read through
 * Util, the address-index and estimated-time fields it shares with
 * ShipmentSortingAndEstimatedTimes, the logged pickup and delivery times, the lock flag and two
 * byte counters. Implementing both IShipmentSortingAndEstimatedTimesData and IShipmentUpdateData
 * lets one instance serve code written against either interface. ShipmentAssignments starts as an
 * empty list and Load never fills it, so any assignments must be added after loading.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Dispatch;

[Serializable]
public class ShipmentUpdate : ModelBase, IShipmentSortingAndEstimatedTimesData, IShipmentUpdateData
{
    /// <summary>
    /// Initialized inline, so the list is non-null right after construction; Load never touches it.
    /// </summary>
    public List<ShipmentAssignment> ShipmentAssignments { get; set; } = new();
    public DateTime SHI_Changed { get; set; }
    public byte SHI_ShipmentUpdateCounter { get; set; }
    public int SHI_DEL_Id { get; set; }
    public int SHI_Id { get; set; }
    public int DEL_STS_Id { get; set; }
    public int SHI_DMS_Id { get; set; }
    public int SHI_SSS_Id { get; set; }
    public int SHI_STS_Id { get; set; }
    public int SHI_OFF_Id_Resource { get; set; }
    public int SHI_EMP_Id { get; set; }
    public int SHI_VHC_Id { get; set; }
    public int SHI_VHC_Id_Trailer { get; set; }
    public int SHI_WSE_Id { get; set; }
    public int SHI_SCO_Id { get; set; }
    public int SHI_ROU_OFF_Id { get; set; }
    public int SHI_ROU_Id { get; set; }
    public int? SHI_AddressIndexFrom { get; set; }
    public int? SHI_AddressIndexTo { get; set; }
    public DateTime? SHI_EstimatedPickupTime { get; set; }
    public DateTime? SHI_EstimatedDeliveryTime { get; set; }
    public DateTime? SHI_AutomaticEstimatedPickupTime { get; set; }
    public DateTime? SHI_AutomaticEstimatedDeliveryTime { get; set; }
    public DateTime? SHI_LogPickupTime { get; set; }
    public DateTime? SHI_LogDeliveryTime { get; set; }
    public bool SHI_Locked { get; set; }
    public byte SHI_SortingAndEstimatedTimesUpdateCounter { get; set; }
    public int REG_Id { get; set; }

    public ShipmentUpdate()
    {
    }

    public static new void LoadAsSearchResult(DataRow dr)
    {
    }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        OFF_Id = (int)dr["OFF_Id"];
        // The property keeps the SHI_ prefix, but its value comes from the DEL_Id column; renaming
        // either side breaks the mapping.
        SHI_DEL_Id = (int)dr["DEL_Id"];
        SHI_Id = (int)dr["SHI_Id"];
        DEL_STS_Id = (int)dr["DEL_STS_Id"];
        SHI_DMS_Id = (int)dr["SHI_DMS_Id"];
        SHI_SSS_Id = (int)dr["SHI_SSS_Id"];
        SHI_STS_Id = (int)dr["SHI_STS_Id"];
        SHI_OFF_Id_Resource = (int)dr["SHI_OFF_Id_Resource"];
        // From here the optional links go through Util.CheckForNullInteger into plain ints; the
        // columns above are cast directly and must never be DBNull.
        SHI_EMP_Id = Util.CheckForNullInteger(dr["SHI_EMP_Id"]);
        SHI_VHC_Id = Util.CheckForNullInteger(dr["SHI_VHC_Id"]);
        SHI_VHC_Id_Trailer = Util.CheckForNullInteger(dr["SHI_VHC_Id_Trailer"]);
        SHI_WSE_Id = Util.CheckForNullInteger(dr["SHI_WSE_Id"]);
        SHI_SCO_Id = Util.CheckForNullInteger(dr["SHI_SCO_Id"]);
        SHI_ROU_OFF_Id = Util.CheckForNullInteger(dr["SHI_ROU_OFF_Id"]);
        SHI_ROU_Id = Util.CheckForNullInteger(dr["SHI_ROU_Id"]);
        // The address indexes keep their nullability as int?, unlike the link ids above.
        SHI_AddressIndexTo = Util.CheckForNullableInteger(dr["SHI_AddressIndexTo"]);
        SHI_AddressIndexFrom = Util.CheckForNullableInteger(dr["SHI_AddressIndexFrom"]);
        SHI_EstimatedPickupTime = Util.CheckForNullableDate(dr["SHI_EstimatedPickupTime"]);
        SHI_EstimatedDeliveryTime = Util.CheckForNullableDate(dr["SHI_EstimatedDeliveryTime"]);
        SHI_AutomaticEstimatedPickupTime = Util.CheckForNullableDate(dr["SHI_AutomaticEstimatedPickupTime"]);
        SHI_AutomaticEstimatedDeliveryTime =
            Util.CheckForNullableDate(dr["SHI_AutomaticEstimatedDeliveryTime"]);
        SHI_LogPickupTime = Util.CheckForNullableDate(dr["SHI_LogPickupTime"]);
        SHI_LogDeliveryTime = Util.CheckForNullableDate(dr["SHI_LogDeliveryTime"]);
        SHI_Changed = (DateTime)dr["SHI_Changed"];
        // Both counters are unboxed as byte, so the columns must arrive as System.Byte; a wider
        // integer type would throw InvalidCastException.
        SHI_ShipmentUpdateCounter = (byte)dr["SHI_ShipmentUpdateCounter"];
        SHI_SortingAndEstimatedTimesUpdateCounter = (byte)dr["SHI_SortingAndEstimatedTimesUpdateCounter"];
        // SHI_Locked is cast directly, so a DBNull in this column throws.
        SHI_Locked = (bool)dr["SHI_Locked"];
        REG_Id = (int)dr["REG_Id"];
    }
}
