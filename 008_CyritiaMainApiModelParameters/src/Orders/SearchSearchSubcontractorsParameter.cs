/*
 * Subcontractor search input: a ServiceCompanySearchModes value, KeyWord and DisplayTrashed, with
 * OFF_Id; it has no REG_Id.
 */
using static Cyritia.Main.Model.Orders.Search;

namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class SearchSearchSubcontractorsParameter
{
	public int OFF_Id { get; set; }

	public ServiceCompanySearchModes SearchMode { get; set; }
	public string KeyWord { get; set; }
	public bool DisplayTrashed { get; set; }
}
