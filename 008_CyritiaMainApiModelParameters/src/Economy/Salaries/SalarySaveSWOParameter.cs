/*
 * Holds OFF_Id, SPI_Id, an int SWO_WeekNo and a decimal SWO_Hours.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Salaries;
public class SalarySaveSWOParameter
{
    public int OFF_Id { get; set; }
    public int SPI_Id { get; set; }
    public int SWO_WeekNo { get; set; }
    public decimal SWO_Hours { get; set; }
}
