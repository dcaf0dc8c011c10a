/*
 * Carries decimal income, cost and resource value figures for one shipment id. It has no load
 * method, so callers set it through its setters.
 */
namespace Cyritia.Main.Model
{
    public class ShipmentLookupValues : ModelBase
    {
        public int SHI_Id { get; set; }

        /// <summary>
        /// Each figure is a decimal, so sums over these fields avoid binary floating point
        /// rounding.
        /// </summary>
        public decimal SHI_Income { get; set; }

        public decimal SHI_IndirectIncome { get; set; }

        public decimal SHI_InternalIndirectIncome { get; set; }

        public decimal SHI_Cost { get; set; }

        public decimal SHI_IndirectCost { get; set; }

        public decimal SHI_InternalIndirectCost { get; set; }

        public decimal SHI_ResourceValue { get; set; }

        public decimal SHI_InternalIndirectResourceValue { get; set; }
    }
}
