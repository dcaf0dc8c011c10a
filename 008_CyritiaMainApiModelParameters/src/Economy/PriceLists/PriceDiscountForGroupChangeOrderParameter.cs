/*
 * Carries OFF_Id, PDI_Id, the Up flag and ParentId_Transport for a group-discount ChangeOrder
 * call; Up defaults to false.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceDiscountForGroupChangeOrderParameter
	{
		public int OFF_Id { get; set; }
		public int PDI_Id { get; set; }
		public bool Up { get; set; }
		public int ParentId_Transport { get; set; }
}
}
