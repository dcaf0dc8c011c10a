/*
 * Holds OFF_Id, SAP_Id and USR_Id as plain settable ints.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Salaries;
public class SalaryOpenSalaryPeriodParameter
{
    public int OFF_Id { get; set; }
    public int SAP_Id { get; set; }
    public int USR_Id { get; set; }
}
