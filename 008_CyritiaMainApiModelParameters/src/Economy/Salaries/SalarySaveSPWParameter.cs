/*
 * Carries OFF_Id and SPI_Id, an SPW_Name string that is null unless set, and three decimals for
 * hours, salary factor and value.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Salaries;
public class SalarySaveSPWParameter
{
    public int OFF_Id { get; set; }
    public int SPI_Id { get; set; }
    public string SPW_Name { get; set; }
    public decimal SPW_Hours { get; set; }
    public decimal SPW_SalaryFactor { get; set; }
    public decimal SPW_Value { get; set; }
}
