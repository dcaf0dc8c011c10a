/*
 * Holds OFF_Id and EMP_Id with no further members.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Salaries;
public class SalaryGetEmployeeScheduleParameter
{
    public int OFF_Id { get; set; }
    public int EMP_Id { get; set; }
}
