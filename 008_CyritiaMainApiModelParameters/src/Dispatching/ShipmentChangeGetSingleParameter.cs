/*
 * Carries OFF_Id and SCA_Id, both 0 when unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

public class ShipmentChangeGetSingleParameter
{
    public int OFF_Id { get; set; }
    public int SCA_Id { get; set; }
}
