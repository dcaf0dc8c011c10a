/*
 * Carries OFF_Id, PCC_Id, the up flag and ParentId_Transport for a price-item ChangeOrder call; up
 * defaults to false.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceItemChangeOrderParameter
	{
		public int OFF_Id { get; set; }
		public int PCC_Id { get; set; }
		public bool up { get; set; }
		public int ParentId_Transport { get; set; }
}
}
