/*
 * Carries OFF_Id and SPI_Id plus three decimals, SPC_StartRange, SPC_CommissionFactor and
 * SPC_Value, which are zero by default.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Salaries;
public class SalarySaveSPCParameter
{
    public int OFF_Id { get; set; }
    public int SPI_Id { get; set; }
    public decimal SPC_StartRange { get; set; }
    public decimal SPC_CommissionFactor { get; set; }
    public decimal SPC_Value { get; set; }
}
