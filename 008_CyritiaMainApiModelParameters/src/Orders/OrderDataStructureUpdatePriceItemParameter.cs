/*
 * Carries OFF_Id, PIT_Id and two more PIT_ keys, PIT_RPC_Id and PIT_RPS_Id, all integers that
 * default to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureUpdatePriceItemParameter
    {
        public int OFF_Id { get; set; }
        public int PIT_Id { get; set; }
        public int PIT_RPC_Id { get; set; }
        public int PIT_RPS_Id { get; set; }
    }
}
