/*
 * Customer search input: a CustomerSearchModes value from the nested Search type, KeyWord,
 * DisplayTrashed, PayingCustomersOnly and REG_Id, alongside OFF_Id.
 */
using static Cyritia.Main.Model.Orders.Search;

namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class SearchSearchCustomersParameter
{
	public int OFF_Id { get; set; }

	public CustomerSearchModes SearchMode { get; set; }
	public string KeyWord { get; set; }
	public bool DisplayTrashed { get; set; }
	public bool PayingCustomersOnly { get; set; }
	public int REG_Id { get; set; }
}
