/*
 * Carries one SAR record: ids and an order number, a NodaTime LocalDate, a comment,
 * System.DateTime start and end times, decimal hour figures and an absence flag.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Salaries;
using NodaTime;
public class SalarySaveSARParameter
{
    public int OFF_Id { get; set; }
    public int SPI_Id { get; set; }
    public int SAR_Order { get; set; }
    /// <summary>
    /// SAR_Date is a LocalDate while the times below are DateTime values, and this class does not
    /// tie them together.
    /// </summary>
    public LocalDate SAR_Date { get; set; }
    public string SAR_Comment { get; set; }
    public DateTime SAR_StartTime { get; set; }
    public DateTime SAR_EndTime { get; set; }
    public decimal SAR_Lunch { get; set; }
    public decimal SAR_Hours { get; set; }
    public decimal SAR_OverUnder { get; set; }
    public bool SAR_InvalidAbsence { get; set; }
}
