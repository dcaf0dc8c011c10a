/*
 * Carries OFF_Id, SEL_Id and ParentId_Transport for the price-list GetPriceZoneCollections call,
 * as plain properties.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceListGetPriceZoneCollectionsParameter
	{
		public int OFF_Id { get; set; }
		public int SEL_Id { get; set; }
		public int ParentId_Transport { get; set; }
}
}
