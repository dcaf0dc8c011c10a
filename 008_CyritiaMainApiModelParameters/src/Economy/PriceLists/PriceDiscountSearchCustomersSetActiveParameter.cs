/*
 * Carries OFF_Id, ItemId, the ItemActive flag and ParentId_Transport for a customer-search
 * SetActive call, along with a SearchMode and KeyWord; ItemActive defaults to false and KeyWord to
 * null.
 */
using NodaTime;
using Cyritia.Main.Model.Economy.PriceLists;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceDiscountSearchCustomersSetActiveParameter
	{
		public int OFF_Id { get; set; }
		public int ItemId { get; set; }
		public bool ItemActive { get; set; }
		public int ParentId_Transport { get; set; }
		public PriceDiscountSearchCustomers.SearchModes SearchMode { get; set; }
		public string KeyWord { get; set; }
}
}
