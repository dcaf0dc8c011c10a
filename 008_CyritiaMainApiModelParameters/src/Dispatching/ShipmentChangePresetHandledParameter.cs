/*
 * Adds a handled bool to the OFF_Id/SCA_Id pair; unset means false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

public class ShipmentChangePresetHandledParameter
{
    public int OFF_Id { get; set; }
    public int SCA_Id { get; set; }
    public bool handled { get; set; }
}
