/*
 * Carries OFF_Id, DEL_Id and PIT_Id as settable ints, each zero unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureUpdateResourceCreditingUnitPriceValidityParameter
    {
        public int OFF_Id { get; set; }
        public int DEL_Id { get; set; }
        public int PIT_Id { get; set; }
    }
}
