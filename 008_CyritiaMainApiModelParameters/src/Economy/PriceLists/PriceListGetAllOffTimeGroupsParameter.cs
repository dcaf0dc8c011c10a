/*
 * Carries OFF_Id, PLI_Id and ParentId_Transport for the price-list GetAllOffTimeGroups call, as
 * plain properties.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceListGetAllOffTimeGroupsParameter
	{
		public int OFF_Id { get; set; }
		public int PLI_Id { get; set; }
		public int ParentId_Transport { get; set; }
}
}
