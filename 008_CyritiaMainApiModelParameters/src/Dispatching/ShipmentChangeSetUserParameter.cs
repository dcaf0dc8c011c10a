/*
 * Pairs OFF_Id and SCA_Id with one USR_Id.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

public class ShipmentChangeSetUserParameter
{
    public int OFF_Id { get; set; }
    public int SCA_Id { get; set; }
    public int USR_Id { get; set; }
}
