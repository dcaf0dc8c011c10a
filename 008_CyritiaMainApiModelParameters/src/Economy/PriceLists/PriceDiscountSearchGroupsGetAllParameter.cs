/*
 * Carries OFF_Id, ParentId and ParentId_Transport for the group-search GetAll call; the two parent
 * ids are separate values.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceDiscountSearchGroupsGetAllParameter
	{
		public int OFF_Id { get; set; }
		public int ParentId { get; set; }
		public int ParentId_Transport { get; set; }
}
}
