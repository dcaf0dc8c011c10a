/*
 * Carries routing ids, distance, pricing weight and income of a consigned original shipment;
 * Delivery starts as an empty instance, not null.
 */
namespace Cyritia.Main.Model.Accounting
{
    public class ConsignmentOriginalShipment
    {
        public int DEL_Id { get; set; }
        public int SHI_ROU_Id { get; set; }
        public int SHI_TRA_Id { get; set; }
        public int SHI_STY_Id { get; set; }
        public int SHI_REG_Id { get; set; }
        public decimal DistanceKM { get; set; }
        public decimal PricingWeight { get; set; }
        public decimal TotalOrderIncome { get; set; }
        public Delivery Delivery { get; set; } = new Delivery();
    }
}
