/*
 * Employee search input: an EmployeeSearchModes value, KeyWord, a DisplayTrashed flag and REG_Id,
 * alongside OFF_Id.
 */
using static Cyritia.Main.Model.Orders.Search;

namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class SearchSearchEmployeesParameter
{
	public int OFF_Id { get; set; }

	public EmployeeSearchModes SearchMode { get; set; }
	public string KeyWord { get; set; }
	public bool DisplayTrashed { get; set; }

	public int REG_Id { get; set; }
}
