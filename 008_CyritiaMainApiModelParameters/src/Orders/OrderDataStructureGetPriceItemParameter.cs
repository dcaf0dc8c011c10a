/*
 * Holds OFF_Id and PIT_Id, two plain integers that default to 0.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureGetPriceItemParameter
    {
        public int OFF_Id { get; set; }
        public int PIT_Id { get; set; }
    }
}
