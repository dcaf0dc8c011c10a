/*
 * Carries one SPS record: ids, an int weekday, optional NodaTime work times, lunch hours and a
 * generated flag.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Salaries;
using NodaTime;
public class SalarySaveSPSParameter
{
    public int OFF_Id { get; set; }
    public int SPI_Id { get; set; }
    public int SPS_Weekday { get; set; }
    /// <summary>
    /// Nullable LocalTime values, so either time can be left null, while SPS_LunchHours always
    /// holds a decimal.
    /// </summary>
    public LocalTime? SPS_StartWork { get; set; }
    public LocalTime? SPS_EndWork { get; set; }
    public decimal SPS_LunchHours { get; set; }
    public bool SPS_Generated { get; set; }
}
