/*
 * Carries OFF_Id, PZO_Id, ParentId_Transport and the PZO_Name string, which is null unless
 * assigned.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceZoneSetNameParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 PZO_Id { get; set; }
		public String PZO_Name { get; set; }
		public Int32 ParentId_Transport { get; set; }
	}
}
