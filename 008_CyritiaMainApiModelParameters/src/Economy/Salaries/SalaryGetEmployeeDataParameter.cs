/*
 * Holds OFF_Id and EMP_Id as plain settable ints.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Salaries;
public class SalaryGetEmployeeDataParameter
{
    public int OFF_Id { get; set; }
    public int EMP_Id { get; set; }
}
