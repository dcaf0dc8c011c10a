/*
 * Holds three ints, OFF_Id, PAC_Id and EDT_Id, each 0 by default.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class OrderDataStructureDeletePackageParameter
{
    public int OFF_Id { get; set; }
    public int PAC_Id { get; set; }
    public int EDT_Id { get; set; }
}
