/*
 * Carries OFF_Id, PDI_Id and ParentId_Transport for the group-discount GetAllSingle call, as plain
 * settable properties.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceDiscountForGroupGetAllSingleParameter
	{
		public int OFF_Id { get; set; }
		public int PDI_Id { get; set; }
		public int ParentId_Transport { get; set; }
}
}
