/*
 * Carries OFF_Id and SPI_Id plus three decimals, SPP_StartRange, SPP_ProgressiveTaxFactor and
 * SPP_Value, which are zero by default.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Salaries;
public class SalarySaveSPPParameter
{
    public int OFF_Id { get; set; }
    public int SPI_Id { get; set; }
    public decimal SPP_StartRange { get; set; }
    public decimal SPP_ProgressiveTaxFactor { get; set; }
    public decimal SPP_Value { get; set; }
}
