/*
 * Holds OFF_Id, PCO_Id and four decimal adjustment inputs in plain settable properties; nothing
 * here validates or computes.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class AdjustPricesRecalculateCollectionParameter
    {
        public int OFF_Id { get; set; }
        public int PCO_Id { get; set; }
        public decimal adjustmentFactor { get; set; }
        public decimal lowestUnit { get; set; }
        /// <summary>
        /// Nullable, unlike adjustmentFactor and lowestUnit, so leaving either resource value unset
        /// gives null rather than 0m.
        /// </summary>
        public decimal? adjustmentFactorResource { get; set; }
        public decimal? lowestUnitResource { get; set; }
    }
}
