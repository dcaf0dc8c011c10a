/*
 * Adds CON_Id to the OFF_Id/SHI_Id pair used by ShipmentsClearContainerParameter.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

public class ShipmentsSetContainerParameter
{
    public int OFF_Id { get; set; }
    public int SHI_Id { get; set; }
    public int CON_Id { get; set; }
}
