/*
 * Holds OFF_Id and SPI_Id, the same shape as the report holder.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Salaries;
public class SalaryGetSalaryInformationParameter
{
    public int OFF_Id { get; set; }
    public int SPI_Id { get; set; }
}
