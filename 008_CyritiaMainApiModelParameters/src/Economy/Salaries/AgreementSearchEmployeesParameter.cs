/*
 * Carries OFF_Id, SAA_Id, a SearchText string, an Employee.EmployeeSearchModes value and a
 * ShowInactive flag.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Salaries;
using Cyritia.Main.Model.Registers.Employees;
public class AgreementSearchEmployeesParameter
{
    public int OFF_Id { get; set; }
    public int SAA_Id { get; set; }
    public string SearchText { get; set; }
    /// <summary>
    /// The enum comes from the employee model, and an unset value is the enum's zero value.
    /// </summary>
    public Employee.EmployeeSearchModes SearchMode { get; set; }
    public bool ShowInactive { get; set; }
}
