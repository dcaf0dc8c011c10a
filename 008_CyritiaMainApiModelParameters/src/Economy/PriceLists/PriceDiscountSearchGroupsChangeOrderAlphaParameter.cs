/*
 * Carries OFF_Id, ItemId and ParentId_Transport for the group-search ChangeOrderAlpha call; any
 * value left unset stays 0.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceDiscountSearchGroupsChangeOrderAlphaParameter
	{
		public int OFF_Id { get; set; }
		public int ItemId { get; set; }
		public int ParentId_Transport { get; set; }
}
}
