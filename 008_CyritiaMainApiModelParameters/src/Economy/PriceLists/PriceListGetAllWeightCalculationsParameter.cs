/*
 * Carries only OFF_Id and ParentId_Transport for the GetAllWeightCalculations call.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceListGetAllWeightCalculationsParameter
	{
		public int OFF_Id { get; set; }
		public int ParentId_Transport { get; set; }
}
}
