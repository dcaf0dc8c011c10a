/*
 * Carries OFF_Id, PCC_Id and ParentId_Transport for the price-item GetSingle call.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceItemGetSingleParameter
	{
		public int OFF_Id { get; set; }
		public int PCC_Id { get; set; }
		public int ParentId_Transport { get; set; }
}
}
