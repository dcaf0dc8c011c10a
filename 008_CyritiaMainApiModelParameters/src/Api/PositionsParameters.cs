/*
 * Two separate types each carry only OFF_Id, which reads 0 when unset; they have the same members,
 * but neither converts to the other.
 */
namespace Cyritia.Main.Api.Model.Parameters.Api;

public class PositionsGetVehiclePositionsParameter
{
    public int OFF_Id { get; set; }
}

public class PositionsGetEmployeePositionsParameter
{
    public int OFF_Id { get; set; }
}
