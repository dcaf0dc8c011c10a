/*
 * Carries OFF_Id and PCC_Id, an optional LocalDate startDate and a PriceGenericPrice list that
 * starts null.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
using NodaTime;
public class MatrixPriceSaveNewParameter
{
    public int OFF_Id { get; set; }
    public int PCC_Id { get; set; }
    public LocalDate? startDate { get; set; }
    public List<Cyritia.Main.Model.PriceGenericPrice> models { get; set; }
}
