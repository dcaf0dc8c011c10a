/*
 * Carries OFF_Id, ItemId, the up flag and ParentId_Transport for a group-search ChangeOrder call;
 * up defaults to false.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceDiscountSearchGroupsChangeOrderParameter
	{
		public int OFF_Id { get; set; }
		public int ItemId { get; set; }
		public bool up { get; set; }
		public int ParentId_Transport { get; set; }
	}
}
