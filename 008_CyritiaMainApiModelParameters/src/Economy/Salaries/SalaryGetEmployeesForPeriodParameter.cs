/*
 * Holds OFF_Id and SAP_Id as plain settable ints.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Salaries;
public class SalaryGetEmployeesForPeriodParameter
{
    public int OFF_Id { get; set; }
    public int SAP_Id { get; set; }
}
