/*
 * Delivery search input that uses DeliverySearchModes from Search. DateFrom and DateTo are not
 * nullable, so when unset they equal DateTime.MinValue.
 */
using static Cyritia.Main.Model.Orders.Search;

namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class SearchSearchDeliveriesParameter
{
	public int OFF_Id { get; set; }

	public DeliverySearchModes SearchMode { get; set; }
	public string KeyWord { get; set; }
	public DateTime DateFrom { get; set; }
	public DateTime DateTo { get; set; }
	public bool DisplayTrashed { get; set; }
	public int REG_Id { get; set; }
}
