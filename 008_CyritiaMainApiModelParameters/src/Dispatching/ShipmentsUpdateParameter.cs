/*
 * Holds STS_Id, the OFF_Id_Resource and ROU_ id groups, five plain bools, a three-state
 * sendPushMessage, two optional log times and a callingSource string; ShipmentsSetStatusParameter
 * carries the same set minus NoInitialStatusUpdate.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

using System;

public class ShipmentsUpdateParameter
{
    public int OFF_Id { get; set; }
    public int SHI_Id { get; set; }
    public int STS_Id { get; set; }
    public int OFF_Id_Resource { get; set; }
    public int EMP_Id { get; set; }
    public int VHC_Id { get; set; }
    public int WSE_Id { get; set; }
    public int SCO_Id { get; set; }
    public int ROU_OFF_Id { get; set; }
    public int ROU_Id { get; set; }
    public int USR_Id { get; set; }
    public bool SyncResponse { get; set; }
    public bool ValidateDriver { get; set; }
    public bool ResourceAssignment { get; set; }
    /// <summary>
    /// Only this class has this flag; like the other plain bools it is false unless set.
    /// </summary>
    public bool NoInitialStatusUpdate { get; set; }
    public DateTime? SHI_LogPickupTime { get; set; }
    public DateTime? SHI_LogDeliveryTime { get; set; }
    public bool? sendPushMessage { get; set; }
    public string callingSource { get; set; }
    public bool routeOptimizationAction { get; set; }
}
