/*
 * Holds OFF_Id and SHI_Id, two integers that default to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureGetOrderByShipmentIdParameter
    {
        public int OFF_Id { get; set; }
        public int SHI_Id { get; set; }
    }
}
