/*
 * Carries the same values as ShipmentsUpdateParameter minus NoInitialStatusUpdate, with
 * resourceAssignment in lower camel case, so case-sensitive name matching will not pair it with
 * ResourceAssignment.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

using System;

public class ShipmentsSetStatusParameter
{
    public int OFF_Id { get; set; }
    public int SHI_Id { get; set; }
    public int STS_Id { get; set; }
    public int USR_Id { get; set; }
    public int OFF_Id_Resource { get; set; }
    public int EMP_Id { get; set; }
    public int VHC_Id { get; set; }
    public int WSE_Id { get; set; }
    public int SCO_Id { get; set; }
    public int ROU_OFF_Id { get; set; }
    public int ROU_Id { get; set; }
    public bool SyncResponse { get; set; }
    public bool ValidateDriver { get; set; }
    public bool resourceAssignment { get; set; }
    public DateTime? SHI_LogPickupTime { get; set; }
    public DateTime? SHI_LogDeliveryTime { get; set; }
    /// <summary>
    /// Three-state: null, true and false can each be sent, unlike the plain bools above, which
    /// default to false.
    /// </summary>
    public bool? sendPushMessage { get; set; }
    public string callingSource { get; set; }
    public bool routeOptimizationAction { get; set; }
}
