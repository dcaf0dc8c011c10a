/*
 * Carries OFF_Id, ParentId and ParentId_Transport for the customer-search GetAll call, plus a
 * SearchMode and KeyWord; ParentId and ParentId_Transport are two separate values.
 */
using NodaTime;
using Cyritia.Main.Model.Economy.PriceLists;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceDiscountSearchCustomersGetAllParameter
	{
		public int OFF_Id { get; set; }
		public int ParentId { get; set; }
		public int ParentId_Transport { get; set; }
		public PriceDiscountSearchCustomers.SearchModes SearchMode { get; set; }
		public string KeyWord { get; set; }
}
}
