/*
 * Carries only OFF_Id and ParentId_Transport for the price-item GetAllProductGroups call.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceItemGetAllProductGroupsParameter
	{
		public int OFF_Id { get; set; }
		public int ParentId_Transport { get; set; }
}
}
