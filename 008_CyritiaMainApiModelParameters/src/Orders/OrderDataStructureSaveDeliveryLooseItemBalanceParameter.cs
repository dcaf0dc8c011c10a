/*
 * Carries OFF_Id and the DLB_ keys with optional starting and ending quantities.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureSaveDeliveryLooseItemBalanceParameter
    {
        public int OFF_Id { get; set; }
        public int DLB_Id { get; set; }
        public int DLB_DEL_Id { get; set; }
        public int DLB_LIT_Id { get; set; }
        /// <summary>
        /// Nullable ints, so either end of the balance can be left unknown as null instead of 0.
        /// </summary>
        public int? DLB_StartingQuantity { get; set; }
        public int? DLB_EndingQuantity { get; set; }
    }
}
