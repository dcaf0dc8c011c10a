/*
 * Holds OFF_Id and four decimal adjustment inputs, with no further target id, in plain settable
 * properties.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class AdjustPricesRecalculateResourcePriceListsParameter
    {
        public int OFF_Id { get; set; }
        public decimal adjustmentFactor { get; set; }
        public decimal lowestUnit { get; set; }
        /// <summary>
        /// Nullable, so an unset resource value is null while an unset adjustmentFactor or
        /// lowestUnit reads 0m.
        /// </summary>
        public decimal? adjustmentFactorResource { get; set; }
        public decimal? lowestUnitResource { get; set; }
    }
}
