/*
 * Carries OFF_Id, PCC_Id, PLI_Id and ParentId_Transport for the price-item GetAllPriceItems call;
 * unset ids stay 0.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceItemGetAllPriceItemsParameter
	{
		public int OFF_Id { get; set; }
		public int PCC_Id { get; set; }
		public int PLI_Id { get; set; }
		public int ParentId_Transport { get; set; }
}
}
