/*
 * Holds an OFF_Id and RCU_Id pair; both ints start at 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class OrderDataStructureDeleteResourceCreditingUnitParameter
{
    // object id
    public int OFF_Id { get; set; }

    // obj id
    public int RCU_Id { get; set; }
}
