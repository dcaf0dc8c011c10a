/*
 * Carries only OFF_Id and ParentId_Transport for the price-list GetAllCurrencies call.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceListGetAllCurrenciesParameter
	{
		public int OFF_Id { get; set; }
		public int ParentId_Transport { get; set; }
}
}
