/*
 * Holds OFF_Id and GOI_Id, two integers that default to 0.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureGetGoodsItemParameter
    {
        public int OFF_Id { get; set; }

        public int GOI_Id { get; set; }
    }
}
