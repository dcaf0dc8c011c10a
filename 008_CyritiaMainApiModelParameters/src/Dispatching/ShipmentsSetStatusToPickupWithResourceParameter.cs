/*
 * ShipmentsSetStatusToPickupParameter plus OFF_Id_Resource, EMP_Id, VHC_Id and SCO_Id; the same
 * shape as ShipmentsSetStatusToDeliveryWithResourceParameter but with SHI_LogPickupTime.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

using System;

public class ShipmentsSetStatusToPickupWithResourceParameter
{
    public int OFF_Id { get; set; }
    public int SHI_Id { get; set; }
    public int OFF_Id_Resource { get; set; }
    public int EMP_Id { get; set; }
    public int VHC_Id { get; set; }
    public int SCO_Id { get; set; }
    public int USR_Id { get; set; }
    public bool? sendPushMessage { get; set; }
    public DateTime? SHI_LogPickupTime { get; set; }
}
