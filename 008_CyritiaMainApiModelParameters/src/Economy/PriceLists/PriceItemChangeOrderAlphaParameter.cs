/*
 * Carries OFF_Id, ItemId and ParentId_Transport for the price-item ChangeOrderAlpha call.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceItemChangeOrderAlphaParameter
	{
		public int OFF_Id { get; set; }
		public int ItemId { get; set; }
		public int ParentId_Transport { get; set; }
}
}
