/*
 * Holds OFF_Id and SPI_Id with no other members.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Salaries;
public class SalaryCreateSalaryCreditRowsParameter
{
    public int OFF_Id { get; set; }
    public int SPI_Id { get; set; }
}
