/*
 * Carries OFF_Id, PCC_Id, the PCC_Active flag and ParentId_Transport for a price-item SetActive
 * call; PCC_Active defaults to false.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceItemSetActiveParameter
	{
		public int OFF_Id { get; set; }
		public int PCC_Id { get; set; }
		public bool PCC_Active { get; set; }
		public int ParentId_Transport { get; set; }
}
}
