/*
 * Carries OFF_Id, GZO_Id, PZO_Id and ParentId_Transport as plain settable Int32 values defaulting
 * to 0.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceZoneAssignGeoZoneParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 GZO_Id { get; set; }
		public Int32 PZO_Id { get; set; }
		public Int32 ParentId_Transport { get; set; }
	}
}
