/*
 * Holds an OFF_Id and FBS_Id pair; both ints start at 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class OrderDataStructureDeleteFreightBillScanParameter
{
    // object id
    public int OFF_Id { get; set; }

    // obj id
    public int FBS_Id { get; set; }
}
