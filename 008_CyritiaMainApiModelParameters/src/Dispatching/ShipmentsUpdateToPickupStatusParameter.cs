/*
 * Same fields as ShipmentsUpdateToDeliveryStatusParameter, with SHI_LogPickupTime in place of
 * SHI_LogDeliveryTime; the time is nullable, so null means none was supplied.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

using System;

public class ShipmentsUpdateToPickupStatusParameter
{
    public int OFF_Id { get; set; }
    public int SHI_Id { get; set; }
    public int OFF_Id_Resource { get; set; }
    public int EMP_Id { get; set; }
    public int VHC_Id { get; set; }
    public int WSE_Id { get; set; }
    public int SCO_Id { get; set; }
    public int ROU_OFF_Id { get; set; }
    public int ROU_Id { get; set; }
    public int USR_Id { get; set; }
    public bool? sendPushMessage { get; set; }
    public DateTime? SHI_LogPickupTime { get; set; }
}
