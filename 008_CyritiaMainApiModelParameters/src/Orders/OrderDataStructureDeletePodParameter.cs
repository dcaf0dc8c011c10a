/*
 * Holds an OFF_Id and POD_Id pair; both ints start at 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class OrderDataStructureDeletePodParameter
{
    public int OFF_Id { get; set; }
    public int POD_Id { get; set; }
}
