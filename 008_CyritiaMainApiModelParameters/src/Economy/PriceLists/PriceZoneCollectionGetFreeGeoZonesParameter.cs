/*
 * Holds OFF_Id, PZC_Id and ParentId_Transport; unset members read 0.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceZoneCollectionGetFreeGeoZonesParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 PZC_Id { get; set; }
		public Int32 ParentId_Transport { get; set; }
	}
}
