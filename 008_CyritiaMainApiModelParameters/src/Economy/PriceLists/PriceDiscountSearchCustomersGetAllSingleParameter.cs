/*
 * Carries OFF_Id, ItemId and ParentId_Transport for the customer-search GetAllSingle call, plus a
 * SearchMode of the nested PriceDiscountSearchCustomers.SearchModes type and a KeyWord that is
 * null unless set.
 */
using NodaTime;
using Cyritia.Main.Model.Economy.PriceLists;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceDiscountSearchCustomersGetAllSingleParameter
	{
		public int OFF_Id { get; set; }
		public int ItemId { get; set; }
		public int ParentId_Transport { get; set; }
		public PriceDiscountSearchCustomers.SearchModes SearchMode { get; set; }
		public string KeyWord { get; set; }
}
}
