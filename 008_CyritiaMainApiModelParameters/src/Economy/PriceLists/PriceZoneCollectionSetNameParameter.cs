/*
 * Carries OFF_Id, PZC_Id, ParentId_Transport and the PZC_Name string, which is null unless
 * assigned.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceZoneCollectionSetNameParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 PZC_Id { get; set; }
		public String PZC_Name { get; set; }
		public Int32 ParentId_Transport { get; set; }
	}
}
