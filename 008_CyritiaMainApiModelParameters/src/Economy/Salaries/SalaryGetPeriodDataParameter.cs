/*
 * Holds OFF_Id and SAP_Id with no further members.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Salaries;
public class SalaryGetPeriodDataParameter
{
    public int OFF_Id { get; set; }
    public int SAP_Id { get; set; }
}
