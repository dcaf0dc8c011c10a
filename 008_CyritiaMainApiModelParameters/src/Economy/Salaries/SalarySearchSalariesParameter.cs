/*
 * Carries OFF_Id, a Salary.SearchModes value, a SearchKey string and a DateFrom to DateTo range.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Salaries;
using Cyritia.Main.Model.Economy.Salaries;

public class SalarySearchSalariesParameter
{
    public int OFF_Id { get; set; }
    public Salary.SearchModes SearchMode { get; set; }
    public string SearchKey { get; set; }
    /// <summary>
    /// Non-nullable DateTime values, which are DateTime.MinValue when unset.
    /// </summary>
    public DateTime DateFrom { get; set; }
    public DateTime DateTo { get; set; }
}
