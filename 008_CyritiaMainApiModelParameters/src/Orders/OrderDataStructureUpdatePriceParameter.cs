/*
 * Carries OFF_Id, PRI_Id and PRI_RPC_Id as plain integers that default to 0.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureUpdatePriceParameter
    {
        public int OFF_Id { get; set; }

        public int PRI_Id { get; set; }
        public int PRI_RPC_Id { get; set; }
    }
}
