/*
 * Holds OFF_Id, PZC_Id, PZC_Name, SEL_Id, GZC_Id, TCO_Id, ParentId_Transport and a mod object; mod
 * is null until set and not kept in step with the flat fields.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceZoneCollectionSaveParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 PZC_Id { get; set; }
		public Int32 SEL_Id { get; set; }
		public Int32 GZC_Id { get; set; }
		public Int32 TCO_Id { get; set; }
		public String PZC_Name { get; set; }
		public Int32 ParentId_Transport { get; set; }
		public Cyritia.Main.Model.PriceZoneCollection mod { get; set; }
	}
}
