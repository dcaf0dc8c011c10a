/*
 * Holds OFF_Id, the Int32 PLI_ResourcePriceList value and ParentId_Transport, all defaulting to 0.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceListGetAllParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 PLI_ResourcePriceList { get; set; }
		public Int32 ParentId_Transport { get; set; }
	}
}
