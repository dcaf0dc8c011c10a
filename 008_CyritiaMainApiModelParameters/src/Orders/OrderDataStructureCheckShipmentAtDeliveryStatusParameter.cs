/*
 * Holds OFF_Id and SHI_Id, two integers that default to 0.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureCheckShipmentAtDeliveryStatusParameter
    {
        public int OFF_Id { get; set; }
        public int SHI_Id { get; set; }
    }
}
