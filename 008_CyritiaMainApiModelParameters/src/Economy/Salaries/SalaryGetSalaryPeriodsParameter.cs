/*
 * Holds OFF_Id and an AllPeriods flag that is false by default.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Salaries;
public class SalaryGetSalaryPeriodsParameter
{
    public int OFF_Id { get; set; }
    public bool AllPeriods { get; set; }
}
