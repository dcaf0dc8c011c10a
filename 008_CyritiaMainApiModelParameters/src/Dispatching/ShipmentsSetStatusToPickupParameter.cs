/*
 * Mirror of ShipmentsSetStatusToDeliveryParameter with SHI_LogPickupTime in place of
 * SHI_LogDeliveryTime; a null time means none was supplied.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

using System;

public class ShipmentsSetStatusToPickupParameter
{
    public int OFF_Id { get; set; }
    public int SHI_Id { get; set; }
    public int USR_Id { get; set; }
    public bool? sendPushMessage { get; set; }
    public DateTime? SHI_LogPickupTime { get; set; }
}
