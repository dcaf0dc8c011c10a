/*
 * Carries OFF_Id, PDI_Id, the PDI_Active flag and ParentId_Transport for a group-discount
 * SetActive call; the flag defaults to false.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceDiscountForGroupSetActiveParameter
	{
		public int OFF_Id { get; set; }
		public int PDI_Id { get; set; }
		public bool PDI_Active { get; set; }
		public int ParentId_Transport { get; set; }
}
}
