/*
 * Identical fields to ShipmentsUpdateToDeliveryStatusParameter, so the class chosen, not its
 * contents, tells the two apart; unset ids read 0 and an unset sendPushMessage reads null.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

using System;

public class ShipmentsUpdateToFinalStatusParameter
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
    public DateTime? SHI_LogDeliveryTime { get; set; }
}
