/*
 * Carries OFF_Id, a KeyWord string and a DisplayTrashed flag that is false by default.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class SearchSearchCustomerStatisticalGroupParameter
{
	public int OFF_Id { get; set; }

	public string KeyWord { get; set; }
	public bool DisplayTrashed { get; set; }
}
