/*
 * Holds OFF_Id and two System.DateTime bounds, StartDate and EndDate, which default to
 * DateTime.MinValue.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Salaries;
public class SalaryCreateSalaryPeriodParameter
{
    public int OFF_Id { get; set; }
    public DateTime StartDate { get; set; }
    public DateTime EndDate { get; set; }
}
