/*
 * Carries an OFF_Id, a PCC_Ids list that is null until assigned, and an optional NodaTime
 * startDate.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
using NodaTime;
public class AdjustPricesCheckExistingPriceGenerationParameter
{
    public int OFF_Id { get; set; }
    public List<int> PCC_Ids { get; set; }
    public LocalDate? startDate { get; set; }
}
