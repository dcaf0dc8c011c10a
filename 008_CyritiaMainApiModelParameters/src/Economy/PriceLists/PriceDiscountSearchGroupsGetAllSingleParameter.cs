/*
 * Carries OFF_Id, ItemId and ParentId_Transport for the group-search GetAllSingle call, as plain
 * settable properties.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceDiscountSearchGroupsGetAllSingleParameter
	{
		public int OFF_Id { get; set; }
		public int ItemId { get; set; }
		public int ParentId_Transport { get; set; }
}
}
