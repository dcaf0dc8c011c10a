/*
 * Holds OFF_Id, PZC_Id and ParentId_Transport as settable Int32 properties, nothing else.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceZoneCollectionGetAllSingleParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 PZC_Id { get; set; }
		public Int32 ParentId_Transport { get; set; }
	}
}
