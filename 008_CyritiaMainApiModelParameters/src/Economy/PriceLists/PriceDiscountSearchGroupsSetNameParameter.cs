/*
 * Carries OFF_Id, ItemId, a new ItemName and ParentId_Transport for a group-search SetName call;
 * ItemName stays null unless set.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceDiscountSearchGroupsSetNameParameter
	{
		public int OFF_Id { get; set; }
		public int ItemId { get; set; }
		public string ItemName { get; set; }
		public int ParentId_Transport { get; set; }
}
}
