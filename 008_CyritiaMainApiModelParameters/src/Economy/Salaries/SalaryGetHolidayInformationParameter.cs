/*
 * Holds only an int OFF_Id, which is zero when unassigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Salaries;
public class SalaryGetHolidayInformationParameter
{
    public int OFF_Id { get; set; }
}
