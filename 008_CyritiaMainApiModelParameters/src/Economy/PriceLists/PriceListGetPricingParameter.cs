/*
 * Holds OFF_Id, PLI_Id and ParentId_Transport as plain Int32 properties with no behaviour.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceListGetPricingParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 PLI_Id { get; set; }
		public Int32 ParentId_Transport { get; set; }
	}
}
