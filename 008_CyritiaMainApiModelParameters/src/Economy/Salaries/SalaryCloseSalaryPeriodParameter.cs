/*
 * Holds OFF_Id and SAP_Id with no other members.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Salaries;
public class SalaryCloseSalaryPeriodParameter
{
    public int OFF_Id { get; set; }
    public int SAP_Id { get; set; }
}
