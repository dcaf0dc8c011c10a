/*
 * Carries OFF_Id, ItemId, the up flag and ParentId_Transport for a customer-search ChangeOrder
 * call, along with a SearchMode and KeyWord; up defaults to false and KeyWord to null.
 */
using NodaTime;
using Cyritia.Main.Model.Economy.PriceLists;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceDiscountSearchCustomersChangeOrderParameter
	{
		public int OFF_Id { get; set; }
		public int ItemId { get; set; }
		public bool up { get; set; }
		public int ParentId_Transport { get; set; }
		public PriceDiscountSearchCustomers.SearchModes SearchMode { get; set; }
		public string KeyWord { get; set; }
}
}
