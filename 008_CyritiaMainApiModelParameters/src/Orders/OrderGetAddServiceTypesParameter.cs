/*
 * Pairs OFF_Id with PLI_Id as two settable ints, each zero unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderGetAddServiceTypesParameter
    {
        public int OFF_Id { get; set; }
        public int PLI_Id { get; set; }
    }
}
