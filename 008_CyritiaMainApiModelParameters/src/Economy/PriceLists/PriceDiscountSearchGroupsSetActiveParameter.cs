/*
 * Carries OFF_Id, ItemId, the ItemActive flag and ParentId_Transport for a group-search SetActive
 * call; ItemActive defaults to false.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceDiscountSearchGroupsSetActiveParameter
	{
		public int OFF_Id { get; set; }
		public int ItemId { get; set; }
		public bool ItemActive { get; set; }
		public int ParentId_Transport { get; set; }
}
}
