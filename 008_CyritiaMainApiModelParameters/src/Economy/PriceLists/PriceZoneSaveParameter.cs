/*
 * Holds OFF_Id, PZO_Id, PZO_PZC_Id, PZO_Code, PZO_Name, ParentId_Transport and a mod object that
 * is null until set and not kept in step with them.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceZoneSaveParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 PZO_Id { get; set; }
		public Int32 PZO_PZC_Id { get; set; }
		public String PZO_Code { get; set; }
		public String PZO_Name { get; set; }
		public Int32 ParentId_Transport { get; set; }
		public Cyritia.Main.Model.PriceZone mod { get; set; }

    }
}
