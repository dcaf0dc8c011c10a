/*
 * Holds OFF_Id, GZO_Id, PZC_Id and ParentId_Transport as settable Int32 values defaulting to 0.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceZoneUnassignGeoZoneParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 GZO_Id { get; set; }
		public Int32 PZC_Id { get; set; }
		public Int32 ParentId_Transport { get; set; }
	}
}
