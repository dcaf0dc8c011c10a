/*
 * Carries OFF_Id, the DPR_ keys, an integer DPR_Quantity and a DPR_QuantityManualEdit flag that is
 * false unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureSaveDeliveryProductParameter
    {
        public int OFF_Id { get; set; }
        public int DPR_Id { get; set; }
        public int DPR_DEL_Id { get; set; }
        public int DPR_PRO_Id { get; set; }
        public int DPR_Quantity { get; set; }
        public bool DPR_QuantityManualEdit { get; set; }
    }
}
