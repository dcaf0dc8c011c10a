/*
 * Carries a PCC_Ids list with the same factor and lowest-unit decimals as the add-service holder,
 * plus a flag and two optional NodaTime dates.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
using NodaTime;
public class AdjustPricesRecalculateCalculationsParameter
{
    public int OFF_Id { get; set; }
    /// <summary>
    /// Null unless the caller assigns a list.
    /// </summary>
    public List<int> PCC_Ids { get; set; }
    public decimal adjustmentFactor { get; set; }
    public decimal lowestUnit { get; set; }
    public decimal? adjustmentFactorResource { get; set; }
    public decimal? lowestUnitResource { get; set; }
    /// <summary>
    /// Defaults to false when the caller does not set it.
    /// </summary>
    public bool createResourceValuesIfMissing { get; set; }
    public LocalDate? startDate { get; set; }
    public LocalDate? copyDate { get; set; }
}
