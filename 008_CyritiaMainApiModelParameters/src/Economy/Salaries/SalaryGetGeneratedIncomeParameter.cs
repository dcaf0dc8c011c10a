/*
 * Holds OFF_Id and SPI_Id as plain settable ints.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Salaries;
public class SalaryGetGeneratedIncomeParameter
{
    public int OFF_Id { get; set; }
    public int SPI_Id { get; set; }
}
