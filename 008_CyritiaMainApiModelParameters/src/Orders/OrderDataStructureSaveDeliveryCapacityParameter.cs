/*
 * Carries OFF_Id, the DCA_ keys and DCA_Quantity, all plain integers that read 0 when unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureSaveDeliveryCapacityParameter
    {
        public int OFF_Id { get; set; }
        public int DCA_Id { get; set; }
        public int DCA_DEL_ID { get; set; }
        public int DCA_CAT_Id { get; set; }
        public int DCA_Quantity { get; set; }
    }
}
