/*
 * Carries OFF_Id and PAP_Id with two required decimals and two nullable resource counterparts.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
public class AdjustPricesRecalculateAddServicePriceParameter
{
    public int OFF_Id { get; set; }
    public int PAP_Id { get; set; }
    public decimal adjustmentFactor { get; set; }
    public decimal lowestUnit { get; set; }
    /// <summary>
    /// Nullable, so a missing resource value stays distinct from a zero one.
    /// </summary>
    public decimal? adjustmentFactorResource { get; set; }
    public decimal? lowestUnitResource { get; set; }
}
