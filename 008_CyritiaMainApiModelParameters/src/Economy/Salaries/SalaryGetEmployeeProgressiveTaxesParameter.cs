/*
 * Holds OFF_Id and EMP_Id, the same shape as the employee-data holder.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Salaries;
public class SalaryGetEmployeeProgressiveTaxesParameter
{
    public int OFF_Id { get; set; }
    public int EMP_Id { get; set; }
}
