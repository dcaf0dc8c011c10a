/*
 * Holds OFF_Id and an SHI_ExternalId string, which is null until assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureGetOrderByShipmentExternalIdParameter
    {
        public int OFF_Id { get; set; }

        public string SHI_ExternalId { get; set; }
    }
}
