/*
 * Holds OFF_Id, PZC_Id, ParentId_Transport and the falling flag; unset values read 0 or false.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceZoneChangeOrderAlphaParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 PZC_Id { get; set; }
		public Int32 ParentId_Transport { get; set; }
		public Boolean falling { get; set; }
	}
}
