/*
 * Holds four ints, with EMP_OFF_Id kept separate from OFF_Id so the two values may differ.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Salaries;
public class SalaryGetWorkingSessionsParameter
{
    public int OFF_Id { get; set; }
    public int EMP_OFF_Id { get; set; }
    public int EMP_Id { get; set; }
    public int SAP_Id { get; set; }
}
