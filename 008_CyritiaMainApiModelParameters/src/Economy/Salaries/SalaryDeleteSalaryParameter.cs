/*
 * Holds OFF_Id and SPI_Id as settable ints only.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Salaries;
public class SalaryDeleteSalaryParameter
{
    public int OFF_Id { get; set; }
    public int SPI_Id { get; set; }
}
