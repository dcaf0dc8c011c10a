/*
 * Same two fields as ShipmentsClearContainerParameter: OFF_Id and SHI_Id.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

public class ShipmentsGetSingleDeliveryByShipmentIdParameter
{
    public int OFF_Id { get; set; }
    public int SHI_Id { get; set; }
}
