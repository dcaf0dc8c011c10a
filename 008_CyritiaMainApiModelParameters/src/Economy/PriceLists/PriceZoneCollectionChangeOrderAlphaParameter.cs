/*
 * Holds OFF_Id, x, ParentId_Transport and the falling flag as plain settable properties; unset
 * values read 0 or false.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceZoneCollectionChangeOrderAlphaParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 x { get; set; }
		public Int32 ParentId_Transport { get; set; }
		public Boolean falling { get; set; }
	}
}
