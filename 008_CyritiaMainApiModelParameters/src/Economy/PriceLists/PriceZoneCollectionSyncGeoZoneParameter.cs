/*
 * Holds OFF_Id, PZC_Id, PZC_GZC_Id and ParentId_Transport as four settable Int32 properties with
 * no logic.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceZoneCollectionSyncGeoZoneParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 PZC_Id { get; set; }
		public Int32 PZC_GZC_Id { get; set; }
		public Int32 ParentId_Transport { get; set; }
	}
}
