/*
 * Adds PAS_Id and a reject bool to the OFF_Id/SCA_Id pair; reject is false unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

public class ShipmentChangeSetHandledParameter
{
    public int OFF_Id { get; set; }
    public int SCA_Id { get; set; }
    public int PAS_Id { get; set; }
    public bool reject { get; set; }
}
