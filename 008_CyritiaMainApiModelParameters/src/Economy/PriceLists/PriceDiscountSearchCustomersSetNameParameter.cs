/*
 * Carries OFF_Id, ItemId, a new ItemName and ParentId_Transport for a customer-search SetName
 * call, along with a SearchMode and KeyWord; both strings stay null unless set.
 */
using NodaTime;
using Cyritia.Main.Model.Economy.PriceLists;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceDiscountSearchCustomersSetNameParameter
	{
		public int OFF_Id { get; set; }
		public int ItemId { get; set; }
		public string ItemName { get; set; }
		public int ParentId_Transport { get; set; }
		public PriceDiscountSearchCustomers.SearchModes SearchMode { get; set; }
		public string KeyWord { get; set; }
}
}
