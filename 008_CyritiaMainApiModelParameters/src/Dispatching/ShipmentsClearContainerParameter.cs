/*
 * Carries OFF_Id and SHI_Id only, both 0 if unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

public class ShipmentsClearContainerParameter
{
    public int OFF_Id { get; set; }
    public int SHI_Id { get; set; }
}
